using System;

namespace Fenmenia.PXI.Analysis
{

    /// <summary>
    /// Defines the type of slot analysis
    /// </summary>
    public enum UmtsDownlinkAnalysisMode
    { 
        RandomSlot,
        SpecificSlot
    }

    /// <summary>
    /// Defines the type of Channel
    /// </summary>
    public enum UmtsDownlinkChannelType
    {
        /// <summary>
        /// The numeric values are shared with the native engine, which fills arrays of this type
        /// directly, so the members must not be reordered.
        /// </summary>
        ChannelDpch             = 0,
        ChannelHspdsch,
        ChannelPccpch,
        ChannelSccpch,
        ChannelHsscch,
        ChannelPcpich,
        ChannelPich,
        /// <summary>
        /// The engine uses a separate, widely spaced value for a channel it could not classify.
        /// This value does not follow on from the numbered types above it.
        /// </summary>
        ChannelUnknown         = 100
    }

    /// <summary>
    /// Engine status codes. They run downward from -16384 in blocks of five per channel type:
    /// count, spreading factor, code number, modulation and timing offset.
    /// </summary>
    public enum UmtsDownlinkError
    {
        // Inactive channel
        InactiveChannel                     = -16384, 
		
        // Slot offset
		InvalidSlotOffset                   = -16385, 

        // PCPICH
        InvalidNumPcpich                    = -16386,
        InvalidPcpichSf                     = -16387,
        InvalidPcpichChCodeNum              = -16388,
        InvalidPcpichModulationType         = -16389,
        InvalidPcpichTimingOffset           = -16390,

        // PCCPCH
        InvalidNumPccpch                    = -16391,
        InvalidPccpchSf                     = -16392,
        InvalidPccpchChCodeNum              = -16393,
        InvalidPccpchModulationType         = -16394,
        InvalidPccpchTimingOffset           = -16395,

        // SCCPCH
        InvalidNumSccpch                    = -16396,
        InvalidSccpchSf                     = -16397,
        InvalidSccpchChCodeNum              = -16398,
        InvalidSccpchModulationType         = -16399,
        InvalidSccpchTimingOffset           = -16400,

        // PICH
        InvalidNumPich                      = -16401,
        InvalidPichSf                       = -16402,
        InvalidPichChCodeNum                = -16403,
        InvalidPichModulationType           = -16404,
        InvalidPichTimingOffset             = -16405,

        // DPCH
        InvalidNumDpch                      = -16406,
        InvalidDpchSf                       = -16407,
        InvalidDpchChCodeNum                = -16408,
        InvalidDpchModulationType           = -16409,
        InvalidDpchTimingOffset             = -16410,

        // HSSCCH
        InvalidNumHsscch                    = -16411,
        InvalidHsscchSf                     = -16412,
        InvalidHsscchChCodeNum              = -16413,
        InvalidHsscchModulationType         = -16414,
        InvalidHsscchTimingOffset           = -16415,

        // HSPDSCH
        InvalidNumHspdsch                   = -16416,
        /// <summary>
        /// HS-PDSCH has no modulation-type code, so from here on the values are one lower than the
        /// five-per-block pattern would give.
        /// </summary>
        InvalidHspdschSf                    = -16417,
        InvalidHspdschChCodeNum             = -16418,
        InvalidHspdschTimingOffset          = -16419,

        InvalidNumChannels                  = -16420, // Number of User Channels
        ChannelFreqOutsideBand              = -16421, // User channel's carrier frequency > acceptable band
		/// <summary>
		/// Reported when a composite EVM measurement is requested on offset-stitched IQ data.
		/// </summary>
		InvalidMeasurementOnOffsetStitchedIQ= -16422, // for CompositeEvm
		NoActiveChannelsDetected            = -16423 // for autodetect
    }

