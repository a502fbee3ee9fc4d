using System;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    #region Enum
    /// <summary>
    /// Spectrum definitions.
    /// </summary>
    [Flags]
    public enum SpectrumMeasurement : int
    {
        /// <summary>
        /// These are bit flags, so measurements combine, e.g. PowerVsFreq | Acp gives 10, and zero
        /// means none selected.
        /// </summary>
        NotDefined = 0,		//!< Not Defined
        LocateBurst = 1,		//!< Locate Burst Measurement
        PowerVsFreq = 2,		//!< Power vs. Frequency Measurement
        MaskPowerVsFreq = 4,		//!< Mask Power vs. Frequency Measurement
        Acp = 8,		//!< Adjacent Channel Power Measurement
        OccupiedBW = 16,	//!< Occupied Bandwidth Measurement
        PowerVsTime = 32,	//!< Power vs. Time Measurement
        FrequencyVsTime = 64,	//!< Frequency vs. Time Measurement
        PhaseVsTime = 128,	//!< Phase vs. Time Measurement
        Ccdf = 256,	//!< CCDF Measurement
    }
    /// <summary>
    /// Spectrum Window Type.
    /// </summary>
    public enum SpectrumWindowType : int
    {
        /// <summary>
        /// The numeric values are passed straight to the native engine, so do not reorder or
        /// renumber them.
        /// </summary>
        WindowGaussianNoise = 0, WindowGaussian3dB = 1, WindowBlackmanHarris = 2, Window5pole = 3, WindowFlatTop = 4
    }
    /// <summary>
    /// Spectrum Analysis Mode.
    /// Defines the source of the captured spectrum data.
    /// </summary>
    public enum SpectrumAnalysisMode : int
    {
        AllIQ = 0,
        BurstIQ = 1
    }
    /// <summary>
    /// Spectrum Detector Mode.
    /// Defines the method used to process captured spectrum data.
    /// </summary>
    public enum SpectrumDetectorModeType : int
    {
        /// <summary>
        /// Numbering starts at 1, so default(SpectrumDetectorModeType), which is zero, names no
        /// member.
        /// </summary>
        MaxPeak = 1,
        MinPeak = 2,
        Rms = 3,
        Average = 4,
        Sample = 5
    }
    /// <summary>
    /// Spectrum Configuration Mode.
    /// Defines the Spectrum Analysis mode.
    /// </summary>
    public enum SpectrumConfigurationModeType : int
    {
        FFTAnalyzer = 0,
        SpectrumAnalyzer = 1
    }
    /// <summary>
    /// Peak Hold Mode.
    /// </summary>
    public enum SpectrumPeakHoldEnabled : int
    {
        PeakHoldEnabledFalse = 0,
        PeakHoldEnabledTrue = 1
    }
    /// <summary>
    /// Trace data type.
    /// </summary>
    public enum SpectrumTraceData : int
    {
        /// <summary>
        /// These values select native trace buffers and are not bit flags, unlike
        /// SpectrumMeasurement.
        /// </summary>
        PowerVsFreq = 0, MaskPowerVsFreq = 1, MaskRefVsFreq = 2, MaskFailVsFreq = 3, PowerVsTime = 4, FrequencyVsTime = 5, PhaseVsTime = 6, Ccdf = 7, NoiseMarker = 8
    }
    /// <summary>
    /// Mask Reference Level Mode.
    /// </summary>
    public enum SpectrumMaskRefLevelMode : int
    {
        ChannelPower = 0, PeakPower = 1, User = 2
    }
    /// <summary>
    /// ACP Mode.
    /// </summary>
    public enum SpectrumAcpMode : int
    {
        /// <summary>
        /// With no explicit values these are 0 and 1, which the native engine receives as they are,
        /// so adding a member in front would shift both.
        /// </summary>
        AcpModeAuto, AcpModeUser
    }
    #endregion enum
}
