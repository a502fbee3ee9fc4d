/*
 * Numbers each measurement the library can report, with explicit values so each number stays fixed
 * wherever a name is declared.
 */
namespace Fenmenia.PXI.Measure
{
	public enum Cdma2000RMeasID
	{
		/// <summary>
		/// All is negative, so it can never collide with a single measurement. The others run from
		/// 0 to 36 with no gaps or repeats, which gives 37 individual IDs.
		/// </summary>
		All                                    = -1,
		CapturePowerVsTime                     = 0,
		PowerVsFreq                            = 1,
		Acpr                                   = 2,
		ModAccCodeDomainErrorI                 = 3,
		ModAccCodeDomainErrorQ                 = 4,
		ModAccCodeDomainPowerI                 = 5,
		ModAccCodeDomainPowerQ                 = 6,
		ModAccCompositeMeasuredIQ              = 7,
		ModAccCompositeReferenceIQ             = 8,
		QPSKMeasuredIQ                         = 9,
		QPSKReferenceIQ                        = 10,
		SpectralMaskVsFreq                     = 11,
		SpectralMaskFailPoints                 = 12,
		AveragePower                           = 13,
		ChannelPower                           = 14,
		ModAccCodeDomainErrorIPeak             = 15,
		ModAccCodeDomainErrorQPeak             = 16,
		ModAccEvmRms                           = 17,
		ModAccEvmPeak                          = 18,
		ModAccFreqError                        = 19,
		ModAccRho                              = 20,
		QPSKOriginOffset                       = 21,
		SpectralMaskPassFail                   = 22,
		SpectralMaskFailFreq                   = 23,
		SpectralMaskFailLevel                  = 24,
		SpectralMaskFailLevelError             = 25,
		SpectralMaskNumFailPoints              = 26,
		ModAccPhaseErrorRms                    = 27,
		ModAccPhaseErrorPeak                   = 28,
		ModAccMagnitudeErrorRms                = 29,
		ModAccMagnitudeErrorPeak               = 30,
		ModAccCarrierLeak                      = 31,
		QPSKEvmRms                             = 32,
		QPSKEvmPeak                            = 33,
		QPSKFreqError                          = 34,
		Ccdf                                   = 35,
        /// <summary>
        /// Because the values are explicit, a new ID needs its own unused number after 36. Reusing
        /// a number would make two names share it, and ToString could then return either name.
        /// </summary>
        ModAccTransmitTimeError                = 36
	}
}
