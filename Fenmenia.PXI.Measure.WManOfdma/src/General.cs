using System;
using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;

namespace Fenmenia.PXI.Measure
{
    #region WManOfdmaErrorException

    #region WManOfdmaErrorException Documentation

    /// <summary>
    /// Error Exception
    /// </summary>
    public class WManOfdmaErrorException : MeasurementException
    {
        /// <summary>
        /// The code is kept separately from the message so callers can branch on the enum value
        /// rather than parse text.
        /// </summary>
        private WManOfdmaError errorCode;

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="errorCode">Measurement error code</param>
        public WManOfdmaErrorException(WManOfdmaError errorCode)
            : base(GetErrorMessage(errorCode))
        {
            // The base message is resolved from the same code before this assignment, so message
            // and ErrorCode always describe the same error.
            this.errorCode = errorCode;
        }

        /// <summary>
        /// Measurement Error Code
        /// </summary>
        public WManOfdmaError ErrorCode
        {
            get { return errorCode; }
        }

        /// <summary>
        /// Static because it is called in the base constructor initialiser, before the instance
        /// exists.
        /// </summary>
        private static string GetErrorMessage(WManOfdmaError error)
        {
            // The text comes from the measurement's own table keyed by the enum value.
            return WManOfdma.GetErrorMsg(error);
        }
    }

    #endregion

    #endregion

    #region WManOfdmaWarningEventArgs Class

    #region WManOfdmaWarningEventArgs Documentation

    /// <summary>
    /// Class that defines a <see cref="WManOfdmaWarning"/> and <see cref="WManOfdmaError"/> enum where both are not
    /// supposed to be used in one event handler.
    /// </summary>
    public class WManOfdmaWarningEventArgs : EventArgs
    {
        // **** Data Members ****************************************
        private Enum warning;

        // **** Methods *********************************************

        /// <summary>
        /// Standard Constructor
        /// </summary>
        /// <param name="warning">The <see cref="BaseWarning"/> or the <see cref="WManOfdmaError"/> code</param>
        public WManOfdmaWarningEventArgs(Enum warning)
        {
            // Stored as Enum so one args type can carry either a warning or an error code;
            // handlers must check the actual enum type before casting.
            this.warning = warning;
        }

        // **** Properties ******************************************
        /// <value>Warning code</value>
        public Enum Warning
        {
            get { return warning; }
        }

    } // End Class WManOfdmaWarningEventArgs

    #endregion // WManOfdmaWarningEventArgs Documentation

    #endregion // WManOfdmaWarningEventArgs Class

    #region WManOfdmaParameterConflictEventArgs Class

    #region WManOfdmaParameterConflictEventArgs Documentation

    /// <summary>
    /// EventArgs for the ParameterConflict event
    /// </summary>
    public class WManOfdmaParameterConflictEventArgs : BaseEventArgs
    {
        // **** Data Members ****************************************
        WManOfdmaParamId paramId;
        bool state;

        // **** Methods *********************************************   

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="paramId">The ParameterId in conflict</param>
        /// <param name="state">The new state of the parameter</param> 
        internal WManOfdmaParameterConflictEventArgs(WManOfdmaParamId paramId, bool state)
            : this(paramId, state, null)
        {
        }

        /// <summary>
        /// The state is passed through unchanged; the two-argument constructor forwards null user
        /// data here.
        /// </summary>
        internal WManOfdmaParameterConflictEventArgs(WManOfdmaParamId paramId, bool state, object userData)
            : base(userData)
        {
            this.paramId = paramId;
            this.state = state;
        }


        // **** Properties ******************************************
        /// <value>The paramId</value>
        public WManOfdmaParamId ParameterId
        {
            get { return paramId; }
        }

        /// <value>The state</value>
        public bool State
        {
            get { return state; }
        }
    } // WManOfdmaParameterConflictEventArgs

    #endregion // WManOfdmaParameterConflictEventArgs Documentation

    #endregion // WManOfdmaParameterConflictEventArgs Class

    #region WManOfdmaMeasurementConflictEventArgs Class

    #region WManOfdmaMeasurementConflictEventArgs Documentation

    /// <summary>
    /// EventArgs for the MeasurementConflict event
    /// </summary>
    public class WManOfdmaMeasurementConflictEventArgs : BaseEventArgs
    {
        // **** Data Members ****************************************
        WManOfdmaMeasId measId;
        bool state;

        // **** Methods *********************************************   

        internal WManOfdmaMeasurementConflictEventArgs(WManOfdmaMeasId measId, bool state)
            : this(measId, state, null)
        {
        }

