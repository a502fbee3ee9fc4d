using System.ComponentModel;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Vector signal transceiver (VST) self calibration (SelfCal) status codes.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [Prefix("afPt_vscs")]
    public enum afPt_VstSelfCalStatus_t
    {
        /// <summary>
        /// Indicates the VST Selfcal is NOT currently running.
        /// </summary>
        afPt_vscsNotRunning=0,
        
        /// <summary>
        /// Indicates the VST SelfCal is currently running.
        /// </summary>
        afPt_vscsRunning=1
    }
}
