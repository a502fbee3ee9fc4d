using System.ComponentModel;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Defines the port mapping direction between the instrument simulator and the test head port.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [Prefix("afPt_dpt")]
    public enum afPt_DevicePortType_t
    {
        /// <summary>
        /// Bi-directional port mapping - simulator Tx output and Rx input are relative to the simulator
        /// </summary>
        afPt_dptDuplex = 0,

        /// <summary>
        /// Simulator Rx input signal path is mapped to the NR3 port
        /// </summary>
        afPt_dptRx = 1,

        /// <summary>
        /// Simulator Tx output signal path is mapped to the NR3 port
        /// </summary>
        afPt_dptTx = 2
    }
}
