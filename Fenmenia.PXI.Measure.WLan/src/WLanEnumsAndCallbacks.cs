using System;
using Fenmenia.PXI.Components;

namespace Fenmenia.PXI.Measure
{
	using ResultClassAttribute = Common.Private.ResultClassAttribute;
	using ResultClassType = Common.Private.ResultClassType;
	using ResultIndexAttribute = Common.Private.ResultIndexAttribute;

    /// <summary>
    /// Enum for controlling different analysis modes (802.11 standard variants)
    /// </summary>
	public enum WLanAnalysisMode : int
	{
        /// <summary>
        /// AnalysisMode_Auto11g
        /// </summary>
		AnalysisMode_Auto11g = 0,

        /// <summary>
        /// AnalysisMode_11b
        /// </summary>
		AnalysisMode_11b = 2,

        /// <summary>
        /// AnalysisMode_11nHT
        /// </summary>
		AnalysisMode_11nHT = 3,

        /// <summary>
        /// AnalysisMode_11nNonHT
        /// </summary>
		AnalysisMode_11nNonHT = 4,

        /// <summary>
        /// AnalysisMode_11acVHT
        /// </summary>
		AnalysisMode_11acVHT = 5,

        /// <summary>
        /// AnalysisMode_11acNonHT
        /// </summary>
		AnalysisMode_11acNonHT = 6,

        /// <summary>
        /// AnalysisMode_11acHT
        /// </summary>
		AnalysisMode_11acHT = 7,

        /// <summary>
        /// AnalysisMode_11aAllBw
        /// </summary>
		AnalysisMode_11aAllBw = 8,

        /// <summary>
        /// AnalysisMode_11a
        /// </summary>
		AnalysisMode_11a = 1,
	}

    /// <summary>
    /// Enum for controlling spectrum analysis mode (gated burst or all captured data)
    /// </summary>
	public enum WLanSpectrumAnalysisMode : int
	{
        /// <summary>
        /// GatedBurst
        /// </summary>
		GatedBurst = 0,

        /// <summary>
        /// AllCapturedData
        /// </summary>
		AllCapturedData = 1,
	}


    /// <summary>
    /// Enum for controlling the channel bandwidth setting
    /// </summary>
	public enum WLanChannelBandwidth: int
	{
        /// <summary>
        /// ChannelBandwidth_20MHz
        /// </summary>
		ChannelBandwidth_20MHz = 0,

        /// <summary>
        /// ChannelBandwidth_40MHz
        /// </summary>
		ChannelBandwidth_40MHz = 1,

        /// <summary>
        /// ChannelBandwidth_80MHz
        /// </summary>
		ChannelBandwidth_80MHz = 2,

        /// <summary>
        /// ChannelBandwidth_80Plus80MHz
        /// </summary>
		ChannelBandwidth_80Plus80MHz = 3,

        /// <summary>
        /// ChannelBandwidth_160MHz
        /// </summary>
		ChannelBandwidth_160MHz = 4,

        /// <summary>
        /// ChannelBandwidth_5MHz
        /// </summary>
		ChannelBandwidth_5MHz = 5,

        /// <summary>
        /// ChannelBandwidth_10MHz
        /// </summary>
		ChannelBandwidth_10MHz = 6,
	}

    /// <summary>
    /// Enum for controlling the channel offset setting
    /// </summary>
	public enum WLanChannelOffset: int
	{
        /// <summary>
        /// None
        /// </summary>
		None = 0,

        /// <summary>
        /// Upper1
        /// </summary>
		Upper1 = 1,

        /// <summary>
        /// Lower1
        /// </summary>
		Lower1 = 2,

        /// <summary>
        /// Upper2
        /// </summary>
		Upper2 = 3,

        /// <summary>
        /// Lower2
        /// </summary>
		Lower2 = 4,

        /// <summary>
        /// Upper3
        /// </summary>
		Upper3 = 5,

        /// <summary>
        /// Lower3
        /// </summary>
		Lower3 = 6,

        /// <summary>
        /// Upper4
        /// </summary>
		Upper4 = 7,

        /// <summary>
        /// Lower4
        /// </summary>
		Lower4 = 8,



        /// <summary>
        /// Upper
        /// </summary>
		Upper = 1,

        /// <summary>
        /// Lower
        /// </summary>
		Lower = 2,

    }

    /// <summary>
    /// Enum for controlling the I-Q data mode
    /// </summary>
	public enum WLanIQDataMode: int
	{
        /// <summary>
        /// None
        /// </summary>
		None = 0,

        /// <summary>
        /// OnZeroSpanError
        /// </summary>
		OnZeroSpanError = 1,

        /// <summary>
        /// Always
        /// </summary>
		Always = 2,
	}

    /// <summary>
    /// Enum for controlling the LO output mode on the NOS instrument
    /// </summary>
	public enum WLanLOOutputMode: int
	{
        /// <summary>
        /// Internal
        /// </summary>
		Internal = 0,

        /// <summary>
        /// InternalOutput
        /// </summary>
		InternalOutput = 1,

        /// <summary>
        /// External
        /// </summary>
		External = 2,

        /// <summary>
        /// ExternalOutput
        /// </summary>
		ExternalOutput = 3,



        /// <summary>
        /// loomInternal
        /// </summary>
		loomInternal = 0,

        /// <summary>
        /// loomInternalOutput
        /// </summary>
		loomInternalOutput = 1,

        /// <summary>
        /// loomExternal
        /// </summary>
		loomExternal = 2,

        /// <summary>
        /// loomExternalOutput
        /// </summary>
		loomExternalOutput = 3,

    }

    /// <summary>
    /// Enum for selecting the trigger synchronisation source
    /// </summary>
	public enum WLanTriggerSyncSource: int
	{
        /// <summary>
        /// Default
        /// </summary>
		Default = 0,

        /// <summary>
        /// PXI_TRIG_0
        /// </summary>
		PXI_TRIG_0 = 1,

        /// <summary>
        /// PXI_TRIG_1
        /// </summary>
		PXI_TRIG_1 = 2,

        /// <summary>
        /// PXI_TRIG_2
        /// </summary>
		PXI_TRIG_2 = 3,

        /// <summary>
        /// PXI_TRIG_3
        /// </summary>
		PXI_TRIG_3 = 4,

        /// <summary>
        /// PXI_TRIG_4
        /// </summary>
		PXI_TRIG_4 = 5,

        /// <summary>
        /// PXI_TRIG_5
        /// </summary>
		PXI_TRIG_5 = 6,

