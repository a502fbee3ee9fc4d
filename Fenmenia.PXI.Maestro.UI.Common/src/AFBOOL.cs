namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Whether values are true or false
    /// </summary>
    [DeprecatedMemberName("AF_TRUE", "true")]
    [DeprecatedMemberName("AF_FALSE", "false")]
    public enum AFBOOL
    {
        /// <summary>
        /// True
        /// </summary>
        @true = -1,

        /// <summary>
        /// False
        /// </summary>
        @false = 0
    }
}
