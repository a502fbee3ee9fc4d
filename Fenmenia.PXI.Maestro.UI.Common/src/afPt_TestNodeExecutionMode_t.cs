using System.ComponentModel;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Test node execution mode.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [Prefix("afPt_tnem")]
    public enum afPt_TestNodeExecutionMode_t
    {
        /// <summary>
        /// Execute only on first iteration or up repeat count in session
        /// </summary>
        afPt_tnemDefault,
          
         /// <summary>
         /// Execute every iteration ignoring repeat count.
         /// </summary>
        afPt_tnemAlways,

         /// <summary>
         /// Only execute on repeats as specified by session's repeat count
         /// </summary>
        afPt_tnemOnlyOnRepeat
    }
}