        /// <summary>
        /// Same pattern as the parameter conflict args: the shorter constructor forwards null user
        /// data.
        /// </summary>
        internal WManOfdmaMeasurementConflictEventArgs(WManOfdmaMeasId measId, bool state, object userData)
            : base(userData)
        {
            this.measId = measId;
            this.state = state;
        }

        // **** Properties ******************************************
        /// <value>The MeasurementId</value>
        public WManOfdmaMeasId MeasurementId
        {
            get { return measId; }
        }

        /// <value>The state</value>
        public bool State
        {
            get { return state; }
        }
    } // WManOfdmaMeasurementConflictEventArgs

    #endregion // WManOfdmaMeasurementConflictEventArgs Documentation

    #endregion // WManOfdmaMeasurementConflictEventArgs Class

    #region Enums

    /// <summary>
    /// Represents a warning emitted by the measurement.
    /// </summary>
    public enum WManOfdmaWarning
    {
        /// <summary>The measurement is not synchronised</summary>
        MeasurementNotSynchronised = 16384,
    }

    /// <summary>
    /// Represents an error reported by the measurement.
    /// </summary>
    public enum WManOfdmaError
    {
        /// <summary>The centre frequency is out of range.</summary>
        CentreFrequencyOutOfRange = -16385,
        /// <summary>The reference level is out of range.</summary>
        RefLevelOutOfRange = -16391,
        /// <summary>The RF attenuation is out of range.</summary>
        RFAttenuationOutOfRange = -16392,
        /// <summary>The number of averages is out of range.</summary>
        NumberOfAveragesOutOfRange = -16398,
        /// <summary>The capture threshold is out of range.</summary>
        CaptureThresholdOutOfRange = -16399,
        /// <summary>The trigger source is invalid.</summary>
        InvalidTriggerSource = -16421,
        /// <summary>The trigger level is out of range.</summary>
        TriggerLevelOutOfRange = -16422,
        /// <summary>The trigger delay is out of range.</summary>
        TriggerDelayOutOfRange = -16423,
        /// <summary>The trigger source is in conflict.</summary>
        TriggerSourceConflict = -16424,
        /// <summary>The minimum capture time is out of range.</summary>
        MinCaptureTimeOutOfRange = -16427,
        /// <summary>The EVM carrier is out of range.</summary>
        EvmCarrierOutOfRange = -16450,
        /// <summary>The maximum number of zone definitions has been reached.</summary>
        MaxNumZoneDefs = -16512,
        /// <summary>The zone ID is invalid.</summary>
        InvalidZoneID = -16513,
        /// <summary>The zone ID is duplicated.</summary>
        DuplicateZoneID = -16514,
        /// <summary>The zone definition is invalid.</summary>
        InvalidZoneDefinition = -16515,
        /// <summary>The zone type is invalid.</summary>
        InvalidZoneType = -16516,
        /// <summary>The zone burst ID is invalid.</summary>
        InvalidZoneBurstID = -16517,
        /// <summary>The zone burst ID is duplicated.</summary>
        DuplicateZoneBurstID = -16518,
        /// <summary>The burst definition is invalid.</summary>
        InvalidBurstDefinition = -16519,
        /// <summary>The DL PUSC sub-channel groups are invalid.</summary>
        InvalidDLPuscSubchannelGroups = -16520,
        /// <summary>The zone length in symbols occupied is invalid.</summary>
        InvalidZoneLengthSymbolsOccupied = -16521,
        /// <summary>The zone width in sub-channels occupied is invalid.</summary>
        InvalidZoneWidthSubchannelsOccupied = -16522,
        /// <summary>The zone length for wrapped bursts is invalid.</summary>
        InvalidZoneLengthWrappedBursts = -16523,
        /// <summary>The FFT size is invalid.</summary>
        InvalidFFTSize = -16640,
        /// <summary>The bandwidth is invalid.</summary>
        InvalidBandwidth = -16641,
        /// <summary>The guard period is invalid.</summary>
        InvalidGuardPeriod = -16642,
        /// <summary>The link direction is invalid.</summary>
        InvalidLinkDirection = -16643,
        /// <summary>The uplink zone definition is invalid.</summary>
        InvalidULZoneDefinition = -16644,
        /// <summary>The downlink zone definition is invalid.</summary>
        InvalidDLZoneDefinition = -16645,
        /// <summary>The frame length is invalid.</summary>
        InvalidFrameLength = -16546,
        /// <summary>The number of frames is out of range.</summary>
        NumberOfFramesOutOfRange = -16547,
        /// <summary>The channel equaliser mode is invalid.</summary>
        InvalidChannelEqualiserMode = -16548,
        /// <summary>The DL PUSC sub-channel group 1, 3 or 5 is invalid.</summary>
        InvalidDLPuscSubchannelGroup135 = -16549,
        /// <summary>The modulation type is invalid.</summary>
        InvalidModulationType = -16550,
        /// <summary>The uplink cell ID is out of range.</summary>
        ULCellIDOutOfRange = -16646,
        /// <summary>The frame number is out of range.</summary>
        FrameNumberOutOfRange = -16647,
        /// <summary>The preamble index is out of range.</summary>
        PreambleIndexOutOfRange = -16648,
        /// <summary>The spectral mask type is invalid.</summary>
        InvalidSpectralMaskType = -16768,
        /// <summary>The spectral mask definition is invalid.</summary>
        InvalidSpectralMaskDefinition = -16769,
        /// <summary>The number of user defined spectral mask points is out of range.</summary>
        SpectralMaskNumUserDefinedPointsOutOfRange = -16770,
        /// <summary>No rising edge was found.</summary>
        NoRisingEdge = -16771,
        /// <summary>The burst is incomplete.</summary>
        IncompleteBurst = -16772,
        /// <summary>The measurement failed to synchronise.</summary>
        FailedToSynchronise = -16773,
        /// <summary>The span is too large for a burst trigger.</summary>
        SpanTooLargeForBurstTrigger = -16774,
        /// <summary>The assigned digitizer has insufficient bandwidth.</summary>
        WmanOfdmaAssignedDigitizerHasInsufficientBandwith = -16775,
        /// <summary>The analysis library version is invalid.</summary>
        InvalidAnalysisLibraryVersion = -16800,
        /// <summary>The spectral flatness mode is invalid.</summary>
        InvalidSpectralFlatnessMode = -16801,
        /// <summary>The spectral flatness adjacent carrier user limit is out of range.</summary>
        SpectralFlatnessAdjacentCarrierUserLimitOutOfRange = -16802,
        /// <summary>The spectral flatness definition is invalid.</summary>
        InvalidSpectralFlatnessDefinition = -16803,
        /// <summary>The IQ data mode is invalid.</summary>
        InvalidIQDataMode = -16804,
    }