        /// <summary>
        /// PXI_TRIG_6
        /// </summary>
		PXI_TRIG_6 = 7,

        /// <summary>
        /// PXI_TRIG_7
        /// </summary>
		PXI_TRIG_7 = 8,

        /// <summary>
        /// PXI_STAR
        /// </summary>
		PXI_STAR = 9,

        /// <summary>
        /// FrontPanelTrig_A
        /// </summary>
		FrontPanelTrig_A = 10,

        /// <summary>
        /// FrontPanelTrig_B
        /// </summary>
		FrontPanelTrig_B = 11,

		
		/// <summary>
		/// tssDefault
		/// </summary>
		tssDefault = 0,

		/// <summary>
		/// tssPXI_TRIG_0
		/// </summary>
		tssPXI_TRIG_0 = 1,

		/// <summary>
		/// tssPXI_TRIG_1
		/// </summary>
		tssPXI_TRIG_1 = 2,

		/// <summary>
		/// tssPXI_TRIG_2
		/// </summary>
		tssPXI_TRIG_2 = 3,

		/// <summary>
		/// tssPXI_TRIG_3
		/// </summary>
		tssPXI_TRIG_3 = 4,

		/// <summary>
		/// tssPXI_TRIG_4
		/// </summary>
		tssPXI_TRIG_4 = 5,

		/// <summary>
		/// tssPXI_TRIG_5
		/// </summary>
		tssPXI_TRIG_5 = 6,

		/// <summary>
		/// tssPXI_TRIG_6
		/// </summary>
		tssPXI_TRIG_6 = 7,

		/// <summary>
		/// tssPXI_TRIG_7
		/// </summary>
		tssPXI_TRIG_7 = 8,

		/// <summary>
		/// tssPXI_STAR
		/// </summary>
		tssPXI_STAR = 9,

		/// <summary>
		/// tssFrontPanelTrig_A
		/// </summary>
		tssFrontPanelTrig_A = 10,

		/// <summary>
		/// tssFrontPanelTrig_B
		/// </summary>
		tssFrontPanelTrig_B = 11,
    }

    /// <summary>
    /// Enum for selecting the trigger source (burst, immediate or external)
    /// </summary>
	public enum WLanTriggerSource: int
	{
        /// <summary>
        /// Burst
        /// </summary>
		Burst = 0,

        /// <summary>
        /// Immediate
        /// </summary>
		Immediate = 1,

        /// <summary>
        /// External
        /// </summary>
		External = 2,
	}

    /// <summary>
    /// Enum for controlling the measurement run mode (single or continuous)
    /// </summary>
	public enum WLanRunMode: int
	{
        /// <summary>
        /// Single
        /// </summary>
		Single = 1,

        /// <summary>
        /// Continuous
        /// </summary>
		Continuous = 2,
	}

    /// <summary>
    /// Enum for selecting between Preamble and Preamble and Data based frequency tracking before EVM calculations
    /// </summary>
	public enum WLanOfdmEqualizationMode: int
	{
        /// <summary>
        /// Preamble
        /// </summary>
		Preamble = 0,

        /// <summary>
        /// PreambleAndData
        /// </summary>
		PreambleAndData = 1,
	}

    /// <summary>
    /// Enum for controlling the type of filtering to be applied to the IQ data (none, raised cosine, rectangular or gaussian)
    /// </summary>
	public enum WLanFilterType: int
	{
        /// <summary>
        /// None
        /// </summary>
		None = 0,

        /// <summary>
        /// Rc
        /// </summary>
		Rc = 1,

        /// <summary>
        /// Rect
        /// </summary>
		Rect = 4,

        /// <summary>
        /// Gaussian
        /// </summary>
		Gaussian = 5,
	}

    /// <summary>
    /// Enum for selecting the frequency segment (primary, secondary or combined)
    /// </summary>
	public enum WLanFrequencySegment: int
	{
        /// <summary>
        /// Primary
        /// </summary>
		Primary = 0,

        /// <summary>
        /// Secondary
        /// </summary>
		Secondary = 1,

        /// <summary>
        /// Combined
        /// </summary>
		Combined = 2,
	}

    /// <summary>
    /// Enum of error codes returned by the measurement driver
    /// </summary>
	public enum WLanError: int
	{
        /// <summary>
        /// CentreFrequencyOutOfRange
        /// </summary>
		CentreFrequencyOutOfRange = -16385,

        /// <summary>
        /// RefLevelOutOfRange
        /// </summary>
		RefLevelOutOfRange = -16391,

        /// <summary>
        /// RFAttenuationOutOfRange
        /// </summary>
		RFAttenuationOutOfRange = -16392,

        /// <summary>
        /// CaptureThresholdOutOfRange
        /// </summary>
		CaptureThresholdOutOfRange = -16399,

        /// <summary>
        /// InvalidTriggerSource
        /// </summary>
		InvalidTriggerSource = -16421,

        /// <summary>
        /// TriggerLevelOutOfRange
        /// </summary>
		TriggerLevelOutOfRange = -16422,

        /// <summary>
        /// TriggerDelayOutOfRange
        /// </summary>
		TriggerDelayOutOfRange = -16423,

        /// <summary>
        /// TriggerSourceConflict
        /// </summary>
		TriggerSourceConflict = -16424,

        /// <summary>
        /// MeasurementSpanOutOfRange
        /// </summary>
		MeasurementSpanOutOfRange = -16425,

        /// <summary>
        /// MinCaptureTimeOutOfRange
        /// </summary>
		MinCaptureTimeOutOfRange = -16427,

        /// <summary>
        /// BurstMinimumOnTimeOutOfRange
        /// </summary>
		BurstMinimumOnTimeOutOfRange = -16429,

        /// <summary>
        /// BurstMinimumOffTimeOutOfRange
        /// </summary>
		BurstMinimumOffTimeOutOfRange = -16430,

        /// <summary>
        /// BurstIntegrationTimeOutOfRange
        /// </summary>
		BurstIntegrationTimeOutOfRange = -16431,

        /// <summary>
        /// BurstIntegrationSkipTimeOutOfRange
        /// </summary>
		BurstIntegrationSkipTimeOutOfRange = -16432,

        /// <summary>
        /// BurstComparatorDelayOutOfRange
        /// </summary>
		BurstComparatorDelayOutOfRange = -16433,

        /// <summary>
        /// BurstRisingEdgeThresholdOutOfRange
        /// </summary>
		BurstRisingEdgeThresholdOutOfRange = -16434,

