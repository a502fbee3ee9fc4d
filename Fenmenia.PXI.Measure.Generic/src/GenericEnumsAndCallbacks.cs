/*
 * Enumerations for measurement ids, parameter ids, error codes, warnings and setting choices, plus
 * internal delegate types for native callbacks. A member without a value counts up from the
 * previous one, starting at 0 for the first. So a member's number depends on its position:
 * inserting, removing or reordering members shifts every later value, while adding at the end
 * keeps the earlier ones. GenericAudioChannel values reach native getters directly, and
 * GenericError and GenericMeasId feed the exception and event args classes.
 */
using System;

using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Its only member has an explicit value; GenericWarningEventArgs carries a plain Enum, so a
    /// member of this type can be delivered there.
    /// </summary>
    public enum GenericWarning
    {
        MeasurementNotSynchronised = 0x4000
    }

    /// <summary>
    /// All is -1, so the implicit count gives CapturePowerVsTime 0, BurstPowerVsTime 1, PowerVsFreq
    /// 2, and so on down to AveragePower at 14. The Audio* and FM* ids are used by the result
    /// attributes in the audio and FM result classes.
    /// </summary>
    public enum GenericMeasId
    {
	 	All             = -1,
        CapturePowerVsTime,
        BurstPowerVsTime,
        PowerVsFreq,
        SpectrumMaskPowerVsFreq,
        SpectrumMaskRefVsFreq,
        IdealConstellation,
        MeasuredConstellation,
        EvmVsSymbol,
        PhaseErrorVsSymbol,
        MagnitudeErrorVsSymbol,
        Ccdf,
        BurstPosition,
        BurstLength,
        CWFreqOffset,
        AveragePower,
        /// <summary>
        /// Power is an alias with the same value, 14, and does not advance the count, so EvmRms is
        /// 15 rather than 16. Because two names share 14, converting that value to a string may
        /// give either name.
        /// </summary>
        Power = AveragePower,
        EvmRms,
        EvmPeak,
        EvmPeakPosition,
        PhaseErrorRms,
        PhaseErrorPeak,
        PhaseErrorPeakPosition,
        MagnitudeErrorRms,
        MagnitudeErrorPeak,
        MagnitudeErrorPeakPosition,
        FreqError,
        IQOriginOffset,
        IQGainImbalance,
        IQSkew,
        SpectrumMaskPassFail,
        SpectrumMaskFailFreq,
        SpectrumMaskFailLevel,
        SpectrumMaskRefLevel,
        OBW,
        OBWLowerFreq,
        OBWUpperFreq,
        ACP,
        AudioFrequency,
        AudioLevelRms,
        AudioSnr,
        AudioSinad,
        AudioThd,
        AudioThdPlusNoise,
        AudioStereoIsolation,
        FMFrequencyDeviation,
        FMFrequencyDeviationM,
        FMFrequencyDeviationS,
        FMFrequencyDeviationP,
        PeakPower,
        DemodulatedBits,
        DemodulatedSymbols,
        SyncPatternDetected,
        FskErrorRms,
        FskErrorPeak,
        FskErrorPeakPosition,
        FskFrequencyDeviation,
        FskRefVsSymbol,
        FskMeasVsSymbol,
        FskErrorVsSymbol
    }

    /// <summary>
    /// Counted from 0 with no explicit values: AttenuatorMode is 0, CentreFrequency 1, InputOffset
    /// 2 and so on. GenericParameterConflictEventArgs reports one of these.
    /// </summary>
    public enum GenericParamId
    {
        AttenuatorMode,
        CentreFrequency,
        InputOffset,
        MeasurementRunMode,
        MinCaptureTime,
        RefLevel,
        HeadroomLevel,
        RFAttenuation,
        RFPreAmpEnabled,
        TriggerDelay,
        TriggerExternalSource,
        TriggerLevel,
        TriggerPolarity,
        TriggerSource,
        ModulationType,
        AnalysisMode,
        SymbolRate,
        MeasurementFilterAlpha,
        MeasurementFilterType,
        ReferenceFilterAlpha,
        ReferenceFilterType,
        NumSymbolsToAnalyse,
        ChannelFilterAlpha,
        ChannelFilterType,
        IQOriginOffsetRemoval,
        BurstPreTriggerTime,
        BurstMinimumOnTime,
        BurstMinimumOffTime,
        BurstIntegrationTime,
        BurstIntegrationSkipTime,
        BurstComparatorDelay,
        BurstRisingEdgeThreshold,
        BurstFallingEdgeThreshold,
        SpectrumMinimumSpan,
        SpectrumRBW,
        SpectrumWindowType,
        SpectrumFFTOverlap,
        SpectrumFreqAxisUnits,
        SpectrumGateEnabled,
        SpectrumGateStart,
        SpectrumGateLength,
        SpectrumMaskRefLevelMode,
        SpectrumMaskRefLevelUserDefined,
        ACPFilterAlpha,
        ACPFilterType,
        OBWMeasWidth,
        OBWPercentage,
        AudioMode,
        AudioWeighting,
        AudioDeemphasis,
        AudioLevelUnit,
        AudioNumHarmonics,
        IQDataMode,
        AudioLowerFrequencyLimit,
        AudioUpperFrequencyLimit,
        SymbolOffset,
        SyncPatternType,
        UseSyncPattern,
        SyncPatternSymbolOffset,
        TransmitFilterType,
        TransmitFilterAlpha,
        TransmitFilterBt,
        ChannelFilterBt,
	 	InputOptimization
    }

    /// <summary>
    /// The codes are negative and run without gaps from -0x4000 down to -0x4049 in declaration
    /// order. GenericErrorException takes one of them and builds its message through
    /// Generic.GetErrorMsg.
    /// </summary>
    public enum GenericError
    {
        InvalidModulationType = -0x4000,
        InvalidAnalysisMode = -0x4001,
        InvalidSymbolRate = -0x4002,
        MeasurementFilterAlphaOutOfRange = -0x4003,
        InvalidMeasurementFilterType = -0x4004,
        ReferenceFilterAlphaOutOfRange = -0x4005,
        InvalidReferenceFilterType = -0x4006,
        InvalidNumSymbolsToAnalyse = -0x4007,
        ChannelFilterAlphaOutOfRange = -0x4008,
        InvalidChannelFilterType = -0x4009,
        BurstPreTriggerTimeOutOfRange = -0x400a,
        BurstMinimumOnTimeOutOfRange = -0x400b,
        BurstMinimumOffTimeOutOfRange = -0x400c,
        BurstIntegrationTimeOutOfRange = -0x400d,
        BurstIntegrationSkipTimeOutOfRange = -0x400e,
        BurstComparatorDelayOutOfRange = -0x400f,
        BurstRisingEdgeThresholdOutOfRange = -0x4010,
        BurstFallingEdgeThresholdOutOfRange = -0x4011,
        SpectrumSpanOutOfRange = -0x4012,
        SpectrumRBWOutOfRange = -0x4013,
        InvalidWindowType = -0x4014,
        SpectrumFFTOverlapOutOfRqange = -0x4015,
        SpectrumGateStartOutOfRange = -0x4016,
        SpectrumGateLengthOutOfRange = -0x4017,
        InvalidSpectrumMaskRefLevelMode = -0x4018,
        SpectrumMaskRefLevelOutOfRange = -0x4019,
        ACPFilterAlphaOutOfRange = -0x401a,
        InvalidACPFilterType = -0x401b,
        OBWMeasWidthOutOfRange = -0x401c,
        OBWPercentageOutOfRange = -0x401d,
        InvalidAudioMode = -0x401e,
        InvalidAudioWeighting = -0x401f,
        InvalidAudioDeemphasis = -0x4020,
        InvalidAudioLevelUnit = -0x4021,
        InvalidAudioNumHarmonics = -0x4022,
        InvalidIQDataMode = -0x4023,
        BurstLocationNotDetected = -0x4024,
        InvalidBurstLength = -0x4025,
        InvalidAnalysisLibraryVersion = -0x4026,
        CentreFrequencyOutOfRange = -0x4027,
        InvalidInputOffsetSet = -0x4028,
        RefLevelOutOfRange = -0x4029,
        RFAttenuationOutOfRange = -0x402a,
        InvalidTriggerSource = -0x402b,
        TriggerLevelOutOfRange = -0x402c,
        TriggerDelayOutOfRange = -0x402d,
        TriggerSourceConflict = -0x402e,
        InvalidTriggerTypeForModulation = -0x402f,
        MinCaptureTimeOutOfRange = -0x4030,
        InvalidSpectrumMaskDefinition = -0x4031,
        SpanTooLargeForBurstTrigger = -0x4032,
        InvalidACPDefinition = -0x4033,
        ACPNumUserDefinedPointsOutOfRange = -0x4034,
        InvalidStandardType = -0x4035,
        InvalidSpectrumAnalysisLibraryVersion = -0x4036,
        SpanTooLargeForImmediateTrigger = -0x4037,
        SamplingFrequencyOutOfRange = -0x4038,
        ZeroInputSamples = -0x4039,
        FMChannelPowerNotSupported = -0x403a,
        InvalidLowerFrequencyLimit = -0x403b,
        InvalidUpperFrequencyLimit = -0x403c,
        InvalidAudioFrequencyLimits = -0x403d,
        InvalidRBWSpanConfiguration = -0x403e,
        GateTimeTooShort = -0x403f,
        InvalidSymbolOffset = -0x4040,
        InvalidSyncPatternType = -0x4041,
        InvalidSyncPatternSymbolOffset = -0x4042,
        InvalidUserSyncPatternLength = -0x4043,
        InvalidSyncPatternLengthForModulation = -0x4044,
        InvalidConstellationSymbolMapping = -0x4045,
        InvalidTransmitFilterType = -0x4046,
        TransmitFilterAlphaOutOfRange = -0x4047,
        TransmitFilterBtOutOfRange = -0x4048,
        ChannelFilterBtOutOfRange = -0x4049,
    }

    public enum GenericAnalysisMode
    {
        AllIQ,
        BurstIQ
    }

    public enum GenericTriggerSource
    {
        Burst,
        Immediate,
        External
    }

    public enum GenericAudioMode
    {
        Mono,
        Stereo
    }

    public enum GenericAudioWeighting
    {
        None,
        A,
        C
    }

    public enum GenericAudioDeemphasisFilter
    {
        AudioDeemphasisFilter_None,
        AudioDeemphasisFilter_50us,
        AudioDeemphasisFilter_75us
    }

    public enum GenericAudioLevelUnit
    {
        dB,
        Volt
    }

    /// <summary>
    /// Used as the index of every audio result collection and passed to native getters as is, so
    /// changing these values changes which channel the native getters receive.
    /// </summary>
    public enum GenericAudioChannel
    {
        Left,
        Right
    }

    public enum GenericWindowType
    {
        GaussianNoise,
        Gaussian3dB,
        BlackmanHarris
    }

    /// <summary>
    /// None is 0 here, so a default-initialised field of this type is None; the same holds for
    /// GenericIQDataMode and GenericAudioWeighting.
    /// </summary>
    public enum GenericFilterType
    {
        None,
        Rc,
        Rrc,
        HalfSine,
        Rect,
        GaussianRect,
        EdgeMeas,
        EdgeTx
    }

    public enum GenericIQDataMode
    {
        None,
        OnZeroSpanError,
        Always
    }

    public enum GenericSpectrumMaskRefLevelMode
    {
        ChannelPower,
        PeakPower,
        UserDefined
    }

    /// <summary>
    /// Starts at 1, so dBm is 1 and dBr is 2, and the default value 0 of this type matches no named
    /// member.
    /// </summary>
    public enum GenericSpectrumMaskLevelUnit
    {
        dBm = 1,
        dBr
    }

    /// <summary>
    /// Fm is 0 and therefore the default; the rest count on up to Msk.
    /// </summary>
    public enum GenericModType
    {
        Fm,           
        Bpsk,
        OQpsk,
        Qpsk,
        DQpsk,
        PiBy4DQpsk,
        _8psk,
        D8psk,
        PiBy8D8psk,
        _8pskEdge,
        _16Qam,
        _64Qam,
        DBpsk,
        PiBy2DBpsk,
        _32Qam,
        _128Qam,
        _256Qam,
        _512Qam,
        _2Fsk,
        _4Fsk,
        Msk,
    }

    public enum GenericStandardType
    {
        LrWPan780OQpsk,
        LrWPan868Bpsk,
        LrWPan868OQpsk,
        LrWPan915Bpsk,
        LrWPan915OQpsk,
        LrWPan950Bpsk,
        LrWPan2450OQpsk,
        Umts,
        Tetra,
        Apco25,
        VdlMode2,
        VdlMode3,
        VdlMode4,
        Edge,
        Gsm,
        Bluetooth
    }

    /// <summary>
    /// User is 0 and therefore the default, ahead of the predefined patterns.
    /// </summary>
    public enum GenericSyncPatternType
    {
        User,
        TetraTsc0,
        TetraTsc1,
        EdgeTsc0,
        EdgeTsc1,
        EdgeTsc2,
        EdgeTsc3,
        EdgeTsc4,
        EdgeTsc5,
        EdgeTsc6,
        EdgeTsc7
    }










    /* 
     * The following delegates are used to establish a C#-to-C++ interface for 
     * Generic's predefined callback functions.
     */

    
    internal delegate float afMeasure_GetLoss_Handler_t(IntPtr userData, double frequency);
    /// <summary>
    /// The id and the state arrive as plain ints here, unlike the typed ids and Boolean state in
    /// the conflict event args. As with any delegate handed to native code, an instance must stay
    /// referenced from managed code for as long as the native side may call it.
    /// </summary>
    internal delegate void afMeasure_Conflict_Handler_t(IntPtr userData, int paramMeasId, int state);
	/// <summary>
	/// These three callbacks carry only the user data pointer.
	/// </summary>
	internal delegate void afMeasure_Aborted_Handler_t(IntPtr userData);
	internal delegate void afMeasure_ResultsAvailable_Handler_t(IntPtr userData);
    internal delegate void afMeasure_IQDataAvailable_Handler_t(IntPtr userData);
    /// <summary>
    /// Passes two ints, progress and files, alongside the user data.
    /// </summary>
    internal delegate void afMeasure_ARBFile_Handler_t(IntPtr userData, int progress, int files);
}
