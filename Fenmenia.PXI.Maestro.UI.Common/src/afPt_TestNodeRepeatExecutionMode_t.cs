using System.ComponentModel;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Specifies the behavior of repeat execution of a test node when the connected test manager is not automation-enabled.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [Prefix("afPt_tnrem")]
    public enum afPt_TestNodeRepeatExecutionMode_t
    {
        /// <summary>
        /// During each repeat of this node, execute only those measurements that previously failed a limit test.
        /// </summary>
        afPt_tnremFailedChildNodesOnly = 0,

        /// <summary>
        /// During each repeat of this node, execute all measurements.
        /// </summary>
        afPt_tnremAllChildNodes,
    }
}
