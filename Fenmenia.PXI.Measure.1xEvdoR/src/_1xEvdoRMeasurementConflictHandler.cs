/*
 * Signature for subscribers to measurement conflict events, given sender and arguments.
 */
namespace Fenmenia.PXI.Measure
{
	public delegate void _1xEvdoRMeasurementConflictHandler(object sender, _1xEvdoRMeasurementConflictEventArgs args);
}