        /// <summary>
        /// BurstFallingEdgeThresholdOutOfRange
        /// </summary>
		BurstFallingEdgeThresholdOutOfRange = -16435,

        /// <summary>
        /// BurstPreTriggerTimeOutOfRange
        /// </summary>
		BurstPreTriggerTimeOutOfRange = -16528,

        /// <summary>
        /// InvalidSpectralMaskType
        /// </summary>
		InvalidSpectralMaskType = -16768,

        /// <summary>
        /// InvalidSpectralMaskDefinition
        /// </summary>
		InvalidSpectralMaskDefinition = -16769,

        /// <summary>
        /// InvalidBurstProfileMode
        /// </summary>
		InvalidBurstProfileMode = -16770,

        /// <summary>
        /// NoRisingEdge
        /// </summary>
		NoRisingEdge = -16771,

        /// <summary>
        /// IncompleteBurst
        /// </summary>
		IncompleteBurst = -16772,

        /// <summary>
        /// FailedToSynchronise
        /// </summary>
		FailedToSynchronise = -16774,

        /// <summary>
        /// SpanTooLargeForBurstTrigger
        /// </summary>
		SpanTooLargeForBurstTrigger = -16775,

        /// <summary>
        /// InvalidChannelEqualiserMode
        /// </summary>
		InvalidChannelEqualiserMode = -16776,

        /// <summary>
        /// DsssOfdmNotSupported
        /// </summary>
		DsssOfdmNotSupported = -16777,

        /// <summary>
        /// Dsss33MbpsNotSupported
        /// </summary>
		Dsss33MbpsNotSupported = -16778,

        /// <summary>
        /// FailToDecodeDsssHeader
        /// </summary>
		FailToDecodeDsssHeader = -16779,

        /// <summary>
        /// FailToDecodeOfdmSignalField
        /// </summary>
		FailToDecodeOfdmSignalField = -16780,

        /// <summary>
        /// InvalidSpectrumAnalysisMode
        /// </summary>
		InvalidSpectrumAnalysisMode = -16781,

        /// <summary>
        /// InvalidAnalysisMode
        /// </summary>
		InvalidAnalysisMode = -16782,

        /// <summary>
        /// InvalidChannelBandwidth
        /// </summary>
		InvalidChannelBandwidth = -16783,

        /// <summary>
        /// InvalidChannelOffset
        /// </summary>
		InvalidChannelOffset = -16784,

        /// <summary>
        /// InvalidSpectralFlatnessMode
        /// </summary>
		InvalidSpectralFlatnessMode = -16785,

        /// <summary>
        /// InvalidSpectralFlatnessDefinition
        /// </summary>
		InvalidSpectralFlatnessDefinition = -16786,

        /// <summary>
        /// AllPortsDisabled
        /// </summary>
		AllPortsDisabled = -16787,

        /// <summary>
        /// MIMOAntennaIndexOutOfRange
        /// </summary>
		MIMOAntennaIndexOutOfRange = -16788,

        /// <summary>
        /// CombinerNotAssigned
        /// </summary>
		CombinerNotAssigned = -16789,

        /// <summary>
        /// CombinerRequiredForMIMO
        /// </summary>
		CombinerRequiredForMIMO = -16790,

        /// <summary>
        /// MIMONotSupported
        /// </summary>
		MIMONotSupported = -16791,

        /// <summary>
        /// SpaceTimeCodedSignalNotSupported
        /// </summary>
		SpaceTimeCodedSignalNotSupported = -16792,

        /// <summary>
        /// InvalidAntennaNumber
        /// </summary>
		InvalidAntennaNumber = -16793,

        /// <summary>
        /// CrossPowerNotSupported
        /// </summary>
		CrossPowerNotSupported = -16794,

        /// <summary>
        /// InvalidIQDataMode
        /// </summary>
		InvalidIQDataMode = -16795,

        /// <summary>
        /// InvalidFilterType
        /// </summary>
		InvalidFilterType = -16796,

        /// <summary>
        /// InvalidFilterAlpha
        /// </summary>
		InvalidFilterAlpha = -16797,

        /// <summary>
        /// InvalidFilterBT
        /// </summary>
		InvalidFilterBT = -16798,

        /// <summary>
        /// InvalidNumSymbolsToAnalyse
        /// </summary>
		InvalidNumSymbolsToAnalyse = -16799,

        /// <summary>
        /// InvalidOfdmEqualizationMode
        /// </summary>
		InvalidOfdmEqualizationMode = -16800,

        /// <summary>
        /// DsssEqualizationFilterLengthOutOfRange
        /// </summary>
		DsssEqualizationFilterLengthOutOfRange = -16801,

        /// <summary>
        /// InsufficientSymbolsToAnalyse
        /// </summary>
		InsufficientSymbolsToAnalyse = -16802,

        /// <summary>
        /// InvalidDsssEqualizationFilterLength
        /// </summary>
		InvalidDsssEqualizationFilterLength = -16803,

        /// <summary>
        /// InvalidBSSBandwidth
        /// </summary>
		InvalidBSSBandwidth = -16804,

        /// <summary>
        /// ChannelBandwidthConflict
        /// </summary>
		ChannelBandwidthConflict = -16805,

        /// <summary>
        /// BSSBandwidthConflict
        /// </summary>
		BSSBandwidthConflict = -16806,

        /// <summary>
        /// ChannelOffsetConflictAutoBSS
        /// </summary>
		ChannelOffsetConflictAutoBSS = -16807,

        /// <summary>
        /// ChannelOffsetConflictManBSS
        /// </summary>
		ChannelOffsetConflictManBSS = -16808,

        /// <summary>
        /// AnalysisModeNotLicensed
        /// </summary>
		AnalysisModeNotLicensed = -16809,

        /// <summary>
        /// SpectralMaskNotLicensed
        /// </summary>
		SpectralMaskNotLicensed = -16810,

        /// <summary>
        /// CombinerFrequencyOutOfRange
        /// </summary>
		CombinerFrequencyOutOfRange = -16811,

        /// <summary>
        /// UseDataRatekbps
        /// </summary>
		UseDataRatekbps = -16812,

        /// <summary>
        /// MIMOPortIndexOutOfRange
        /// </summary>
		MIMOPortIndexOutOfRange = -16813,

        /// <summary>
        /// InvalidPortEnabled
        /// </summary>
		InvalidPortEnabled = -16814,

        /// <summary>
        /// InvalidFrequencySegmentSeparation
        /// </summary>
		InvalidFrequencySegmentSeparation = -16815,