    /// <summary>
    /// Specified the bandwidths that are recognised by the WiMAX plugin.
    /// </summary>
    public enum WManOfdmaBandwidth
    {
        /// <summary>
        /// Specifes bandwidth of 1.25MHz.
        /// </summary>
        Bandwidth_1_25MHz,

        /// <summary>
        /// Specifes bandwidth of 3.5MHz.
        /// </summary>
        Bandwidth_3_5MHz,

        /// <summary>
        /// Specifes bandwidth of 4.375MHz.
        /// </summary>
        Bandwidth_4_375MHz,

        /// <summary>
        /// Specifes bandwidth of 5.0MHz.
        /// </summary>
        Bandwidth_5_0MHz,

        /// <summary>
        /// Specifes bandwidth of 7.0MHz.
        /// </summary>
        Bandwidth_7_0MHz,

        /// <summary>
        /// Specifes bandwidth of 8.75MHz.
        /// </summary>
        Bandwidth_8_75MHz,

        /// <summary>
        /// Specifes bandwidth of 10.0MHz.
        /// </summary>
        Bandwidth_10_0MHz,

        /// <summary>
        /// Specifes bandwidth of 14.0MHz.
        /// </summary>
        Bandwidth_14_0MHz,

        /// <summary>
        /// Specifes bandwidth of 15.0MHz.
        /// </summary>
        Bandwidth_15_0MHz,

        /// <summary>
        /// Specifes bandwidth of 17.5MHz.
        /// </summary>
        Bandwidth_17_5MHz,

        /// <summary>
        /// Specifes bandwidth of 20.0MHz.
        /// </summary>
        Bandwidth_20_0MHz,

        /// <summary>
        /// Specifes bandwidth of 28.0MHz.
        /// </summary>
        Bandwidth_28_0MHz,
    }

    /// <summary>
    /// Specified the frame length for WManOfdma signals
    /// </summary>
    public enum WManOfdmaFrameLength
    {
        /// <summary>
        /// Frame length of 2.5ms.
        /// </summary>
        FrameLength_2_5ms,

        /// <summary>
        /// Frame length of 4.0ms.
        /// </summary>
        FrameLength_4_0ms,

        /// <summary>
        /// Frame length of 5.0ms.
        /// </summary>
        FrameLength_5_0ms,

        /// <summary>
        /// Frame length of 8.0ms.
        /// </summary>
        FrameLength_8_0ms,

        /// <summary>
        /// Frame length of 10.0ms.
        /// </summary>
        FrameLength_10_0ms,

        /// <summary>
        /// Frame length of 12.5ms.
        /// </summary>
        FrameLength_12_5ms,

        /// <summary>
        /// Frame length of 20.0ms.
        /// </summary>
        FrameLength_20_0ms,
    }

