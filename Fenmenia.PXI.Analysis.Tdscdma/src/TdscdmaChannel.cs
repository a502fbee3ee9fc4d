using System;

namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Since this class is a helper class for the internal analysis procedures this class will not be documented
	/// however full code has been produced tp enable teh C# or VB.NET user to evaluate the contents if required.
	/// </summary>
	public class TdscdmaChannel : TdscdmaBase
	{
		private int channelIndex;

		/// <summary>
		/// The handle is shared with the configuration, and the index selects which native channel
		/// every property reads or writes.
		/// </summary>
		internal TdscdmaChannel(IntPtr objectHandle, int channelIndex) : base(objectHandle)
		{
			this.channelIndex = channelIndex;
		}

		public TdscdmaChannelStatus Status
		{
			get 
			{
				TdscdmaChannelStatus status;
				// Every property call goes to the native library, so values always reflect the
				// current native state.
				Utility.CheckError(Imports.afTdscdmaDll_Channel_Status_Get(Handle, channelIndex, out status));
				return status;
			}
			set { Utility.CheckError(Imports.afTdscdmaDll_Channel_Status_Set(Handle, channelIndex, value)); }
		}

		public int Code
		{
			get 
			{
				int channelCode;
				Utility.CheckError(Imports.afTdscdmaDll_Channel_Code_Get(Handle, channelIndex, out channelCode));
				return channelCode;
			}
			set { Utility.CheckError(Imports.afTdscdmaDll_Channel_Code_Set(Handle, channelIndex, value)); }
		}

		public TdscdmaSpreadingFactor SpreadingFactor
		{
			get 
			{
				TdscdmaSpreadingFactor twSpreadingFactor;
				Utility.CheckError(Imports.afTdscdmaDll_Channel_SpreadingFactor_Get(Handle, channelIndex, out twSpreadingFactor));
				return twSpreadingFactor;
			}
			set { Utility.CheckError(Imports.afTdscdmaDll_Channel_SpreadingFactor_Set(Handle, channelIndex, value)); }
		}

		public TdscdmaModulationType ModulationType
		{
			get 
			{
				TdscdmaModulationType modulationType;
				Utility.CheckError(Imports.afTdscdmaDll_Channel_ModulationType_Get(Handle, channelIndex, out modulationType));
				return modulationType;
			}
			set { Utility.CheckError(Imports.afTdscdmaDll_Channel_ModulationType_Set(Handle, channelIndex, value)); }
		}
	}

	/// <summary>
	/// Since this class is a helper class for the internal analysis procedures this class will not be documented
	/// however full code has been produced tp enable teh C# or VB.NET user to evaluate the contents if required.
	/// </summary>
	/// <remarks>
	/// Instances of this class are obtained from the Channel property of a TdscdmaConfiguration instance.
	/// </remarks>
	public class TdscdmaChannelCollection : TdscdmaBase
	{
		/// <summary>
		/// Channels are cached by index so repeated lookups return the same wrapper object.
		/// </summary>
		private System.Collections.Hashtable objects = new System.Collections.Hashtable();

		internal TdscdmaChannelCollection(IntPtr objectHandle) : base(objectHandle) {}

		public TdscdmaChannel this[int channelIndex]
		{
			get 
			{
				// A missing entry makes the Hashtable return null, which triggers creation; the
				// index is not range-checked here and reaches the native code on the first
				// property access.
				TdscdmaChannel channel = (TdscdmaChannel)objects[channelIndex];
				if (channel == null)
				{
					channel = new TdscdmaChannel(Handle, channelIndex);
					objects[channelIndex] = channel;
				}
				return channel;
			}
		}
	}
}
