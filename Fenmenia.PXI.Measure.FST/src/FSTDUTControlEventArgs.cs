using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// This class defines the parameters associated with DUT Control event.
	/// </summary>
	public class FSTDUTControlEventArgs : BaseEventArgs
	{
		/// <summary>
		/// This is fixed at construction and exposed read-only, so every handler of one event sees
		/// the same mode.
		/// </summary>
		private FSTDUTControlMode mode;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="mode"></param>
		/// <param name="userData"></param>
		internal FSTDUTControlEventArgs(FSTDUTControlMode mode,
					object userData) : base (userData)
		{
			this.mode = mode;
		}

		/// <summary>
		/// Gets the mode of DUT control.
		/// </summary>
		public FSTDUTControlMode Mode
		{
			get
			{
				return mode;
			}
		}
	}
}
