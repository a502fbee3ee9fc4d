namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// The mode to use when making changes to the range or resolution of a trace
    /// </summary>
    public enum TraceAdjustmentMode
    {
        /// <summary>
        /// None is 0, so the default value makes no adjustment.
        /// </summary>
        None = 0,
        Relative,
        Absolute
    }
}
