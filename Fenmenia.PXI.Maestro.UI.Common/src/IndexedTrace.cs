namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// A set of trace data, which can be set in an instrument using a "Write"
    /// command, formatted in a single GUI field. Use this class to support
    /// indexed sets of trace data.
    /// </summary>
    public interface IndexedTrace : IndexedTraceBase
    {
        /// <summary>
        /// Gets or sets the index of the set, usually a port number. Not all PXI instrument
        /// commands use an index. For non-applicable indexed object sets, the index value
        /// would be ignored.
        /// </summary>
        object Index { get; set; }
        /// <summary>
        /// Gets or sets the X axis data. May be empty, but cannot be null.
        /// </summary>
        double[] XAxis { get; set; }
        /// <summary>
        /// Gets or sets the Y axis data. May be empty, but cannot be null.
        /// </summary>
        double[] YAxis { get; set; }

    }
}
