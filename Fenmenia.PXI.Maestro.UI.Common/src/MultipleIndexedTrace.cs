namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Indexed trace with multiple sets of indexes
    /// </summary>
    public interface MultipleIndexedTrace : IndexedTraceBase
    {
        /// <summary>
        /// Indexes of the trace
        /// </summary>
        object[] Indexes { get; }

        /// <summary>
        /// Set an index
        /// </summary>
        /// <param name="offset">Offset of the index to set</param>
        /// <param name="index">New index to assign</param>
        void SetIndex(int offset, object index);

        /// <summary>
        /// X axis data
        /// </summary>
        double[] XAxis { get; set; }

        /// <summary>
        /// Y axis data
        /// </summary>
        double[] YAxis { get; set; }
    }
}
