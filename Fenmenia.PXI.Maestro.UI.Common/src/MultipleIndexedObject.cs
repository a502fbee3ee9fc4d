namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Indexed object with more than one set of indexes
    /// </summary>
    public interface MultipleIndexedObject : IndexedObjectBase
    {
        /// <summary>
        /// Indexes of the object
        /// </summary>
        object[] Indexes { get; }

        /// <summary>
        /// Set an index
        /// </summary>
        /// <param name="offset">Offset of the index to set</param>
        /// <param name="index">New index to assign</param>
        void SetIndex(int offset, object index);

        /// <summary>
        /// Values of the object
        /// </summary>
        object Value { get; set; }
    }
}
