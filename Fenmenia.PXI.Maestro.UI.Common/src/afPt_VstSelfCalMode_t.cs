using System.ComponentModel;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Vector signal transceiver (VST) self calibration (SelfCal) control modes.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [Prefix("afPt_vscm")]
    public enum afPt_VstSelfCalMode_t
    {
        /// <summary>
        /// Disables VST SelfCal including when test execution starts and ends.
        /// </summary>
        afPt_vscmOff=0,

        /// <summary>
        /// Enables VST SelfCal when test execution starts.
        /// </summary>
        afPt_vscmExecutionStart=1,

        /// <summary>
        /// Enables VST SelfCal when test execution ends.
        /// </summary>
        afPt_vscmExecutionEnd=2,

        /// <summary>
        /// Enables VST SelfCal when test execution both starts and ends.
        /// </summary>
        afPt_vscmExecutionStartAndEnd=3
    }
}