    /// <summary>
    /// Specified the FFT size for WManOfdma signals
    /// </summary>
    public enum WManOfdmaFFTSize
    {
        /// <summary>
        /// FFT size of 128.
        /// </summary>
        FFTSize_128,

        /// <summary>
        /// FFT size of 512.
        /// </summary>
        FFTSize_512,

        /// <summary>
        /// FFT size of 1024.
        /// </summary>
        FFTSize_1024,

        /// <summary>
        /// FFT size of 2048.
        /// </summary>
        FFTSize_2048,
    }

    /// <summary>
    /// Specifies the modulation type
    /// </summary>
    public enum WManOfdmaModulationType
    {
        /// <summary>
        /// QPSK modulation
        /// </summary>
        ModulationType_Qpsk,

        /// <summary>
        /// 16 QAM modulation
        /// </summary>
        ModulationType_16Qam,

        /// <summary>
        /// 64 QAM modulation
        /// </summary>
        ModulationType_64Qam,
    }

    /// <summary>
    /// Specifies the guard period as a scale factor for the FFT size.
    /// </summary>
    public enum WManOfdmaGuardPeriod
    {
        /// <summary>
        /// Guard period of 1/32
        /// </summary>
        GuardPeriod_1Over32,
        
        /// <summary>
        /// Guard period of 1/16
        /// </summary>
        GuardPeriod_1Over16,

        /// <summary>
        /// Guard period of 1/8
        /// </summary>
        GuardPeriod_1Over8,

        /// <summary>
        /// Guard period of 1/4
        /// </summary>
        GuardPeriod_1Over4,
    }

    /// <summary>
    /// Specifies when I and Q capture data is kept by the measurement.
    /// </summary>
    public enum WManOfdmaIQDataMode
    {
        /// <summary>
        /// I and Q capture data is not kept.
        /// </summary>
        None = 0,

        /// <summary>
        /// I and Q capture data is kept when a zero span error occurs.
        /// </summary>
        OnZeroSpanError,

        /// <summary>
        /// I and Q capture data is always kept.
        /// </summary>
        Always,
    }

    /// <summary>
    /// Specifies the zone type.
    /// </summary>
    public enum WManOfdmaZoneType
    {
        /// <summary>
        /// PUSC zone
        /// </summary>
        Pusc = 0,
    }

    /// <summary>
    /// This enum is used by the <see cref="WManOfdma.SpectralMaskType"/> function to
    /// speficy when type of spectrum mask test to be performed.
    /// </summary>
    public enum WManOfdmaSpectralMaskType
    {
        /// <summary>
        /// Test spectral mask to be compliant with 802.16e2005 standard.
        /// </summary>
        MaskStd80216e2005,
        
        /// <summary>
        /// Test spectral mask to be compliant with 802.16e2005 standard.
        /// </summary>
        MaskPreDefined = 0,

        /// <summary>
        /// Test spectral mask to user specified parameters.
        /// </summary>
        MaskUserDefined,

        /// <summary>
        /// Test spectral mask to be compliant with 802.16e standard as defined
        /// for WiMAX Forum band class 3a.
        /// </summary>
        MaskStdWiMaxForumBandClass3a,
    }

    /// <summary>
    /// This enum is used by the <see cref="WManOfdma.TriggerSource"/> function to
    /// specify the type of trigger within the measurement.
    /// </summary>
    public enum WManOfdmaTriggerSource
    {
        /// <summary>Trigger on first detected burst above <see cref="WManOfdma.CaptureThreshold"/>integer.</summary>
        Burst = 0,

        /// <summary>Trigger now.</summary>
        Immediate,

        /// <summary>Trigger on input external trigger.</summary>
        External,
    }

    /// <summary>
    /// Specifies the link direction used for the measurement
    /// </summary>
    public enum WManOfdmaLinkDirection
    {
        /// <summary>Uplink</summary>
        Uplink = 0,

        /// <summary>Downlink</summary>
        Downlink,
    }

    /// <summary>
    /// Defines the DL PUSC sub-channel Groups.
    /// </summary>
    [Flags]
    public enum WManOfdmaDLPuscGroup
    {
        /// <summary>
        /// Group not defined
        /// </summary>
        GroupNotDefined = 0x0000,

        /// <summary>
        /// Downlink sub-channel group 0
        /// </summary>
        Group0 = 0x0001,

        /// <summary>
        /// Downlink sub-channel group 1
        /// </summary>
        Group1 = 0x0002,

        /// <summary>
        /// Downlink sub-channel group 2
        /// </summary>
        Group2 = 0x0004,

        /// <summary>
        /// Downlink sub-channel group 3
        /// </summary>
        Group3 = 0x0008,

