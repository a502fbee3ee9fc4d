/*
 * Signature for handlers that receive measurement-conflict events and their arguments.
 */
namespace Fenmenia.PXI.Measure
{
    public delegate void Cdma2000RMeasurementConflictHandler( object sender,
                                                              Cdma2000RMeasurementConflictEventArgs args );
}
