namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// A set of Index and Value pairs that can be set in an instrument using a "Write"
    /// command, formatted in a single GUI field. All items must have and use the same
    /// value type. The GUI determines how the value type is to be used in the GUI.
    /// For example, the GUI may handle a double as a Frequency type or an Amplitude type.
    /// </summary>
    public interface IndexedObject : IndexedObjectBase
    {
        /// <summary>
        /// Gets or sets the index of the set, usually a port number. Not all PXI instrument
        /// commands use an index. For non-applicable indexed object sets, the index value
        /// would be ignored.
        /// </summary>
        object Index { get; set; }
        /// <summary>
        /// Gets or sets the value of the set. All instances of a single indexed object set
        /// must have and use the same value type.
        /// The GUI determines how the value type is to be used in the GUI. For example, the
        /// GUI may handle a double as a Frequency type or an Amplitude type.
        /// </summary>
        object Value { get; set; }
    }
}