    /// <summary>
    /// bit mask for specifying measurements to be performed
    /// </summary>
    [Flags]
    public enum UmtsDownlinkMeasurement
    {
        /// <summary>
        /// Each measurement takes its own bit, so several can be requested together by OR-ing them.
        /// A new member needs the next unused power of two.
        /// </summary>
        MeasNotDefined       = 0,
        MeasModAccuracy      = 0x1,     // measure EVM, Mag Err, Phase Error
        MeasAveragePower     = 0X2,     // average power measurement request
        MeasComputeACLR      = 0X4,     // compute ACLR in adjacent channels
        MeasSpectrumAnalysis = 0X8,     // perform spectrum analysis using FFT
        MeasSpectrumMask     = 0X10,     // perform spectrum mask pass/fail check
		/// <summary>
		/// Takes the next free bit after the spectrum mask measurement.
		/// </summary>
		Ccdf				  =	0X20	// Measurement Ccdf
    }

    /// <summary>
    /// Defines the type of modulation
    /// </summary>
    public enum UmtsDownlinkModType
    {
        ModType_Qpsk = 0,
        ModType_16Qam,
        ModType_64Qam
    }


    /// <summary>
    /// Defines the spectrum mask result type
    /// </summary>
    public enum UmtsDownlinkSpectrumMaskResultType
    {
    
        Standard = 0,
        BandSpecific
    }


    /// <summary>
    /// Defines the type of Spectrum mask to be used.
    /// </summary>
    public enum UmtsDownlinkSpectrumMaskType
    {
        /// <summary>
        /// Explicit values skip the band numbers that have no member, so each value equals its band
        /// number. For example, MaskBandXIX is 19 and MaskBandXXV is 25.
        /// </summary>
        UserDefined = 0,
        MaskBandI,
        MaskBandII,
        MaskBandIII,
        MaskBandIV,
        MaskBandV,
        MaskBandVI,
        MaskBandVII,
        MaskBandVIII,
        MaskBandIX,
        MaskBandX,
        MaskBandXI,
        MaskBandXII,
        MaskBandXIII,
        MaskBandXIV,
        MaskBandXIX = 19,
        MaskBandXX,
        MaskBandXXI,
        MaskBandXXII,
        MaskBandXXV = 25
    }


    /// <summary>
    /// Defines the type of synchronization method acquisition
    /// </summary>
    public enum UmtsDownlinkSyncMethod
    { 
        SyncSch = 0,
        SyncPcpich
    }

    /// <summary>
    /// Defines the type of configuration applicable at the UTRA test model
    /// </summary>
    public enum UmtsDownlinkTestModel
    {
        /// <summary>
        /// The values are positional, starting at zero, so inserting a member would shift every
        /// value after it as the engine sees them.
        /// </summary>
        TestModel14Dpch = 0,
        TestModel18Dpch,
        TestModel116Dpch,
        TestModel132Dpch,
        TestModel164Dpch,
        TestModel2,
        TestModel34Dpch,
        TestModel38Dpch,
        TestModel316Dpch,
        TestModel332Dpch,
        TestModel4PcpichOn,
        TestModel4PcpichOff,
        TestModel54Dpch4Hspdsch,
        TestModel56Dpch2Hspdsch,
        TestModel514Dpch4Hspdsch,
        TestModel530Dpch8Hspdsch,
        TestModel64Dpch4Hspdsch,
        TestModel630Dpch8Hspdsch
    }

    /// <summary>
    /// Defines the type of trace data to be fetched
    /// </summary>
    public enum UmtsDownlinkTraceData
    {
        /// <summary>
        /// These are passed straight to the native trace calls. Their order must therefore match
        /// the engine's trace identifiers.
        /// </summary>
        MeasuredChannelSymbolIQ = 0,
        ReferenceChannelSymbolIQ,
        MeasuredCompositeIQ,
        ReferenceCompositeIQ,
        CodeDomainPower,
        CodeDomainError,
        RawSpectrum,
        SpectrumForMask,
        SpectrumMask,
        Ccdf
    }
}