        /// <summary>
        /// InvalidPortConfiguration
        /// </summary>
		InvalidPortConfiguration = -16816,

        /// <summary>
        /// InvalidFrequencySegment
        /// </summary>
		InvalidFrequencySegment = -16817,

        /// <summary>
        /// InconsistentMIMOHeaderInfo
        /// </summary>
		InconsistentMIMOHeaderInfo = -16818,

        /// <summary>
        /// InsufficientMIMOData
        /// </summary>
		InsufficientMIMOData = -16819,

        /// <summary>
        /// InvalidStream
        /// </summary>
		InvalidStream = -16820,

        /// <summary>
        /// InvalidVHTDataLengthSource
        /// </summary>
		InvalidVHTDataLengthSource = -16821,

        /// <summary>
        /// InvalidNumberOfStreamsForMIMO
        /// </summary>
		InvalidNumberOfStreamsForMIMO = -16822,

        /// <summary>
        /// InvalidSignalField
        /// </summary>
		InvalidSignalField = -16823,

        /// <summary>
        /// MIMODigitizerIndexOutOfRange
        /// </summary>
		MIMODigitizerIndexOutOfRange = -16824,

        /// <summary>
        /// DigitizerNotAssigned
        /// </summary>
		DigitizerNotAssigned = -16825,

        /// <summary>
        /// InvalidTriggerSyncSource
        /// </summary>
		InvalidTriggerSyncSource = -16826,

        /// <summary>
        /// InvalidDigitizerSyncOffset
        /// </summary>
		InvalidDigitizerSyncOffset = -16827,

        /// <summary>
        /// InvalidLOOutputMode
        /// </summary>
		InvalidLOOutputMode = -16828,

        /// <summary>
        /// SpanTooLargeForLOOutputMode
        /// </summary>
		SpanTooLargeForLOOutputMode = -16829,

        /// <summary>
        /// InvalidDigitizerSyncSetting
        /// </summary>
		InvalidDigitizerSyncSetting = -16830,

        /// <summary>
        /// MasterDigitizerNotEnabled
        /// </summary>
		MasterDigitizerNotEnabled = -16831,

        /// <summary>
        /// InvalidMasterTriggerSource
        /// </summary>
		InvalidMasterTriggerSource = -16832,

        /// <summary>
        /// InvalidBandwidthForSpectralMask
        /// </summary>
		InvalidBandwidthForSpectralMask = -16833,

        /// <summary>
        /// TriggerSourceNotSupported
        /// </summary>
		TriggerSourceNotSupported = -16834,

        /// <summary>
        /// InvalidMIMOMode
        /// </summary>
		InvalidMIMOMode = -16835,

        /// <summary>
        /// ReferenceFileNotSpecified
        /// </summary>
		ReferenceFileNotSpecified = -16836,

        /// <summary>
        /// ReferenceFileNotFound
        /// </summary>
		ReferenceFileNotFound = -16837,

        /// <summary>
        /// ReferenceFileCrcFailed
        /// </summary>
		ReferenceFileCrcFailed = -16838,

        /// <summary>
        /// ReferenceFileFormatInvalid
        /// </summary>
		ReferenceFileFormatInvalid = -16839,

        /// <summary>
        /// ReferenceFileModeInvalid
        /// </summary>
		ReferenceFileModeInvalid = -16840,

        /// <summary>
        /// ReferenceFileMcsInvalid
        /// </summary>
		ReferenceFileMcsInvalid = -16841,

        /// <summary>
        /// ReferenceFileNssInvalid
        /// </summary>
		ReferenceFileNssInvalid = -16842,

        /// <summary>
        /// ReferenceFileBwInvalid
        /// </summary>
		ReferenceFileBwInvalid = -16843,

        /// <summary>
        /// ReferenceFileNumSymbolsInvalid
        /// </summary>
		ReferenceFileNumSymbolsInvalid = -16844,

        /// <summary>
        /// ReferenceFileNumPacketsInvalid
        /// </summary>
		ReferenceFileNumPacketsInvalid = -16845,

        /// <summary>
        /// ReferenceFilParametersInconsistent
        /// </summary>
		ReferenceFilParametersInconsistent = -16846,

        /// <summary>
        /// ReferenceFileParameterMismatchWithSignal
        /// </summary>
		ReferenceFileParameterMismatchWithSignal = -16847,

        /// <summary>
        /// ReferenceFileInsufficientSymbols
        /// </summary>
		ReferenceFileInsufficientSymbols = -16848,

        /// <summary>
        /// InsufficientPreBurstIQ
        /// </summary>
		InsufficientPreBurstIQ = -16849,

        /// <summary>
        /// CombinedResultNotAvailable
        /// </summary>
		CombinedResultNotAvailable = -16850,

        /// <summary>
        /// InconsistentHeaderInfo
        /// </summary>
		InconsistentHeaderInfo = -16851,

        /// <summary>
        /// CombinedResultNotSupported
        /// </summary>
		CombinedResultNotSupported = -16852,

        /// <summary>
        /// Invalid160MHzCaptureSetting
        /// </summary>
		Invalid160MHzCaptureSetting = -16853,

        /// <summary>
        /// _160MzStitchedModeNotLicensed
        /// </summary>
		_160MzStitchedModeNotLicensed = -16854,

        /// <summary>
        /// InvalidBurstDetectionMode
        /// </summary>
		InvalidBurstDetectionMode = -16855,




        /// <summary>
        /// AllAntennasDisabled
        /// </summary>
		AllAntennasDisabled = -16787,

        /// <summary>
        /// _3061CombinerNotAssigned
        /// </summary>
		_3061CombinerNotAssigned = -16789,

	}

    /// <summary>
    /// Enum of warning codes from the measurement driver
    /// </summary>
	public enum WLanWarning: int
	{
        /// <summary>
        /// MeasurementNotSynchronised
        /// </summary>
		MeasurementNotSynchronised = 16384,
	}

    /// <summary>
    /// Enum identifying the measurement parameters
    /// </summary>
	public enum WLanParamId: int
	{
        /// <summary>
        /// MeasurementRunMode
        /// </summary>
		MeasurementRunMode = 0,

        /// <summary>
        /// BurstProfileMode
        /// </summary>
		BurstProfileMode = 1,

        /// <summary>
        /// CaptureThreshold
        /// </summary>
		CaptureThreshold = 2,

        /// <summary>
        /// CentreFrequency
        /// </summary>
		CentreFrequency = 3,

