/*
 * Numbers the settable parameters from 0 to 26. Two pairs of names share a number, so the 29 names
 * give 27 distinct values.
 */
namespace Fenmenia.PXI.Measure
{
	public enum Cdma2000RParamId
	{
		AttenuatorMode                         = 0,
        /// <summary>
        /// CaptureThreshold and ChannelDetectThreshold are both 1, so either name selects the same
        /// parameter, and ToString on 1 may return either one.
        /// </summary>
        CaptureThreshold                       = 1,
		ChannelDetectThreshold                 = 1,
		CentreFrequency                        = 2,
		InputOffset                            = 3,
		MeasurementRunMode                     = 4,
		MinCaptureTime                         = 5,
		RefLevel                               = 6,
		RFAttenuation                          = 7,
		RFPreAmpEnabled                        = 8,
		TriggerDelay                           = 9,
		TriggerExternalSource                  = 10,
		TriggerLevel                           = 11,
		TriggerPolarity                        = 12,
		TriggerSource                          = 13,
		AcprSpecMode                           = 14,
		BandClass                              = 15,
		ChannelNum                             = 16,
		LongCodeMask                           = 17,
        /// <summary>
        /// CodeMask shares 17 with LongCodeMask, and the two can be used interchangeably.
        /// </summary>
        CodeMask                               = 17,
		QPSKNumSymbols                         = 18,
		RadioConfig                            = 19,
		SpectrumFreqAxisUnits                  = 20,
		SpectralMaskType                       = 21,
		SpectralMaskAuto                       = 22,
		HeadroomLevel                          = 23,
        IQDataMode                             = 24,
        LongCodeState                          = 25,
        InputOptimization                      = 26
	}
}