        /// <summary>
        /// Downlink sub-channel group 4
        /// </summary>
        Group4 = 0x0010,

        /// <summary>
        /// Downlink sub-channel group 5
        /// </summary>
        Group5 = 0x0020,
    }

    /// <summary>
    /// This enum is used by the <see cref="WManOfdma.UplinkChannelEqualiserMode"/> function to
    /// specify mode for uplink channel equalisation.
    /// </summary>
    public enum WManOfdmaUplinkChannelEqualiserMode
    {
        /// <summary>
        /// No channel equalisation
        /// </summary>
        NoEqualisation = 0,
        
        /// <summary>
        /// Compensation for channel response using pilot tones only
        /// </summary>
        Pilots,
    }

    /// <summary>
    /// This enum is used by the <see cref="WManOfdma.DownlinkChannelEqualiserMode"/> function to
    /// specify mode for downlink channel equalisation.
    /// </summary>
    public enum WManOfdmaDownlinkChannelEqualiserMode
    {
        /// <summary>
        /// Compensation for channel response using preamble only
        /// </summary>
        Preamble = 0,

        /// <summary>
        /// Compensation for channel response using preamble and pilot tones only
        /// </summary>
        PreambleAndPilots,
    }

    /// <summary>
    /// Identifies each measurement within the WiMAX measurement.
    /// </summary>
    public enum WManOfdmaMeasId
    {
        /// <summary>
        /// Specifes all measurements.
        /// </summary>
        All = -1,
        /// <summary>Spectrum for spectral mask.</summary>
        PowerVsFreq = 0,

         /// <summary>Spectrum for spectral mask.</summary>
        SpectrumForMask = 0,

        /// <summary>Returns integer. Spectral mask pass fail.</summary>
        SpectralMask,
        /// <summary>Fine resolution power vs time for burst.</summary>
        PowerVsTime,
        /// <summary>Coarse resolution power vs time for measurement length.</summary>
        CapturePowerVsTime,
        /// <summary>Constellation plot of modulation quality.</summary>
        ModAccConstellation,
        /// <summary>Constellation plot of modulation quality including unmodulated carriers.</summary>
        ModAccConstellationIncUnmodCarrier = ModAccConstellation,
        /// <summary>EVM in dB per carrier.</summary>
        ModAccEvmVsCarrier,
        /// <summary>EVM in dB per carrier including unmodulated carriers</summary>
        ModAccEvmVsCarrierIncUnmodCarrier = ModAccEvmVsCarrier,
        /// <summary>EVM in dB per OFDMA symbol.</summary>
        ModAccEvmVsSymbol,
        /// <summary>EVM in dB per OFDMA symbol per carrier.</summary>
        ModAccEvmRmsVsCarrier,
        /// <summary>Clock error vs time.</summary>
        ModAccClockErrorVsTime,
        /// <summary>Returns boolean. Spectral flatness test for the entire bandwidth</summary>
        ModAccSpectralFlatness,
        /// <summary>Returns boolean. Spectral flatness test for the lower part of the spectrum</summary>
        ModAccSpectralFlatnessLowerLimit,
        /// <summary>Returns boolean. Spectral flatness test for the higher part of the spectrum</summary>
        ModAccSpectralFlatnessUpperLimit,
        /// <summary>Returns integer. Spectral mask.</summary>
        SpectralMaskPassFail,
        /// <summary>Returns double array. Spectral mask.</summary>
        SpectralMaskFailFreq,
        /// <summary>Returns double array. Spectral mask.</summary>
        SpectralMaskFailLevel,
        /// <summary>Peak power in captured time record.</summary>
        PowerProfilePeakPower,
        /// <summary>Average power in captured time record.</summary>
        PowerProfileAveragePower,
        /// <summary>Burst position in captured time record.</summary>
        BurstPosition,
        /// <summary>Burst length in captured time record.</summary>
        BurstLength,
        /// <summary>Returns double. RMS error vector magnitude (EVM) of subcarriers.</summary>
        ModAccEvmRms,
        /// <summary>Returns double. RMS error vector magnitude (EVM) of data subcarriers.</summary>
        ModAccEvmDataCarriers,
        /// <summary>Returns double. RMS error vector magnitude (EVM) of pilot subcarriers.</summary>
        ModAccEvmPilotCarriers,
        /// <summary>Returns double. Estimate of offset between captured signal frequency and subcarrier frequency.</summary>
        ModAccFreqError,
        /// <summary>Returns double. Estimate of carrier leak power.</summary>
        ModAccCarrierLeak,
        /// <summary>Returns double. Estimate of symbol clock error of captured signal.</summary>
        ModAccSymbolClkError,
        /// <summary>Returns boolean. Spectral flatness test for acceptable modulation accuracy (EVM).</summary>
        ModAccSpectralFlatnessOverallPassFail,
        /// <summary>Returns boolean. Spectral flatness test for positive part of spectrum.</summary>
        ModAccSpectralFlatnessUpperPassFail,
        /// <summary>Returns boolean. Spectral flatness test for negative part of spectrum.</summary>
        ModAccSpectralFlatnessLowerPassFail,
        /// <summary>Returns boolean. Spectral flatness spectral adjacent carrier test.</summary>
        ModAccSpectralFlatnessAdjacentCarrierPassFail,
        /// <summary>Returns double array. Occupied Bandwidth</summary>
        OBW,
        /// <summary>Returns integer. Estimate of timing offset between start of frame and actual timing from detected symbol</summary>
        ModAccFrameNumber,
        /// <summary>Returns double. IQ Gain Imbalance.</summary>
        ModAccIQGainImbalance,
        /// <summary>Returns double. IQ Skew.</summary>
        ModAccIQSkew,
        /// <summary>Returns double per symbol, carrier. RMS error vector magnitude (EVM) of unmodulated subcarriers.</summary>
        ModAccEvmUnmodCarriers,
        /// <summary>Returns spectrum data</summary>
        RawSpectrum,
        /// <summary>Returns Complementary Cumulative Distribution Function (CCDF) plot.</summary>
        Ccdf,
        /// <summary>Returns double per symbol. RMS error vector magnitude (EVM).</summary>
        ModAccEvmVsCarrierExcUnmodCarrier,
        /// <summary>Constellation plot of modulation quality excluding unmodulated carriers.</summary>
        ModAccConstellationExcUnmodCarrier
    }

