namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Style to use when displaying a trace
    /// </summary>
    public enum TraceStyle
    {
        /// <summary>
        /// None is 0, so the default value sets no display style.
        /// </summary>
        None = 0,
        Line,
        HorizontalLine,
        Bar,
        BarLine,
        Scatter,
        ScatterYOnly
    }
}
