/*
 * Defines the public enums and delegate types for the Bluetooth measurement API: warnings, trigger
 * sources, parameter and measurement identifiers, packet and impairment types, error codes, bit
 * patterns and IQ data modes. Members without explicit values number up from the first member's
 * value in declaration order. Some members are aliases that share a value with another member, and
 * several enums give explicit codes that are not contiguous. Changing a member's position or value
 * changes the integer it carries.
 */
using System;
using System.Collections.Generic;

using Fenmenia.PXI.Measure;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    #region Bluetooth Warnings Enum
    public enum BluetoothWarning
    {
        /// <summary>
        /// The only warning value, and it is positive, while every BluetoothError value is
        /// negative.
        /// </summary>
        MeasurementNotSynchronised = 0x4000,
    }
    #endregion

    #region Enumerated Parameter State List
    /// <summary>
    /// Implicit values: Burst = 0, Immediate = 1, External = 2.
    /// </summary>
    public enum BluetoothTriggerSource
    {
        Burst,
        Immediate,
        External
    }
    #endregion

    #region Parameter/Measurement Ident Enums
    /// <summary>
    /// Values follow declaration order from 0, so MeasurementRunMode = 0, DUTOutputChannel = 2,
    /// DUTOutputFrequency = 3 and InputOptimization = 44. A new member placed in the middle would
    /// shift every value after it.
    /// </summary>
    public enum BluetoothParamId
    {
        MeasurementRunMode,
        InputOffset,
        DUTOutputChannel,
        DUTOutputFrequency,
        MinCaptureTime,
        PacketType,
        PayloadLength,
        TimeScaling,
        DUTOutputLevel,
        AttenuatorMode,
        RFPreAmpEnabled,
        RFAttenuation,
        TriggerDelay,
        TriggerExternalSource,
        TriggerLevel,
        TriggerSource,
        TriggerPolarity,
        SpectrumFreqAxisUnits,
        BurstPreTriggerTime,
        BurstMinimumOnTime,
        BurstMinimumOffTime,
        BurstIntegrationTime,
        BurstIntegrationSkipTime,
        BurstComparatorDelay,
        BurstRisingEdgeThreshold,
        BurstFallingEdgeThreshold,
        PskMaximumBlockCount,
        FrequencyBandCentre,
        FrequencyBandBandwidth,
        GatedBurstStartPercent,
        GatedBurstEndPercent,
        HeadroomLevel,
        OutputOffset,
        DUTInputFrequency,
        DUTInputChannel,
        DUTInputLevel,
        PayloadPattern,
        BERNumBitsToAnalyse,
        IQDataMode,
        TriggerSyncToArbFile,
        Impairments,
        DUTOutputLEChannel,
        DUTInputLEChannel,
        PskDevmThreshold,
        InputOptimization,
//------------------------------------------
        ChannelNum = DUTOutputChannel,
        /// <summary>
        /// CentreFrequency is an alias for DUTOutputFrequency (3), as ChannelNum is for
        /// DUTOutputChannel (2). Because two names share one value, ToString or Enum.GetName on
        /// that value may return either name.
        /// </summary>
        CentreFrequency = DUTOutputFrequency,
        /// <summary>
        /// RefLevel has the same value as DUTOutputLevel, which is 8.
        /// </summary>
        RefLevel = DUTOutputLevel,
    }

    /// <summary>
    /// This handler and the two conflict handlers below follow the (sender, args) event pattern,
    /// each with its own event-argument type.
    /// </summary>
    public delegate void BluetoothWarningHandler(Object sender, BluetoothWarningEventArgs args);
    public delegate void BluetoothParameterConflictHandler(Object sender, BluetoothParameterConflictEventArgs args);
    public delegate void BluetoothMeasurementConflictHandler(Object sender, BluetoothMeasurementConflictEventArgs args);
    #endregion

    /// <summary>
    /// Explicit codes 0 to 11 match declaration order, so PacketType_2DH1 = 3 and PacketType_LETest
    /// = 11.
    /// </summary>
    public enum BluetoothPacketType
    {
        PacketType_DH1=0,
        PacketType_DH3=1,
        PacketType_DH5=2,
        PacketType_2DH1=3,
        PacketType_2DH3=4,
        PacketType_2DH5=5,
        PacketType_2EV3=6,
        PacketType_2EV5=7,
        PacketType_3DH1=8,
        PacketType_3DH3=9,
        PacketType_3DH5=10,
        PacketType_LETest=11
    }

    /// <summary>
    /// Implicit values: None = 0, DirtyTransmitter = 1, FrequencyDrift = 2, Both = 3.
    /// </summary>
    public enum BluetoothImpairmentType
    {
        None,
        DirtyTransmitter,
        FrequencyDrift,
        Both
    }
    
    #region Errors Enum
    /// <summary>
    /// Codes count down from -16385, but -16392 and -16402 have no member, so a code cannot be
    /// worked out from a member's position. The last three members are aliases for earlier codes.
    /// </summary>
    public enum BluetoothError
    {
        DUTOutputFrequencyOutOfRange = -16385,
        DUTOutputLevelOutOfRange = -16386,
        RFAttenuationOutOfRange = -16387,
        InvalidTriggerSource = -16388,
        TriggerLevelOutOfRange = -16389,
        TriggerDelayOutOfRange = -16390,
        TriggerSourceConflict = -16391,
        /// <summary>
        /// The number skips here from -16391 to -16393.
        /// </summary>
        MinCaptureTimeOutOfRange = -16393,
        BurstPreTriggerTimeOutOfRange = -16394,
        BurstMinimumOnTimeOutOfRange = -16395,
        BurstMinimumOffTimeOutOfRange = -16396,
        BurstIntegrationTimeOutOfRange = -16397,
        BurstIntegrationSkipTimeOutOfRange = -16398,
        BurstComparatorDelayOutOfRange = -16399,
        BurstRisingEdgeThresholdOutOfRange = -16400,
        BurstFallingEdgeThresholdOutOfRange = -16401,
        /// <summary>
        /// The number skips here from -16401 to -16403.
        /// </summary>
        InvalidPacketType = -16403,
        InvalidPayloadLength = -16404,
        InvalidTimeUnits = -16405,
        NoRisingEdge = -16406,
        IncompleteBurst = -16407,
        NoBurstDefined = -16408,
        InsufficientIQ = -16409,
        FailToSync = -16410,
        DUTOutputChannelOutOfRange = -16411,
        PayloadLengthInvalidForPacketType = -16412,
        NoResultAvailable = -16413,
        InvalidMaximumBlockCount = -16414,
        EnabledMeasurementsNotValidForPacketType = -16415,
        MeasurementNotValidForBasicRatePacket = -16416,
        InvalidFrequencyBandBandwidth = -16417,
        InvalidFrequencyBandCentre = -16418,
        InvalidGatedBurstEndPercent = -16419,
        InvalidGatedBurstStartPercent = -16420,
        DUTInputFrequencyOutOfRange = -16421,
        DUTInputChannelOutOfRange = -16422,
        DUTInputLevelOutOfRange = -16423,
        InvalidBitPattern = -16424,
        InvalidLAP = -16425,
        InvalidUAP = -16426,
        InvalidNAP = -16427,
        InvalidHEC = -16428,
        InvalidBurstLength = -16429,
        InvalidIQDataMode = -16430,
        InvalidImpairments = -16431,
        DUTOutputLEChannelOutOfRange = -16432,
        DUTInputLEChannelOutOfRange = -16433,
        InvalidImpairmentsOrPacketType = -16434,
        InvalidDevmThreshold = -16435,
        /// <summary>
        /// CentreFrequencyOutOfRange equals DUTOutputFrequencyOutOfRange (-16385), and
        /// RefLevelOutOfRange and ChannelNumOutOfRange alias the level and channel codes in the
        /// same way.
        /// </summary>
        CentreFrequencyOutOfRange = DUTOutputFrequencyOutOfRange,
        RefLevelOutOfRange = DUTOutputLevelOutOfRange,
        ChannelNumOutOfRange = DUTOutputChannelOutOfRange,
    }
    #endregion

    #region Measurement IDs Enum
    /// <summary>
    /// All is set to -1, so numbering restarts at 0 with BurstSpectrum. That gives PowerVsTime = 1
    /// and FreqVsTime = 3, and every later member keeps adding one.
    /// </summary>
    public enum BluetoothMeasId
    {
        All = -1,
        BurstSpectrum,
        PowerVsTime,
        CapturePowerVsTime,
        FreqVsTime,
        IdealPskConstellation,
        MeasuredPskConstellation,
        PskDevmVsSymbol,
        OccupiedBandwidth,
        BurstPosition,
        BurstLength,
        BurstProfilePeakPower,
        BurstProfileAveragePower,
        BurstProfileRisingEdgeTime,
        BurstProfileFallingEdgeTime,
        GfskBurstPosition,
        GfskBurstLength,
        PskBurstPosition,
        PskBurstLength,
        GfskAveragePower,
        PskAveragePower,
        PskPacketDevmMaxRms,
        PskPacketDevmPeak,
        PskPacketDevmPc99,
        PskCumulativeBlockCount,
        PskCumulativeDevmMaxRms,
        PskCumulativeDevmPeak,
        PskCumulativeDevmPc99,
        PskOriginOffsetMaxPC,
        PskOriginOffsetMaxdB,
        PskOriginOffsetMinPC,
        PskOriginOffsetMindB,
        PskOriginOffsetAveragePC,
        PskOriginOffsetAveragedB,
        EdrPacketInitialFreqError,
        EdrPacketMaxBlockFreqError,
        EdrPacketMaxTotalFreqError,
        EdrCumulativeMaxInitialFreqError,
        EdrCumulativeMaxBlockFreqError,
        EdrCumulativeMaxTotalFreqError,
        CWFreqOffset,
        CWAveragePower,
        Minus20dBBandwidth,
        PowerDensity,
        FrequencyBandPower,
        EdrSpuriousEmissions,
        AdjacentChannelPower,
        MinGatedBurstPower,
        MaxGatedBurstPower,
        AverageGatedBurstPower,
        GatedBurstPowerStdDeviation,
        EdrRelativeTxPower,
        InitialCarrierFrequencyTolerance,
        MaxCarrierFreqDrift,
        MaxCarrierFreqDriftRate,
        DeltaF1PacketCount,
        DeltaF1Average,
        DeltaF2PacketCount,
        DeltaF2Average,
        DeltaFRatio,
        DeltaF2MaxPassRate,
        BER_NumBitsAnalysed,
        BER_BitErrorRate,
        BER_NumErrorBits,
        BER_NumPacketsAnalysed,
        BER_PacketErrorRate,
        BER_NumErrorPackets,
        BER_NumInvalidPackets,
        BER_NumMissingPackets,
        BER_NumCRCErrorPackets,
        LESpectralEmissions,
        GfskPeakPower,
        PskPacketDevmThresholdResult,
        PskCumulativeDevmThresholdResult,
    }
    #endregion

    #region Measurement Parameter Enums
    /// <summary>
    /// Explicit values 1, 2 and 5 with no members in between, so values 3 and 4 match no named
    /// pattern.
    /// </summary>
    public enum BluetoothBitPattern
    {
        OneZeroOneZero = 0x01,
        FourOnesFourZeros = 0x02,
        PN9seq = 0x05,
    }

    /// <summary>
    /// None is set to 0, so OnZeroSpanError = 1 and Always = 2.
    /// </summary>
    public enum BluetoothIQDataMode
    {
        None = 0x00,
        OnZeroSpanError,
        Always
    }
    #endregion
}
