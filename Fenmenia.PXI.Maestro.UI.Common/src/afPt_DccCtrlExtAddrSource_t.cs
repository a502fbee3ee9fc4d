using System.ComponentModel;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    ///  External device control sources.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [Prefix("afPt_dceas")]
    public enum afPt_DccCtrlExtAddrSource_t
    {
        /// <summary>
        /// External device's address is controlled by an external (address) IO port
        /// </summary>
        afPt_dceasFrontPanel = 0,
        /// <summary>
        /// External device's address is controlled by ORing the external (address) IO port with the least significant 3 bits of TRIG8 on the PXI4002
        /// </summary>
        afPt_dceasPXITrig_0 = 1,
        /// <summary>
        /// Each PXITrig member is one more than its trigger number, because value 0 is FrontPanel.
        /// </summary>
        afPt_dceasPXITrig_1 = 2,
        afPt_dceasPXITrig_2 = 3,
        afPt_dceasPXITrig_3 = 4,
        afPt_dceasPXITrig_4 = 5,
        afPt_dceasPXITrig_5 = 6,
        afPt_dceasPXITrig_6 = 7,
        afPt_dceasPXITrig_7 = 8
    }
}
