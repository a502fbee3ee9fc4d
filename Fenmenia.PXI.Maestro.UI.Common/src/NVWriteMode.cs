namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Indicates whether to write to non-volatile memory or not
    /// </summary>
    public enum NVWriteMode
    {
        /// <summary>
        /// None is 0, so the default value means no non-volatile write.
        /// </summary>
        None = 0,
        Write
    }
}
