namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Common base of IndexedObject and MultipleIndexedObject, so that either kind can be passed
    /// where an indexed object is expected. It has no members of its own.
    /// </summary>
    public interface IndexedObjectBase
    {
    }
}
