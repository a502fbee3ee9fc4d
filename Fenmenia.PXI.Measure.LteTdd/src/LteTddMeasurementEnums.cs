// Left out of the build (the csproj removes it): the second copy of ten enums that LteTddEnums.cs
// defines in fuller form; this block once stood at the head of LteTddMeasurement.cs.

using System;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Defines the trigger source options
    /// </summary>
    public enum LteTddTriggerSource
    {
        /// <summary>
        /// Capture and analysis triggered internally
        /// </summary>
        Internal=0,
        /// <summary>
        /// Capture and analysis triggered externally
        /// </summary>
        External=1
    }

    /// <summary>
    /// Defines the dut input waveform mode options
    /// </summary>
    public enum LteTddIQDataMode
    {
        /// <summary>
        /// Signal-Generator-style Interleaved
        /// </summary>
        Interleaved=0,
        /// <summary>
        /// Consecutive
        /// </summary>
        Consecutive=1,
        /// <summary>
        /// Interleaved (Obsolete)
        /// </summary>
        [Obsolete("Please do not use. Use Interleaved instead")]
        HalfSwapped=2,
        /// <summary>
        /// Interleaved (Obsolete)
        /// </summary>
        [Obsolete("Please do not use. Use Interleaved instead")]
        HalfSwapped2=3,
        /// <summary>
        /// Interleaved IF
        /// </summary>
        InterleavedNoZeroIF=4
    }

    /// <summary>
    /// Defines the analysis mode options
    /// </summary>
    public enum LteTddAnalysisMode
    {
        /// <summary>
        /// R8 signal analysis
        /// </summary>
        R8=0,
        /// <summary>
        /// R10 signal analysis
        /// </summary>
        R10=1
    }

    /// <summary>
    /// Defines the bandwidth options
    /// </summary>
    public enum LteTddBandwidth
    {
        /// <summary>
        /// 1.4MHz
        /// </summary>
        _1_4=0,
        /// <summary>
        /// 3MHz
        /// </summary>
        _3=1,
        /// <summary>
        /// 5MHz
        /// </summary>
        _5=2,
        /// <summary>
        /// 10MHz
        /// </summary>
        _10=3,
        /// <summary>
        /// 15MHz
        /// </summary>
        _15=4,
        /// <summary>
        /// 20MHz
        /// </summary>
        _20=5,
        /// <summary>
        /// 40MHz
        /// </summary>
        _40=6,
        /// <summary>
        /// 60MHz
        /// </summary>
        _60=7,
        /// <summary>
        /// 80MHz
        /// </summary>
        _80=8
    }

    /// <summary>
    /// Defines the cyclic prefix options
    /// </summary>
    public enum LteTddCyclicPrefixType
    {
        /// <summary>
        /// Normal
        /// </summary>
        Normal=0,
        /// <summary>
        /// Extended
        /// </summary>
        Extended=1
    }

    /// <summary>
    /// Defines the EVM window position options
    /// </summary>
    public enum LteTddEvmWindowPosition
    {
        /// <summary>
        /// Center
        /// </summary>
        Center=0,
        /// <summary>
        /// Left
        /// </summary>
        Left=1,
        /// <summary>
        /// Right
        /// </summary>
        Right=2
    }

    public enum LteTddSpectrumMaskType
    {
        /// <summary>
        /// others
        /// </summary>
        General=0,
        /// <summary>
        /// local area.
        /// </summary>
        Local=1,
        /// <summary>
        /// home BS.
        /// </summary>
        Home=2,
        /// <summary>
        /// Medium range
        /// </summary>
        Medium_Range=3,
        /// <summary>
        /// Wide area
        /// </summary>
        Wide_Area=4,
        UserDefined=5
    }

    public enum LteTddTimeMaskType
    {
        SinglePusch=0,
        SingleSrs=1
    }

    public enum LteTddSpectrumMaskLevelUnit
    {
        dBm_MHz=0,
        dBm_50MHz=1
    }

    public enum LteTddUplinkSpectrumFlatnessMode
    {
        General=0,
        User_Defined=1
    }
}
