/*
 * Mirrors the native library's integer codes as .NET enums. The PolarAlignError values run down
 * from -16384 to -16387. The measurement flags are powers of two, so they can be combined; for
 * example, Power | Phase gives 3.
 */
using System;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// PolarAlign Error Codes
    /// </summary>
    public enum PolarAlignError
    {
        InValidMeasurementLengthSetting = -16384,
        InValidMeasurementOffsetSetting = -16385,
        InValidMeasurementSettings = -16386,
        RfLevelCalArraySizeMismatch = -16387
    }

    /// <summary>
    /// Polar Align measurement flags
    /// </summary>
    [Flags]
    public enum PolarAlignMeasurement
    {
        MeasNotDefined = 0,
        Power = 1,
        Phase = 2,
        FreqError = 4
    }

    /// <summary>
    /// The nonzero values are 1 and 2, so combining both gives 3, which has no name of its own.
    /// </summary>
    [Flags]
    public enum PolarAlignPhaseReferenceSteps
    {
        PhaseRefStepsNone = 0,
        PhaseRefStepsInterval2 = 1,
        PhaseRefStepsInterval2Offset1 = 2
    }
}
