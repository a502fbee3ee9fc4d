/*
 * Defines the integer codes that select LTE TDD analysis options and identify parameters,
 * measurements and errors. Nearly every member has an explicit value, so a name stands for its
 * number, not its position. The few unnumbered members, in LteTddChannelType and
 * LteTddTimeMaskType, take consecutive values by C# rules. LteTddError values travel in
 * LteTddErrorException, and LteTddParamId and LteTddMeasID travel in the conflict event arguments.
 */
namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// -1 marks an unset modulation, and the real types run 0 to 2, so
    /// default(LteTddModulationType) is ModulationType_Qpsk, not ModulationType_NotDefined.
    /// </summary>
    public enum LteTddModulationType
    {
        ModulationType_NotDefined = -1,
        ModulationType_Qpsk       =  0,
        ModulationType_16Qam      =  1,
        ModulationType_64Qam      =  2,
    }

    /// <summary>
    /// Three modes numbered 0 to 2, so an unassigned field of this type reads as
    /// UplinkFlatnessNormal.
    /// </summary>
    public enum LteTddUplinkSpectrumFlatnessMode
    {
        UplinkFlatnessNormal   = 0,
        UplinkFlatnessExtreme  = 1,
        UplinkFlatnessUser     = 2,
    }

    /// <summary>
    /// Six formats numbered 0 to 5 with no gaps; the zero default is Format1.
    /// </summary>
    public enum LteTddPucchFormat
    {
        Format1    = 0,
        Format1a   = 1,
        Format1b   = 2,
        Format2    = 3,
        Format2a   = 4,
        Format2b   = 5,
    }
    
    /// <summary>
    /// Four ranges numbered 0 to 3; the digits in the names are part of the names, not the stored
    /// values, so FlatnessRange21 is stored as 3.
    /// </summary>
    public enum LteTddUplinkSpectrumFlatnessRange
    {
        FlatnessRange1 = 0,
        FlatnessRange2 = 1,
        FlatnessRange12 = 2,
        FlatnessRange21 = 3,
    }

    /// <summary>
    /// None is 0, so a default-initialised mode keeps no IQ data setting beyond None.
    /// </summary>
    public enum LteTddIQDataMode
    {
        None           = 0,
        OnZeroSpanError = 1,
        Always         = 2,
    }

    /// <summary>
    /// Uplink is 0 and is the default; AutoDetect is 2.
    /// </summary>
    public enum LteTddSignalComposition
    {
        Uplink           = 0,
        UplinkAndDownlink = 1,
        AutoDetect       = 2,
    }

    /// <summary>
    /// All is -1, outside the 0 to 86 range of the 87 specific IDs, so it cannot collide with any
    /// of them. The specific IDs run without gaps, and adding a new one at 87 leaves every existing
    /// number unchanged.
    /// </summary>
    public enum LteTddMeasID
    {
        All                                           = -1,
        CapturePowerVsTime                            = 0,
        PowerVsFreq                                   = 1,
        AveragePower                                  = 2,
        Aclr                                          = 3,
        OccupiedBandwidth                             = 4,
        /// <summary>
        /// The spectrum mask IDs span 5 to 9, while the flatness IDs sit at 21 to 26 and 84 to 86,
        /// so numeric order does not keep related measurements together.
        /// </summary>
        SpectrumForMask                               = 5,
        SpectrumMaskVsFreq                            = 6,
        SpectrumMaskPassFail                          = 7,
        SpectrumMaskFailFreq                          = 8,
        SpectrumMaskFailLevel                         = 9,
        /// <summary>
        /// The EVM IDs are scattered (10 to 12, 31 to 38), unlike the magnitude and phase error
        /// groups further down, so no fixed offset maps EVM IDs onto them.
        /// </summary>
        EvmRms                                        = 10,
        EvmRmsSrs                                     = 11,
        Evm_NonAllocatedCarriers                      = 12,
        FreqError                                     = 13,
        IQOriginOffset                                = 14,
        IQGainImbalance                               = 15,
        IQSkew                                        = 16,
        Constellation                                 = 17,
        ConstellationExcNonAllocCarriers              = 18,
        Ccdf                                          = 19,
        SymbolClockError                              = 20,
        SpectrumFlatness                              = 21,
        SpectrumFlatnessUpperLimit                    = 22,
        SpectrumFlatnessLowerLimit                    = 23,
        SpectrumFlatnessPassFail                      = 24,
        SpectrumFlatnessLowerPassFail                 = 25,
        SpectrumFlatnessUpperPassFail                 = 26,
        PowerVsResourceBlock                          = 27,
        PowerRmsVsResourceBlock                       = 28,
        PowerVsSlot                                   = 29,
        PowerRmsVsSlot                                = 30,
        EvmVsCarrier                                  = 31,
        EvmVsCarrierExcNonAllocCarriers               = 32,
        EvmRmsVsCarrier                               = 33,
        EvmRmsVsCarrierExcNonAllocCarriers            = 34,
        EvmVsSymbol                                   = 35,
        EvmRmsPusch                                   = 36,
        EvmRmsPucch                                   = 37,
        EvmRmsDmrs                                    = 38,
        PrachPreambleID                               = 39,
        PrachPreambleFormat                           = 40,
        PrachOnPower                                  = 41,
        PrachLeadingOffPower                          = 42,
        PrachTrailingOffPower                         = 43,
        PrachTrailingGapOffPower                      = 44,
        PrachPowerVsTime                              = 45,
        InBandEmissions                               = 46,
        InBandEmissionsLimits                         = 47,
        InBandEmissionsOverallPassFail                = 48,
        InBandEmissionsPassFail                       = 49,
        InBandEmissionsFailRB                         = 50,
        InBandEmissionsFailLevel                      = 51,
        /// <summary>
        /// Magnitude-error IDs 52 to 62 and phase-error IDs 63 to 73 list the same eleven variants
        /// in the same order, so each phase ID is its magnitude ID plus 11; for example,
        /// MagnitudeErrorRmsPusch 59 + 11 = PhaseErrorRmsPusch 70.
        /// </summary>
        MagnitudeErrorVsSymbol                        = 52,
        MagnitudeErrorVsCarrier                       = 53,
        MagnitudeErrorVsCarrierExcNonAllocCarriers    = 54,
        MagnitudeErrorRmsVsCarrier                    = 55,
        MagnitudeErrorRmsVsCarrierExcNonAllocCarriers = 56,
        MagnitudeErrorRms                             = 57,
        MagnitudeErrorRmsDmrs                         = 58,
        MagnitudeErrorRmsPusch                        = 59,
        MagnitudeErrorRmsPucch                        = 60,
        MagnitudeErrorRmsSrs                          = 61,
        MagnitudeError_NonAllocatedCarriers           = 62,
        PhaseErrorVsSymbol                            = 63,
        PhaseErrorVsCarrier                           = 64,
        PhaseErrorVsCarrierExcNonAllocCarriers        = 65,
        PhaseErrorRmsVsCarrier                        = 66,
        PhaseErrorRmsVsCarrierExcNonAllocCarriers     = 67,
        PhaseErrorRms                                 = 68,
        PhaseErrorRmsDmrs                             = 69,
        PhaseErrorRmsPusch                            = 70,
        PhaseErrorRmsPucch                            = 71,
        PhaseErrorRmsSrs                              = 72,
        PhaseError_NonAllocatedCarriers               = 73,
        SubcarrierAllocation                          = 74,
        PrachStartPosition                            = 75,
        PrachRBOffset                                 = 76,
        ChannelRBCount                                = 77,
        ChannelPower                                  = 78,
        /// <summary>
        /// The time mask IDs 79 to 83 form their own group apart from the PRACH power IDs 41 to 45.
        /// </summary>
        TimeMaskOnPower                               = 79,
        TimeMaskOnPower2                              = 80,
        TimeMaskLeadingOffPower                       = 81,
        TimeMaskTrailingOffPower                      = 82,
        TimeMaskPowerVsTime                           = 83,
        /// <summary>
        /// These three range-based flatness IDs come last rather than beside 21 to 26, so any code
        /// that treats the flatness IDs as one contiguous range misses them.
        /// </summary>
        SpectrumFlatnessRangePassFail                 = 84,
        SpectrumFlatnessRangeRipple                   = 85,
        SpectrumFlatnessRangeValid                    = 86,
    }

    /// <summary>
    /// Parameter identifiers with explicit values from 0 to 68. The stored number identifies the
    /// parameter, so code that compares or converts these values works on the numbers, not on
    /// declaration order.
    /// </summary>
    public enum LteTddParamId
    {
        MeasurementRunMode                    = 0,
        InputOffset                           = 1,
        DUTOutputChannel                      = 2,
        CentreFrequency                       = 3,
        MinCaptureTime                        = 4,
        AttenuatorMode                        = 5,
        RFPreAmpEnabled                       = 6,
        RFAttenuation                         = 7,
        TriggerDelay                          = 8,
        TriggerExternalSource                 = 9,
        TriggerLevel                          = 10,
        TriggerSource                         = 11,
        TriggerPolarity                       = 12,
        RefLevel                              = 14,
        HeadroomLevel                         = 13,
        DUTOutputLevel                        = 14,
        OperatingBand                         = 15,
        UplinkDownlinkConfiguration           = 16,
        SpecialSubframeConfiguration          = 17,
        AnalysisMode                          = 18,
        Bandwidth                             = 19,
        CellID                                = 20,
        CyclicPrefix                          = 21,
        EvmWindowPosition                     = 22,
        SyncSlot                              = 23,
        NumberOfSlots                         = 24,
        ResourceBlockAutoDetect               = 25,
        SpectrumFreqAxisUnits                 = 26,
        TrackingAmplitude                     = 27,
        TrackingPhase                         = 28,
        TrackingTiming                        = 29,
        SpectrumMaskType                      = 30,
        UplinkHalfSubcarrierShift             = 31,
        PuschDmrsDeltaSS                      = 32,
        PuschDmrs1                            = 33,
        PuschDmrs2                            = 34,
        PuschResBlockOffset                   = 35,
        PuschNumberOfResBlock                 = 36,
        UplinkSpectrumFlatnessMode            = 37,
        UplinkSpectrumFlatnessFreqBandLow     = 38,
        UplinkSpectrumFlatnessFreqBandHigh    = 39,
        MaxNumberOfResourceBlocks             = 40,
        NumberOfSymbolsPerSlot                = 41,
        /// <summary>
        /// Several IDs here share names with option enums in this file, such as IQDataMode,
        /// SignalComposition, PucchFormat, TimeMaskType, AnalysisMode and Bandwidth.
        /// </summary>
        IQDataMode                            = 42,
        BurstRisingEdgeThreshold              = 43,
        BurstFallingEdgeThreshold             = 44,
        SignalComposition                     = 45,
        DownlinkCyclicPrefix                  = 46,
        PuschPresent                          = 47,
        PucchPresent                          = 48,
        SrsPresent                            = 49,
        PucchFormat                           = 50,
        PucchDeltaShift                       = 51,
        PucchCyclicShift                      = 52,
        PucchResourceIndex1                   = 53,
        PucchResourceIndex2                   = 54,
        PucchNumReservedResourceBlocks        = 55,
        SrsCyclicShift                        = 56,
        SrsTransmissionComb                   = 57,
        EvmExcludeExclusionPeriod             = 58,
        PrachPresent                          = 59,
        PrachHighSpeedFlag                    = 60,
        PrachNcsConfiguration                 = 61,
        PrachLogicalRootSequenceNumber        = 62,
        NumberOfSlotsIncludeAll               = 63,
        EvmConformanceMode                    = 64,
        TimeMaskType                          = 65,
        TimeMaskSlotOffset                    = 66,
        InputOptimization                     = 67,
        ExtendedFrequencyLock                 = 68,
    }

    /// <summary>
    /// All 81 codes are negative and run consecutively from -0x4001 to -0x4051.
    /// LteTddErrorException carries one of them and gets its message text from LteTdd.GetErrorMsg.
    /// </summary>
    public enum LteTddError
    {
        CentreFrequencyOutOfRange                             = -0x4001,
        MinCaptureTimeOutOfRange                              = -0x4002,
        InvalidTriggerSource                                  = -0x4003,
        TriggerDelayOutOfRange                                = -0x4004,
        TriggerLevelOutOfRange                                = -0x4005,
        DUTOutputLevelOutOfRange                              = -0x4006,
        RFAttenuationOutOfRange                               = -0x4007,
        InvalidUplinkDownlinkConfiguration                    = -0x4008,
        InvalidSpecialSubframeConfiguration                   = -0x4009,
        InvalidAnalysisMode                                   = -0x400A,
        InvalidBandwidth                                      = -0x400B,
        InvalidCellID                                         = -0x400C,
        InvalidCyclicPrefix                                   = -0x400D,
        InvalidEvmWindowPosition                              = -0x400E,
        InvalidSyncSlot                                       = -0x400F,
        InvalidNumSlotsToAnalyse                              = -0x4010,
        InvalidAnalysisLibraryVersion                         = -0x4011,
        InvalidEARFCN                                         = -0x4012,
        AclrChannelBandwidthOutOfRange                        = -0x4013,
        InvalidAclrConfiguration                              = -0x4014,
        AclrNumChannelsOutOfRange                             = -0x4015,
        ACPUserNumChannelsMustBeOdd                           = -0x4016,
        ACPChannelAlphaOutOfRange                             = -0x4017,
        InvalidMaxNumberOfResBlocks                           = -0x4018,
        InvalidResourceBlockOffset                            = -0x4019,
        InvalidNumberOfResBlocks                              = -0x401A,
        InvalidPuschModulationTypeSet                         = -0x401B,
        InvalidPuschDmrsDmrs2Set                              = -0x401C,
        InvalidPuschAdd                                       = -0x401D,
        InvalidPuschAddWithParams                             = -0x401E,
        SlotOutOfRange                                        = -0x401F,
        InsufficientIQ                                        = -0x4020,
        FailToSync                                            = -0x4021,
        ResourceBlockInconsistent                             = -0x4022,
        InvalidSpectrumFlatnessDefinition                     = -0x4023,
        InvalidOperatingBand                                  = -0x4024,
        InvalidSpectrumFlatnessOperatingBand                  = -0x4025,
        InvalidIQDataMode                                     = -0x4026,
        InvalidPuschDmrsDeltaSSSet                            = -0x4027,
        InvalidPuschDmrsDmrs1Set                              = -0x4028,
        InvalidSignalComposition                              = -0x4029,
        InvalidPucchFormat                                    = -0x402A,
        InvalidPucchCyclicShift                               = -0x402B,
        InvalidPucchDeltaShift                                = -0x402C,
        InvalidPucchResourceIndex1                            = -0x402D,
        InvalidPucchResourceIndex2                            = -0x402E,
        InvalidPucchNumReservedResourceBlocks                 = -0x402F,
        SlotAlreadyAllocatedAsPusch                           = -0x4030,
        SlotAlreadyAllocatedAsPucch                           = -0x4031,
        InvalidSrsCyclicShift                                 = -0x4032,
        InvalidSrsTransmissionComb                            = -0x4033,
        InvalidBurstRisingEdgeThreshold                       = -0x4034,
        InvalidBurstFallingEdgeThreshold                      = -0x4035,
        PucchCylicShiftDeltaShiftConflict                     = -0x4036,
        PucchResourceIndex2Conflict                           = -0x4037,
        InvalidDownlinkCyclicPrefix                           = -0x4038,
        SpanTooLargeForBurstTrigger                           = -0x4039,
        SpanTooLargeForImmediateTrigger                       = -0x403A,
        InvalidTriggerSourceForSlotSyncMeasurements           = -0x403B,
        InvalidChannelConfiguration                           = -0x403C,
        NoChannelsDefined                                     = -0x403D,
        FailToEstSymClkError                                  = -0x403E,
        EvmCarrierOutOfRange                                  = -0x403F,
        InvalidPrachNcsConfiguration                          = -0x4040,
        InvalidPrachLogicalRootSequenceNumber                 = -0x4041,
        InvalidInBandEmissionsRBAllocation                    = -0x4042,
        InBandEmissionsLimitsNotApplicable                    = -0x4043,
        InvalidConformanceTestSignal                          = -0x4044,
        InvalidChannelType                                    = -0x4045,
        InvalidTimeMaskType                                   = -0x4046,
        InvalidSubframeForTimeMask                            = -0x4047,
        InsufficientLeadingSamples                            = -0x4048,
        InsufficientTrailingSamples                           = -0x4049,
        InvalidSlotOffsetForTimeMask                          = -0x404A,
        SubframeNotInMeasurementInterval                      = -0x404B,
        DualSrsNotDetected                                    = -0x404C,
        InvalidSpectrumMaskDefinition                         = -0x404D,
        SpectrumMaskTypeConflict                              = -0x404E,
        InvalidSpectrumFlatnessMode = -0x404F,
		InvalidSpectrumFlatnessRange = -0x4050,
        /// <summary>
        /// UnsupportedFunction is the last code; a new code would take -0x4052 to keep the run
        /// unbroken.
        /// </summary>
        UnsupportedFunction = -0x4051,

    }

    /// <summary>
    /// RandomSlot is 0 and is therefore the default mode.
    /// </summary>
    public enum LteTddAnalysisMode
    {
        RandomSlot   = 0,
        SpecificSlot = 1,
    }

    /// <summary>
    /// The values are indices, not megahertz: Bandwidth_10MHz is stored as 3 and Bandwidth_20MHz as
    /// 5.
    /// </summary>
    public enum LteTddBandwidth
    {
        Bandwidth_1_4MHz = 0,
        Bandwidth_3MHz   = 1,
        Bandwidth_5MHz   = 2,
        Bandwidth_10MHz  = 3,
        Bandwidth_15MHz  = 4,
        Bandwidth_20MHz  = 5,
    }

    /// <summary>
    /// Only Pusch has an explicit value, and Dmrs, Pucch and Srs take 1, 2 and 3 by position, so
    /// inserting a member before Srs would renumber every member after it.
    /// </summary>
    public enum LteTddChannelType
    {
        Pusch = 0,
        Dmrs,
        Pucch,
        Srs,
    }

    /// <summary>
    /// Numbering starts at 1, so default(LteTddCyclicPrefixType) is 0, which matches no named
    /// member.
    /// </summary>
    public enum LteTddCyclicPrefixType
    {
        Normal   = 1,
        Extended = 2,
    }

    /// <summary>
    /// The only member is 1, so a default value of this type is 0 and matches no named unit.
    /// </summary>
    public enum LteTddSpectrumMaskLevelUnit
    {
        dBm = 1,
    }

    /// <summary>
    /// UplinkMaskGeneral is 0 and is the default; MaskUser is 4.
    /// </summary>
    public enum LteTddSpectrumMaskType
    {
        UplinkMaskGeneral = 0,
        UplinkMaskNs03    = 1,
        UplinkMaskNs04    = 2,
        UplinkMaskNs06    = 3,
        MaskUser          = 4,
    }

    /// <summary>
    /// Burst is 0, so an unassigned trigger source reads as Burst.
    /// </summary>
    public enum LteTddTriggerSource
    {
        Burst       = 0,
        Immediate   = 1,
        External    = 2,
    }
    

    /// <summary>
    /// Three positions numbered 0 to 2, with Low as the zero default.
    /// </summary>
    public enum LteTddEvmWindowPosition
    {
        Low    = 0,
        Middle = 1,
        High   = 2,
    }

    /// <summary>
    /// This numbering differs from LteTddChannelType: Pusch is 2 here but 0 there, so values cannot
    /// be cast from one enum to the other.
    /// </summary>
    public enum LteTddSubcarrierContentType
    {
        Dtx        = 0,
        Pucch      = 1,
        Pusch      = 2,
        Srs        = 3,
        PuschDmrs  = 4,
        PucchDmrs  = 5,
    }

    /// <summary>
    /// Only GeneralPusch is numbered, so GeneralPucch is 1 and Srs is 2, which differs from Srs
    /// being 3 in LteTddChannelType.
    /// </summary>
    public enum LteTddTimeMaskType
    {
        GeneralPusch = 0,
        GeneralPucch,
        Srs,

    }
}
