/*
 * Signature for subscribers to parameter conflict events, given sender and arguments.
 */
namespace Fenmenia.PXI.Measure
{
	public delegate void _1xEvdoRParameterConflictHandler(object sender, _1xEvdoRParameterConflictEventArgs args);
}
