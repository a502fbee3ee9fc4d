using System.Collections;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// Channel Collection
	/// </summary>
	public class TdscdmaChannelCollection : TdscdmaBase
	{
		private Hashtable objects = new Hashtable();

		internal TdscdmaChannelCollection( TdscdmaBase parent, System.IntPtr objectHandle )
			: base( parent, objectHandle )
		{
		}

		/// <summary>
		/// This class implements an indexer to give access to the Channel items in the collection. A specific object may be indexed by its integer numeric identifier. 
		/// </summary>
		public TdscdmaChannel this[int channelIndex]
		{
			get
			{
				// A missing key makes the Hashtable return null, which the cast passes through, so
				// the first access for an index creates the channel.
				TdscdmaChannel result = (TdscdmaChannel)objects[ channelIndex ];
				if( result == null )
				{
					// Any integer is accepted here; an out-of-range index is only caught when a
					// property makes its native call.
					result = new TdscdmaChannel( this, Handle, channelIndex );
					objects[ channelIndex ] = result;
				}

				return result;
			}
		}
	}
}