        /// <summary>
        /// SpectrumFreqAxisUnits
        /// </summary>
		SpectrumFreqAxisUnits = 4,

        /// <summary>
        /// RefLevel
        /// </summary>
		RefLevel = 5,

        /// <summary>
        /// AttenuatorMode
        /// </summary>
		AttenuatorMode = 6,

        /// <summary>
        /// RFAttenuation
        /// </summary>
		RFAttenuation = 7,

        /// <summary>
        /// SpectralMaskType
        /// </summary>
		SpectralMaskType = 8,

        /// <summary>
        /// TriggerSource
        /// </summary>
		TriggerSource = 9,

        /// <summary>
        /// TriggerLevel
        /// </summary>
		TriggerLevel = 10,

        /// <summary>
        /// TriggerExternalSource
        /// </summary>
		TriggerExternalSource = 11,

        /// <summary>
        /// TriggerDelay
        /// </summary>
		TriggerDelay = 12,

        /// <summary>
        /// TriggerPolarity
        /// </summary>
		TriggerPolarity = 13,

        /// <summary>
        /// InputOffset
        /// </summary>
		InputOffset = 14,

        /// <summary>
        /// MinCaptureTime
        /// </summary>
		MinCaptureTime = 15,

        /// <summary>
        /// RFPreAmpEnabled
        /// </summary>
		RFPreAmpEnabled = 16,

        /// <summary>
        /// PilotTrackingAmplitude
        /// </summary>
		PilotTrackingAmplitude = 17,

        /// <summary>
        /// PilotTrackingPhase
        /// </summary>
		PilotTrackingPhase = 18,

        /// <summary>
        /// PilotTrackingTiming
        /// </summary>
		PilotTrackingTiming = 19,

        /// <summary>
        /// BurstPreTriggerTime
        /// </summary>
		BurstPreTriggerTime = 20,

        /// <summary>
        /// BurstMinimumOnTime
        /// </summary>
		BurstMinimumOnTime = 21,

        /// <summary>
        /// BurstMinimumOffTime
        /// </summary>
		BurstMinimumOffTime = 22,

        /// <summary>
        /// BurstIntegrationTime
        /// </summary>
		BurstIntegrationTime = 23,

        /// <summary>
        /// BurstIntegrationSkipTime
        /// </summary>
		BurstIntegrationSkipTime = 24,

        /// <summary>
        /// BurstComparatorDelay
        /// </summary>
		BurstComparatorDelay = 25,

        /// <summary>
        /// BurstRisingEdgeThreshold
        /// </summary>
		BurstRisingEdgeThreshold = 26,

        /// <summary>
        /// BurstFallingEdgeThreshold
        /// </summary>
		BurstFallingEdgeThreshold = 27,

        /// <summary>
        /// HeadroomLevel
        /// </summary>
		HeadroomLevel = 28,

        /// <summary>
        /// SpectrumAnalysisMode
        /// </summary>
		SpectrumAnalysisMode = 29,

        /// <summary>
        /// AnalysisMode
        /// </summary>
		AnalysisMode = 30,

        /// <summary>
        /// ChannelBandwidth
        /// </summary>
		ChannelBandwidth = 31,

        /// <summary>
        /// ChannelOffset
        /// </summary>
		ChannelOffset = 32,

        /// <summary>
        /// SpectralFlatnessMode
        /// </summary>
		SpectralFlatnessMode = 33,

        /// <summary>
        /// MIMOPortEnable
        /// </summary>
		MIMOPortEnable = 34,

        /// <summary>
        /// IQDataMode
        /// </summary>
		IQDataMode = 35,

        /// <summary>
        /// DsssReferenceFilterType
        /// </summary>
		DsssReferenceFilterType = 36,

        /// <summary>
        /// DsssReferenceFilterAlpha
        /// </summary>
		DsssReferenceFilterAlpha = 37,

        /// <summary>
        /// DsssReferenceFilterBT
        /// </summary>
		DsssReferenceFilterBT = 38,

        /// <summary>
        /// NumSymbolsToAnalyse
        /// </summary>
		NumSymbolsToAnalyse = 39,

        /// <summary>
        /// NumSymbolsToAnalyseAutoDetect
        /// </summary>
		NumSymbolsToAnalyseAutoDetect = 40,

        /// <summary>
        /// OfdmEqualizationMode
        /// </summary>
		OfdmEqualizationMode = 41,

        /// <summary>
        /// DsssEqualizationFilter
        /// </summary>
		DsssEqualizationFilter = 42,

        /// <summary>
        /// DsssEqualizationFilterLength
        /// </summary>
		DsssEqualizationFilterLength = 43,

        /// <summary>
        /// BSSBandwidth
        /// </summary>
		BSSBandwidth = 44,

        /// <summary>
        /// AutoBSSBandwidth
        /// </summary>
		AutoBSSBandwidth = 45,

        /// <summary>
        /// FrequencySegmentSeparation
        /// </summary>
		FrequencySegmentSeparation = 46,

        /// <summary>
        /// PortAntenna
        /// </summary>
		PortAntenna = 47,

        /// <summary>
        /// PortFrequencySegment
        /// </summary>
		PortFrequencySegment = 48,

        /// <summary>
        /// InputOptimization
        /// </summary>
		InputOptimization = 49,

        /// <summary>
        /// VHTDataLengthSource
        /// </summary>
		VHTDataLengthSource = 50,

        /// <summary>
        /// AutoDetectSignalFields
        /// </summary>
		AutoDetectSignalFields = 51,

        /// <summary>
        /// UserDefinedMCS
        /// </summary>
		UserDefinedMCS = 52,

        /// <summary>
        /// UserDefinedShortGI
        /// </summary>
		UserDefinedShortGI = 53,

        /// <summary>
        /// UserDefinedNss
        /// </summary>
		UserDefinedNss = 54,

        /// <summary>
        /// MIMOSyncEnable
        /// </summary>
		MIMOSyncEnable = 55,

        /// <summary>
        /// MIMOMasterDigitizer
        /// </summary>
		MIMOMasterDigitizer = 56,

        /// <summary>
        /// MIMODigitizerSyncOffset
        /// </summary>
		MIMODigitizerSyncOffset = 57,

        /// <summary>
        /// MIMODigitizerSyncInput
        /// </summary>
		MIMODigitizerSyncInput = 58,

        /// <summary>
        /// MIMODigitizerSyncOutput
        /// </summary>
		MIMODigitizerSyncOutput = 59,

