/*
 * Signature for subscribers to warning events, given sender and warning arguments.
 */
namespace Fenmenia.PXI.Measure
{
	public delegate void _1xEvdoRWarningHandler(object sender, _1xEvdoRWarningEventArgs args);
}
