namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Defines the composition of the signal being analysed.
	/// </summary>
	public enum LteTddSignalComposition
	{
		/// <summary>
		/// Uplink signal only.
		/// </summary>
		UplinkSignal = 0, 

		/// <summary>
		/// Uplink and downlink signal.
		/// </summary>
		UplinkAndDownlinkSignal = 1, 

		/// <summary>
		/// Automatically detect.
		/// </summary>
		AutoDetect = 2
	};
}