        /// <summary>
        /// MIMODefaultDigitizerSyncSource
        /// </summary>
		MIMODefaultDigitizerSyncSource = 60,

        /// <summary>
        /// MIMOMode
        /// </summary>
		MIMOMode = 61,

        /// <summary>
        /// BurstDetectionMode
        /// </summary>
		BurstDetectionMode = 62,



		/// <summary>
		/// MIMOAntennaEnable
		/// </summary>
		MIMOAntennaEnable = 34,


    }

    /// <summary>
    /// Enum identifying the measurement results
    /// </summary>
	public enum WLanMeasId: int
	{
		/// <summary>
		/// All
		/// </summary>
		All = -1,	// All measurements

        /// <summary>
        /// PowerVsFreq
        /// </summary>
		PowerVsFreq = 0,

        /// <summary>
        /// SpectralMask
        /// </summary>
		SpectralMask = 1,

        /// <summary>
        /// PowerVsTime
        /// </summary>
		PowerVsTime = 2,

        /// <summary>
        /// ModAccConstellation
        /// </summary>
		ModAccConstellation = 3,

        /// <summary>
        /// ModAccEvmVsCarrier
        /// </summary>
		ModAccEvmVsCarrier = 4,

        /// <summary>
        /// ModAccEvmVsSymbol
        /// </summary>
		ModAccEvmVsSymbol = 5,

        /// <summary>
        /// ModAccEvmRmsVsCarrier
        /// </summary>
		ModAccEvmRmsVsCarrier = 6,

        /// <summary>
        /// ModAccClockErrorVsTime
        /// </summary>
		ModAccClockErrorVsTime = 7,

        /// <summary>
        /// ModAccSpectralFlatness
        /// </summary>
		ModAccSpectralFlatness = 8,

        /// <summary>
        /// CapturePowerVsTime
        /// </summary>
		CapturePowerVsTime = 9,

        /// <summary>
        /// SpectralMaskPassFail
        /// </summary>
		SpectralMaskPassFail = 10,

        /// <summary>
        /// SpectralMaskFailFreq
        /// </summary>
		SpectralMaskFailFreq = 11,

        /// <summary>
        /// SpectralMaskFailLevel
        /// </summary>
		SpectralMaskFailLevel = 12,

        /// <summary>
        /// PowerProfilePassFail
        /// </summary>
		PowerProfilePassFail = 13,

        /// <summary>
        /// PowerProfileAveragePower
        /// </summary>
		PowerProfileAveragePower = 14,

        /// <summary>
        /// PowerProfilePeakPower
        /// </summary>
		PowerProfilePeakPower = 15,

        /// <summary>
        /// PowerProfileRisingEdgePassFail
        /// </summary>
		PowerProfileRisingEdgePassFail = 16,

        /// <summary>
        /// PowerProfileRisingEdgeTime
        /// </summary>
		PowerProfileRisingEdgeTime = 17,

        /// <summary>
        /// PowerProfileFallingEdgePassFail
        /// </summary>
		PowerProfileFallingEdgePassFail = 18,

        /// <summary>
        /// PowerProfileFallingEdgeTime
        /// </summary>
		PowerProfileFallingEdgeTime = 19,

        /// <summary>
        /// BurstPosition
        /// </summary>
		BurstPosition = 20,

        /// <summary>
        /// BurstLength
        /// </summary>
		BurstLength = 21,

        /// <summary>
        /// ModAccSystemType
        /// </summary>
		ModAccSystemType = 22,

        /// <summary>
        /// ModAccModType
        /// </summary>
		ModAccModType = 23,

        /// <summary>
        /// ModAccDataRate
        /// </summary>
		ModAccDataRate = 24,

        /// <summary>
        /// ModAccNumPsduBits
        /// </summary>
		ModAccNumPsduBits = 25,

        /// <summary>
        /// ModAccNumPsduSymbols
        /// </summary>
		ModAccNumPsduSymbols = 26,

        /// <summary>
        /// ModAccFreqError
        /// </summary>
		ModAccFreqError = 27,

        /// <summary>
        /// ModAccCarrierLeak
        /// </summary>
		ModAccCarrierLeak = 28,

        /// <summary>
        /// ModAccSpectralFlatnessOverallPassFail
        /// </summary>
		ModAccSpectralFlatnessOverallPassFail = 29,

        /// <summary>
        /// ModAccSpectralFlatnessUpperPassFail
        /// </summary>
		ModAccSpectralFlatnessUpperPassFail = 30,

        /// <summary>
        /// ModAccSpectralFlatnessLowerPassFail
        /// </summary>
		ModAccSpectralFlatnessLowerPassFail = 31,

        /// <summary>
        /// ModAccEvmRms
        /// </summary>
		ModAccEvmRms = 32,

        /// <summary>
        /// ModAccEvmPeak
        /// </summary>
		ModAccEvmPeak = 33,

        /// <summary>
        /// ModAccEvmDataCarriers
        /// </summary>
		ModAccEvmDataCarriers = 34,

        /// <summary>
        /// ModAccEvmPilotCarriers
        /// </summary>
		ModAccEvmPilotCarriers = 35,

        /// <summary>
        /// ModAccSymbolClkError
        /// </summary>
		ModAccSymbolClkError = 36,

        /// <summary>
        /// OBW
        /// </summary>
		OBW = 37,

        /// <summary>
        /// ACP
        /// </summary>
		ACP = 38,

        /// <summary>
        /// ModAccSpectralFlatnessLowerLimit
        /// </summary>
		ModAccSpectralFlatnessLowerLimit = 39,

        /// <summary>
        /// ModAccSpectralFlatnessUpperLimit
        /// </summary>
		ModAccSpectralFlatnessUpperLimit = 40,

        /// <summary>
        /// ModAccIQGainImbalance
        /// </summary>
		ModAccIQGainImbalance = 41,

        /// <summary>
        /// ModAccIQSkew
        /// </summary>
		ModAccIQSkew = 42,

        /// <summary>
        /// Ccdf
        /// </summary>
		Ccdf = 43,

        /// <summary>
        /// ModAccHTFormat
        /// </summary>
		ModAccHTFormat = 44,

        /// <summary>
        /// ModAccMCS
        /// </summary>
		ModAccMCS = 45,

        /// <summary>
        /// ModAccShortGI
        /// </summary>
		ModAccShortGI = 46,

        /// <summary>
        /// ModAccCrossPower
        /// </summary>
		ModAccCrossPower = 47,

