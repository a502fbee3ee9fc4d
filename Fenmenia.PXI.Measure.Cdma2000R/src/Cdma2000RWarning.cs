namespace Fenmenia.PXI.Measure
{
	public enum Cdma2000RWarning
	{
		/// <summary>
		/// Positive 0x4000, mirroring the negative base of Cdma2000RError: Utility.CheckError
		/// raises codes at or above it as Cdma2000RWarning.
		/// </summary>
		MEASURE_WARN_CDMA2000R_BASE = 0x4000
	}
}
