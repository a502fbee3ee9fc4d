using System.ComponentModel;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Maestro.UI.Meas
{
    /// <summary>
    /// Pass/fail outcome of a measurement limit test.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [Prefix("afPtMeas_pfr")]
    public enum afPtMeas_PassFailResult_t
    {
        /// <summary>
        /// The measurement passed its limit test.
        /// </summary>
        afPtMeas_pfrPass = 0,

        /// <summary>
        /// The measurement failed its limit test.
        /// </summary>
        afPtMeas_pfrFail = -1,

        /// <summary>
        /// No test was completed for this result.
        /// </summary>
        afPtMeas_pfrNotAvailable = -2
    }
}
