namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Defines the how the uplink spectrum flatness analysis is performed.
	/// </summary>
	public enum LteTddUplinkSpectrumFlatnessMode
	{
		/// <summary>
		/// Normal mode (UE supports Category 1 modulation) - analysis of uplink spectrum flatness is performed as per 3GPP 36.521 6.5.2.3.1.
		///</summary>
		UplinkSpectrumFlatnessNormal = 0, 

		/// <summary>
		/// Extreme mode (UE supports Category 2 modulation) - analysis of uplink spectrum flatness is performed as per 3GPP 36.521 6.5.2.3.2.
		///</summary>
		UplinkSpectrumFlatnessExtreme = 1,

		/// <summary>
		/// User mode - analysis of uplink spectrum flatness must be configured manually using the LteTddUplinkSpectrumFlatness class.
		///</summary>
		UplinkSpectrumFlatnessUser = 2
	}
}
