namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Common base of IndexedTrace and MultipleIndexedTrace, so that either kind can be passed
    /// where an indexed trace is expected. It has no members of its own.
    /// </summary>
    public interface IndexedTraceBase
    {
    }
}
