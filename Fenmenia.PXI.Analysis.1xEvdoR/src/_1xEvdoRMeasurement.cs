using System;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// 1xEV-DO Rev A specific measurements.
    /// </summary>
    /// <remarks>
    /// This enum is defined in <b><i>B1xEvdoRanalysis.h.</i></b> Please refer to it for additional information.
    /// </remarks> 
    [Flags]
    public enum _1xEvdoRMeasurement
    {
        /// <summary>
        /// Measurement not defined </summary>
        MeasNotDefined = 0,
        /// <summary>
        /// Modulation Accuracy </summary>
        ModAccuracy = 1,
        /// <summary>
        /// QPSK Modulation Accuracy </summary>
        QPSKModAccuracy = 2,
        /// <summary>
        /// Average Power </summary>
        AveragePower = 4,
        /// <summary>
        /// Compare spectrum to mask </summary>
        CompareSpectrumToMask = 8,
        /// <summary>
        /// Compute Adjacent Channel Power Ratio </summary>
        ComputeACPR = 16,
        /// <summary>
        /// Measure Complementary Cumulative Distribution Function - used for testing PA limits (before amplification) </summary>
        MeasCcdf = 128,
        /// <summary>
        /// Compute RAW spectrum </summary>
        MeasSpectrum = 256,
    }
}
