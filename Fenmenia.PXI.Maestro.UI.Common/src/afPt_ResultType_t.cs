using System.ComponentModel;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Measurement result/type.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [Prefix("afPt_rt")]
    public enum afPt_ResultType_t
    {
        /// <summary>
        /// Live snapshot of the current measurement.
        /// </summary>
        afPt_rtLive = (1 << 0),

        /// <summary>
        /// Last completed measurement result.
        /// </summary>
        afPt_rtLast = (1 << 1),

        /// <summary>
        /// Resets and recalculates the lowest value encountered during sequential measurements.
        /// </summary>
        afPt_rtMinHold = (1 << 2),

        /// <summary>
        /// Resets and recalculates the highest value encountered during sequential measurements.
        /// </summary>
        afPt_rtMaxHold = (1 << 3),

        /// <summary>
        /// Recalculates the lowest value encountered since measurement execution start.
        /// </summary>
        afPt_rtAbsMinHold = (1 << 4),

        /// <summary>
        /// Recalculates the highest value encountered since measurement execution start.
        /// </summary>
        afPt_rtAbsMaxHold = (1 << 5),
                
        /// <summary>
        /// The average of all results required to meet a specified count or duration.
        /// </summary>
        afPt_rtAverage = (1 << 6),

        /// <summary>
        /// Standard deviation of all results required to meet a specified count or duration.
        /// </summary>
        afPt_rtStdDev = (1 << 7),

        /// <summary>
        /// Measurement returns true if all measurements since start returned true.
        /// </summary>
        afPt_rtAllTrue = (1 << 8),

        /// <summary>
        /// Default result type for the specified measurement function instance.
        /// </summary>
        afPt_rtDefault = (1 << 24),

        /// <summary>
        /// Code constant representing all supported measurement result types for a specified measurement function instance.
        /// </summary>
        afPt_rtAllSupported = (1 << 25)
    }
}