        /// <summary>
        /// ModAccCompositeEvmRms
        /// </summary>
		ModAccCompositeEvmRms = 48,

        /// <summary>
        /// ModAccRceRms
        /// </summary>
		ModAccRceRms = 49,

        /// <summary>
        /// ModAccCompositeRceRms
        /// </summary>
		ModAccCompositeRceRms = 50,

        /// <summary>
        /// ModAccRcePeak
        /// </summary>
		ModAccRcePeak = 51,

        /// <summary>
        /// ModAccRceDataCarriers
        /// </summary>
		ModAccRceDataCarriers = 52,

        /// <summary>
        /// ModAccRcePilotCarriers
        /// </summary>
		ModAccRcePilotCarriers = 53,

        /// <summary>
        /// ChannelEvmRms
        /// </summary>
		ChannelEvmRms = 54,

        /// <summary>
        /// ChannelEvmDataCarriers
        /// </summary>
		ChannelEvmDataCarriers = 55,

        /// <summary>
        /// ChannelEvmPilotCarriers
        /// </summary>
		ChannelEvmPilotCarriers = 56,

        /// <summary>
        /// ChannelRceRms
        /// </summary>
		ChannelRceRms = 57,

        /// <summary>
        /// ChannelRceDataCarriers
        /// </summary>
		ChannelRceDataCarriers = 58,

        /// <summary>
        /// ChannelRcePilotCarriers
        /// </summary>
		ChannelRcePilotCarriers = 59,

        /// <summary>
        /// ChannelCrossPower
        /// </summary>
		ChannelCrossPower = 60,

        /// <summary>
        /// StreamEvmRms
        /// </summary>
		StreamEvmRms = 61,

        /// <summary>
        /// StreamEvmDataCarriers
        /// </summary>
		StreamEvmDataCarriers = 62,

        /// <summary>
        /// StreamEvmPilotCarriers
        /// </summary>
		StreamEvmPilotCarriers = 63,

        /// <summary>
        /// StreamRceRms
        /// </summary>
		StreamRceRms = 64,

        /// <summary>
        /// StreamRceDataCarriers
        /// </summary>
		StreamRceDataCarriers = 65,

        /// <summary>
        /// StreamRcePilotCarriers
        /// </summary>
		StreamRcePilotCarriers = 66,

        /// <summary>
        /// StreamCompositeEvmRms
        /// </summary>
		StreamCompositeEvmRms = 67,

        /// <summary>
        /// StreamCompositeRceRms
        /// </summary>
		StreamCompositeRceRms = 68,

        /// <summary>
        /// StreamEvmVsCarrier
        /// </summary>
		StreamEvmVsCarrier = 69,

        /// <summary>
        /// StreamEvmRmsVsCarrier
        /// </summary>
		StreamEvmRmsVsCarrier = 70,

        /// <summary>
        /// StreamEvmVsSymbol
        /// </summary>
		StreamEvmVsSymbol = 71,

        /// <summary>
        /// StreamConstellation
        /// </summary>
		StreamConstellation = 72,

        /// <summary>
        /// ChannelFrequencyResponse
        /// </summary>
		ChannelFrequencyResponse = 73,

        /// <summary>
        /// MIMOChannelMatrix
        /// </summary>
		MIMOChannelMatrix = 74,

        /// <summary>
        /// MIMOMatrixConditionNumber
        /// </summary>
		MIMOMatrixConditionNumber = 75,

        /// <summary>
        /// MeanFrequencyError
        /// </summary>
		MeanFrequencyError = 76,

        /// <summary>
        /// MeanSymbolClkError
        /// </summary>
		MeanSymbolClkError = 77,

        /// <summary>
        /// PreambleFrequencyError
        /// </summary>
		PreambleFrequencyError = 78,

        /// <summary>
        /// StreamReferenceConstellation
        /// </summary>
		StreamReferenceConstellation = 79,

        /// <summary>
        /// ModAccReferenceConstellation
        /// </summary>
		ModAccReferenceConstellation = 80,

        /// <summary>
        /// ModAccLSig
        /// </summary>
		ModAccLSig = 81,

        /// <summary>
        /// ModAccHtSig1
        /// </summary>
		ModAccHtSig1 = 82,

        /// <summary>
        /// ModAccHtSig2
        /// </summary>
		ModAccHtSig2 = 83,

        /// <summary>
        /// ModAccVhtSigA1
        /// </summary>
		ModAccVhtSigA1 = 84,

        /// <summary>
        /// ModAccVhtSigA2
        /// </summary>
		ModAccVhtSigA2 = 85,

        /// <summary>
        /// ModAccVhtSigB
        /// </summary>
		ModAccVhtSigB = 86,

        /// <summary>
        /// ModAccLSigParityStatus
        /// </summary>
		ModAccLSigParityStatus = 87,

        /// <summary>
        /// ModAccHtSigCrcStatus
        /// </summary>
		ModAccHtSigCrcStatus = 88,

        /// <summary>
        /// ModAccVhtSigACrcStatus
        /// </summary>
		ModAccVhtSigACrcStatus = 89,



		/// <summary>
		/// ModAccHTMCS
		/// </summary>
		ModAccHTMCS = ModAccMCS,

		/// <summary>
		/// ModAccHTShortGI
		/// </summary>
		ModAccHTShortGI = ModAccShortGI,

		/// <summary>
		/// ModAccHTCrossPower
		/// </summary>
		ModAccHTCrossPower = ModAccCrossPower,

    }

    /// <summary>
    /// Enum for the system type of the analysed signal (OFDM, DSSS or DSSS-OFDM)
    /// </summary>
	public enum WLanSystemType: int
	{
        /// <summary>
        /// Ofdm
        /// </summary>
		Ofdm = 0,

        /// <summary>
        /// Dsss
        /// </summary>
		Dsss = 1,

        /// <summary>
        /// DsssOfdm
        /// </summary>
		DsssOfdm = 2,
	}

	/// <summary>
	/// Enum for the modulation type of the analysed signal
	/// </summary>
	public enum WLanModulationType: int
	{
        /// <summary>
        /// ModulationType_Dbpsk
        /// </summary>
		ModulationType_Dbpsk = 0,

        /// <summary>
        /// ModulationType_Dqpsk
        /// </summary>
		ModulationType_Dqpsk = 1,

        /// <summary>
        /// ModulationType_Cck
        /// </summary>
		ModulationType_Cck = 2,

        /// <summary>
        /// ModulationType_Pbcc
        /// </summary>
		ModulationType_Pbcc = 3,

