/*
 * Exposes one numbered channel of a measurement object as properties that read and write its
 * settings through native calls. The channel stores no settings itself. Every getter and setter
 * passes the Handle it shares with its parent, along with its own channelIndex, so several channel
 * objects can address one native object and differ only by index. Each native return code goes
 * through Utility.CheckError, and the three conflict flags are read-only.
 */
using System;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// Channel
	/// </summary>
	public class TdscdmaChannel : TdscdmaBase
	{
		/// <summary>
		/// Selects this channel in every native call; it is set once by the constructor and never
		/// changed.
		/// </summary>
		private int channelIndex;

		/// <summary>
		/// objectHandle is the parent's native handle, not a separate one per channel, and
		/// channelIndex is stored with no range check.
		/// </summary>
		internal TdscdmaChannel( TdscdmaBase parent, IntPtr objectHandle, int channelIndex )
			: base( parent, objectHandle )
		{
			this.channelIndex = channelIndex;
		}

		/// <summary>
		/// Get/set channel status on/off
		/// </summary>
		public TdscdmaChannelStatus Status
		{
			get
			{
				TdscdmaChannelStatus result = default(TdscdmaChannelStatus);
				Utility.CheckError( Imports.afMeasureTdscdmaDll_ChannelStatus_Get( Handle, channelIndex, out result ) );
				return result;
			}
			set
			{
				Utility.CheckError( Imports.afMeasureTdscdmaDll_ChannelStatus_Set( Handle, channelIndex, value ) );
			}
		}

		/// <summary>
		/// Get/set modulation type
		/// </summary>
		public TdscdmaModulationType ModulationType
		{
			get
			{
				TdscdmaModulationType result = default(TdscdmaModulationType);
				Utility.CheckError( Imports.afMeasureTdscdmaDll_ChannelModulationType_Get( Handle, channelIndex, out result ) );
				return result;
			}
			set
			{
				Utility.CheckError( Imports.afMeasureTdscdmaDll_ChannelModulationType_Set( Handle, channelIndex, value ) );
			}
		}

		/// <summary>
		/// Get/set spreading factor
		/// </summary>
		public TdscdmaSpreadingFactor SpreadingFactor
		{
			get
			{
				TdscdmaSpreadingFactor result = default(TdscdmaSpreadingFactor);
				Utility.CheckError( Imports.afMeasureTdscdmaDll_ChannelSpreadingFactor_Get( Handle, channelIndex, out result ) );
				return result;
			}
			set
			{
				Utility.CheckError( Imports.afMeasureTdscdmaDll_ChannelSpreadingFactor_Set( Handle, channelIndex, value ) );
			}
		}

		/// <summary>
		/// Get/set code
		/// </summary>
		public TdscdmaCodeChannel Code
		{
			get
			{
				TdscdmaCodeChannel result = default(TdscdmaCodeChannel);
				Utility.CheckError( Imports.afMeasureTdscdmaDll_ChannelCode_Get( Handle, channelIndex, out result ) );
				return result;
			}
			set
			{
				Utility.CheckError( Imports.afMeasureTdscdmaDll_ChannelCode_Set( Handle, channelIndex, value ) );
			}
		}

		/// <summary>
		/// True if channel is in Code Spreading Factor Conflict, otherwise false
		/// </summary>
		public bool IsInCodeSpreadingFactorConflict
		{
			get
			{
				int result = 0;
				Utility.CheckError( Imports.afMeasureTdscdmaDll_ChannelIsInCodeSpreadingFactorConflict_Get( Handle, channelIndex, out result ) );
				// The native flag counts as true for any non-zero value, such as 1 or -1; only 0
				// gives false.
				if( result == 0 )
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// True if channel is in Spreading Factor Modulation Conflict, otherwise false
		/// </summary>
		public bool IsInSpreadingFactorModulationConflict
		{
			get
			{
				int result = 0;
				Utility.CheckError( Imports.afMeasureTdscdmaDll_ChannelIsInSpreadingFactorModulationConflict_Get( Handle, channelIndex, out result ) );
				// Same mapping as the other conflict flags: zero is false and anything else is
				// true.
				if( result == 0 )
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// True if channel is in Overlap Conflict, otherwise false
		/// </summary>
		public bool IsInOverlapConflict
		{
			get
			{
				int result = 0;
				Utility.CheckError( Imports.afMeasureTdscdmaDll_ChannelIsInOverlapConflict_Get( Handle, channelIndex, out result ) );
				// Zero maps to false and any other integer maps to true.
				if( result == 0 )
				{
					return false;
				}
				return true;
			}
		}
	}
}