    /// <summary>
    /// This enum is used by the <see cref="WManOfdma.Param_SpectralFlatnessMode"/> function to
    /// specify the spectral flatness test that is to be carried out.
    /// </summary>
    public enum WManOfdmaSpectralFlatnessMode
    {
        /// <summary>
        /// Standard test defined in 802.16e2005.
        /// </summary>
        FlatnessStd80216e2005,

        /// <summary>
        /// User defined flatness test.
        /// </summary>
        FlatnessUserDefined,

        /// <summary>
        /// Standard test defined by WiMAX forum.
        /// </summary>
        FlatnessStdWiMaxForum,
    }
    
    /// <summary>
    /// Provides measurement statuses and errors related to measurement/parameter conflicts.
    /// </summary>
    public enum WManOfdmaParamId
    {
        /// <summary>Function WManOfdma.Param_Bandwidth(double) has been automatically called.</summary>
        Bandwidth,
        /// <summary>Function WManOfdma.Param_CaptureThreshold(int) has been automatically called.</summary>
        CaptureThreshold,
        /// <summary>Function WManOfdma.Param_CentreFrequency(double) has been automatically called.</summary>
        CentreFrequency,
        /// <summary>Function WManOfdma.Param_FFTSize(WManOfdmaFFTSize) has been automatically called.</summary>
        FFTSize,
        /// <summary>Function WManOfdma.Param_FreqAxisUnits(FreqAxisUnits) has been automatically called.</summary>
        FreqAxisUnits,
        /// <summary>Function WManOfdma.Param_GuardPeriod(WManOfdmaGuardPeriod) has been automatically called.</summary>
        GuardPeriod,
        /// <summary>Function WManOfdma.Param_LinkDirection(WManOfdmaLinkDirection) has been automatically called.</summary>
        LinkDirection,
        /// <summary>Function WManOfdma.Param_RefLevel(double) has been automatically called.</summary>
        RefLevel,
        /// <summary>Function WManOfdma.Param_AttenuatorMode(AttenuatorMode) has been automatically called.</summary>
        AttenuatorMode,
        /// <summary>Function WManOfdma.Param_RFAttenuation(double) has been automatically called.</summary>
        RFAttenuation,
        /// <summary>Function WManOfdma.Param_MeasurementRunMode(MeasurementRunMode) has been automatically called.</summary>
        MeasurementRunMode,
        /// <summary>Function WManOfdma.Param_SpectralMaskType(WManOfdmaSpectralMaskType) has been automatically called.</summary>
        SpectralMaskType,
        /// <summary>Function WManOfdma.Param_TriggerSource(TriggerSource) has been automatically called.</summary>
        TriggerSource,
        /// <summary>Function WManOfdma.Param_TriggerLevel(double) has been automatically called.</summary>
        TriggerLevel,
        /// <summary>Function WManOfdma.Param_TriggerExternalSource(ExternalTriggerSource) has been automatically called.</summary>
        TriggerExternalSource,
        /// <summary>Function WManOfdma.Param_TriggerDelay(double) has been automatically called.</summary>
        TriggerDelay,
        /// <summary>Function WManOfdma.Param_TriggerPolarity(TriggerPolarity) has been automatically called.</summary>
        TriggerPolarity,
        /// <summary>Function WManOfdma.Param_ULCellID(int) has been automatically called.</summary>
        ULCellID,