        /// <summary>
        /// ModulationType_Bpsk
        /// </summary>
		ModulationType_Bpsk = 4,

        /// <summary>
        /// ModulationType_Qpsk
        /// </summary>
		ModulationType_Qpsk = 5,

        /// <summary>
        /// ModulationType_16Qam
        /// </summary>
		ModulationType_16Qam = 6,

        /// <summary>
        /// ModulationType_64Qam
        /// </summary>
		ModulationType_64Qam = 7,

        /// <summary>
        /// ModulationType_256Qam
        /// </summary>
		ModulationType_256Qam = 8
	}

    /// <summary>
    /// Enum for selecting between predefined and user defined spectral flatness limits
    /// </summary>
	public enum WLanSpectralFlatnessMode: int
	{
        /// <summary>
        /// FlatnessPredefined
        /// </summary>
		FlatnessPredefined = 0,

        /// <summary>
        /// FlatnessUserDefined
        /// </summary>
		FlatnessUserDefined = 1,
	}

    /// <summary>
    /// Enum for selecting the spectral mask type
    /// </summary>
	public enum WLanSpectralMaskType: int
	{
        /// <summary>
        /// Mask11b
        /// </summary>
		Mask11b = 1,

        /// <summary>
        /// MaskUserDefined
        /// </summary>
		MaskUserDefined = 2,

        /// <summary>
        /// Mask11n
        /// </summary>
		Mask11n = 3,

        /// <summary>
        /// Mask11ac
        /// </summary>
		Mask11ac = 4,

        /// <summary>
        /// Mask11n5GHzBand
        /// </summary>
		Mask11n5GHzBand = 5,

        /// <summary>
        /// Mask11aAllBw
        /// </summary>
		Mask11aAllBw = 6,

        /// <summary>
        /// Mask11a
        /// </summary>
		Mask11a = 0,
	}

    /// <summary>
    /// Enum for controlling different burst profile modes (peak or average power)
    /// </summary>
	public enum WLanBurstProfileMode: int
	{
        /// <summary>
        /// PeakPower
        /// </summary>
		PeakPower = 0,

        /// <summary>
        /// AveragePower
        /// </summary>
		AveragePower = 1,
	}

    /// <summary>
    /// Enum for controlling different high throughput format types for 11n signals
    /// </summary>
	public enum WLanHTFormat: int
	{
        /// <summary>
        /// Mixed
        /// </summary>
		Mixed = 0,

        /// <summary>
        /// Greenfield
        /// </summary>
		Greenfield = 1,
	}

    /// <summary>
    /// Enum for controlling different MIMO modes (Standard or Composite)
    /// </summary>
	public enum WLanMIMOMode: int
	{
        /// <summary>
        /// Standard
        /// </summary>
		Standard = 0,

        /// <summary>
        /// Composite
        /// </summary>
		Composite = 1,
	}

    /// <summary>
    /// Enum for selecting the source of the VHT data length
    /// </summary>
	public enum WLanVHTDataLengthSource: int
	{
        /// <summary>
        /// All
        /// </summary>
		All = 0,

        /// <summary>
        /// LSig
        /// </summary>
		LSig = 1,

        /// <summary>
        /// SigB
        /// </summary>
		SigB = 2,

        /// <summary>
        /// BurstEdges
        /// </summary>
		BurstEdges = 3,
	}

    /// <summary>
    /// Enum for controlling different burst detection modes
    /// </summary>
	public enum WLanBurstDetectionMode: int
	{
        /// <summary>
        /// Default
        /// </summary>
		Default = 0,

        /// <summary>
        /// AutoThreshold
        /// </summary>
		AutoThreshold = 1,
	}

	/// <summary>
	/// Native callback signatures. These delegate instances must stay referenced for as long as the
	/// native side may call them, or the garbage collector may free the thunks.
	/// </summary>
	internal delegate void afMeasure_Conflict_Handler_t(IntPtr userData, int paramMeasId, int state);
	internal delegate void afMeasure_Aborted_Handler_t(IntPtr userData);
	internal delegate void afMeasureWLan_PathLossChange_Handler_t(IntPtr userData);
	/// <summary>
	/// port and antenna are plain ints as passed by the native driver; they map to the MIMO port or
	/// antenna index.
	/// </summary>
	internal delegate void afMeasureWLan_MIMO_SwitchPort_Handler_t(IntPtr userData, int port);
	internal delegate void afMeasureWLan_MIMO_SwitchAntenna_Handler_t(IntPtr userData, int antenna);
	/// <summary>
	/// The native GetLoss callbacks return the loss that the public handlers give, as the
	/// single-input afMeasure_GetLoss_Handler_t does.
	/// </summary>
	internal delegate float afMeasureWLan_MIMO_GetLoss_Handler_t(IntPtr userData, int port, double frequency);
	/// <summary>
	/// This is the per-digitizer form of the GetLoss callback, adding a digitizer index ahead of
	/// port and frequency.
	/// </summary>
	internal delegate float afMeasureWLan_MIMO_Digitizer_GetLoss_Handler_t(IntPtr userData, int digitizerIndex, int port, double frequency);
	/// <summary>
	/// progress and files are raw counts passed by the native side while ARB files are being
	/// handled.
	/// </summary>
	internal delegate void afMeasure_ARBFile_Handler_t(IntPtr userData, int progress, int files);

    /// <summary>
    /// Delegate for function to determine path loss to a specific MIMO antenna
    /// </summary>
	public delegate float WLanMIMOSwitchAntennaHandler(object sender, WLanMIMOSwitchAntennaEventArgs args);

    /// <summary>
    /// Delegate for function to determine path loss to a specific MIMO port
    /// </summary>
	public delegate float WLanMIMOSwitchPortHandler(object sender, WLanMIMOSwitchPortEventArgs args);

    /// <summary>
    /// Delegate method used to return the path loss to MIMO ports
    /// </summary>
	public delegate float WLanMIMOGetLossHandler(object sender, WLanMIMOGetLossEventArgs args);

    /// <summary>
    /// Delegate method used to return the path loss to MIMO ports, on a per
    /// digitiser basis
    /// </summary>
	public delegate float WLanMIMODigitizerGetLossHandler(object sender, WLanMIMODigitizerGetLossEventArgs args);

    /// <summary>
    /// Delegate for path loss change event handling routines
    /// </summary>
	public delegate void WLanPathLossChangeHandler(object sender, WLanPathLossChangeEventArgs args);
}