        /// <summary>Function WManOfdma.Param_ULFrameNumber(int) has been automatically called.</summary>
        ULFrameNumber,
        /// <summary>Function WManOfdma.Param_ULChannelEqualiserMode(WManOfdmaUplinkChannelEqualiserMode) has been automatically called.</summary>
        ULChannelEqualiserMode,
        /// <summary>Function WManOfdma.Param_ULPilotTrackingAmplitude(bool) has been automatically called.</summary>
        ULPilotTrackingAmplitude,
        /// <summary>Function WManOfdma.Param_ULPilotTrackingPhase(bool) has been automatically called.</summary>
        ULPilotTrackingPhase,
        /// <summary>Function WManOfdma.Param_ULPilotTrackingTiming(bool) has been automatically called.</summary>
        ULPilotTrackingTiming,
        /// <summary>Function WManOfdma.Param_DLPreambleIndex(int) has been automatically called.</summary>
        DLPreambleIndex,
        /// <summary>Function WManOfdma.Param_DLPuscSubchannelGroups(WManOfdmaDLPuscGroup) has been automatically called.</summary>
        DLPuscSubchannelGroups,
        /// <summary>Function WManOfdma.Param_DLChannelEqualiserMode(WManOfdmaDownlinkChannelEqualiserMode) has been automatically called.</summary>
        DLChannelEqualiserMode,
        /// <summary>Function WManOfdma.Param_DLPilotTrackingAmplitude(bool) has been automatically called.</summary>
        DLPilotTrackingAmplitude,
        /// <summary>Function WManOfdma.Param_DLPilotTrackingPhase(bool) has been automatically called.</summary>
        DLPilotTrackingPhase,
        /// <summary>Function WManOfdma.Param_DLPilotTrackingTiming(bool) has been automatically called.</summary>
        DLPilotTrackingTiming,
        /// <summary>Returns the double WiMAX measurement attenuation offset.</summary>
        InputOffset,
        /// <summary>returns double. Frame Length (in seconds).</summary>
        FrameLength,
        /// <summary>Function WManOfdma.Param_ULFrameMaxNumUsableSymbols(int) has been automatically called.</summary>
        ULFrameMaxNumUsableSymbols,
        /// <summary>Function WManOfdma.Param_DLFrameMaxNumUsableSymbols(int) has been automatically called.</summary>
        DLFrameMaxNumUsableSymbols,
        /// <summary>Function WManOfdma.Param_MinCaptureTime(double) has been automatically called.</summary>
        MinCaptureTime,
        /// <summary>Function WManOfdma.Param_RFPreAmpEnabled(bool) has been automatically called.</summary>
        RFPreAmpEnabled,
        /// <summary>Function Param_ModAccFrameNumberAutoDetect(bool) has been automatically called.</summary>
        ModAccFrameNumberAutoDetect,
        /// <summary>Function WManOfdma.Param_SpectralFlatnessMode(WManOfdmaSpectralFlatnessMode) has been automatically called.</summary>
        SpectralFlatnessMode,
        /// <summary>Function WManOfdma.Param_SpectralFlatnessAdjacentCarrierUserLimit(double) has been automatically called.</summary>
        SpectralFlatnessAdjacentCarrierUserLimit,
        /// <summary>Function WManOfdma.Param_HeadroomLevel(double) has been automatically called.</summary>
        HeadroomLevel,
        /// <summary>Function WManOfdma.Param_IQDataMode(WManOfdmaIQDataMode) has been automatically called.</summary>
        IQDataMode,
        /// <summary>Function WManOfdma.Param_InputOptimization has been automatically called.</summary>
        InputOptimization,
    } // Enum ParamId


    #endregion // Enums

    #region WManOfdmaCaptureData Class

    #region WManOfdmaCaptureData Documentation
    /// <summary>
    /// The class that manages all of the WiMAX results that return a WiMAX object. See <see cref="WManOfdma.Result_CaptureData"/>.
    /// Note that to use this class, the WiMAX platform option is required and that a valid
    /// RF measurement must be selected.
    /// </summary>
    [ResultClassAttribute(ResultClassType.Standard)]
    public class WManOfdmaCaptureData : WManOfdmaBase
    {
        /// <summary>
        /// The native handle and parent are kept by the base class; this class only forwards calls
        /// on that handle, and it is built only inside this assembly.
        /// </summary>
        internal WManOfdmaCaptureData(WManOfdmaBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        {
        }

        #region Public Methods


        /// <summary>
        /// Returns the I and Q capture time record data.
        /// </summary>
        /// <overloads>
        /// Returns the I and Q capture time record data.
        /// </overloads>
        /// <seealso cref="Parameters.WManOfdma.InputOptimization"/>
        /// <param name="IData">I capture time record data.</param>
        /// <param name="QData">Q capture time record data.</param>
        [WManOfdma.WManOfdmaResultAttribute("IQData")]
        public void GetIQData(out float[] IData, out float[] QData)
        {
            IData = new float[GetIQDataLength()];
            // QData is sized by its own length query rather than copied from IData.Length; the
            // native call below still takes only IData.Length as the count for both buffers.
            QData = new float[GetIQDataLength()];
            // CheckError turns a failing native status into an exception, so the out arrays are
            // already allocated but may hold no data when the call fails. An empty capture gives
            // two zero-length arrays and a count of zero.
            Utility.CheckError(
                Imports.afMeasureWManOfdmaDll_CaptureData_IQData_Get(Handle, IData, QData, IData.Length));
        }


        /// <summary>
        /// Returns the length of the I and Q capture time record data.
        /// </summary>
        /// <seealso cref="GetIQData"/>
        /// <returns>Length of the I and Q capture record data.</returns>
        [WManOfdma.WManOfdmaResultAttribute("IQDataLength")]
        public int GetIQDataLength()
        {
            // The out value is only meaningful once CheckError has accepted the status; on failure
            // the exception leaves before returning.
            int returnValue;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_CaptureData_IQData_GetLength(Handle, out returnValue));
            return returnValue;
        }


        /// <summary>
        /// Returns the centre frequency of the captured signal.
        /// </summary>
        /// <overloads>
        /// Returns the centre frequency of the captured signal.
        /// </overloads>
        /// <value>The captured centre frequency (in Hertz).</value>
        [WManOfdma.WManOfdmaResultAttribute("CentreFrequency")]
        public double CentreFrequency
        {
            // Each read of the property makes a fresh native call, so repeated reads cost a call
            // each and can change after a new capture or Clear.
            get { double returnValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_CaptureData_CentreFrequency_Get(Handle, out returnValue));
                return returnValue;
            }
        }


        /// <summary>
        /// Returns the sampling frequency of the captured signal.
        /// </summary>
        /// <overloads>
        /// Returns the sampling frequency of the captured signal.
        /// </overloads>
        /// <value>The sampling frequency(in Hertz).</value>
        [WManOfdma.WManOfdmaResultAttribute("SamplingFrequency")]
        public double SamplingFrequency
        {
            // Read from the native capture on every access, in Hertz; combined with
            // GetIQDataLength it gives the record duration, e.g. 1,000,000 samples at 10 MHz is
            // 0.1 s.
            get { double returnValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_CaptureData_SamplingFrequency_Get(Handle, out returnValue));
                return returnValue;
            }
        }


        /// <summary>
        /// Returns the correction factor to convert to volts.
        /// Use this in conjunction with the <see cref="GetIQData"/> function.
        /// </summary>
        /// <overloads>
        /// Returns the correction factor to convert to volts.
        /// </overloads>
        /// <value>The correction factor to convert to volts.</value>
        [WManOfdma.WManOfdmaResultAttribute("CorrectionFactor")]
        public float CorrectionFactor
        {
            // The factor applies to the float samples from GetIQData to express them in volts; it
            // is read anew on each access, like the other capture properties.
            get { float returnValue;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_CaptureData_CorrectionFactor_Get(Handle, out returnValue));
                return returnValue;
            }
        }


        /// <summary>
        /// Clears the data in the capture i and q buffer.
        /// </summary>
        /// <overloads>
        /// Clears the data in the capture i and q buffer.
        /// </overloads>
        [WManOfdma.WManOfdmaResultAttribute("Clear", UseResult = false)]
        public void Clear()
        {
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_CaptureData_Clear(Handle));
        }


        /// <summary>
        /// This function saves captured I and Q queue data to ARB format file.
        /// </summary>
        /// <overloads>
        /// Saves the I and Q data to an arb format file.
        /// </overloads>
        /// <seealso cref="Parameters.WManOfdma.InputOptimization"/>
        /// <param name="filename">filename to save data in ARB format</param>
        [WManOfdma.WManOfdmaResultAttribute("Save", UseResult = false)]
        public void Save(string filename)
        {
            // The file name is passed straight to the native save; path problems surface only as a
            // native error turned into an exception by CheckError.
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_CaptureData_Save(Handle, filename));
        }

        #endregion // Public Methods

    } // End class WManOfdmaCaptureData
    #endregion // WManOfdmaCaptureData Documentation
    #endregion // WManOfdmaCaptureData Class
}
