/*
 * Signature for handlers that receive parameter-conflict events and their arguments.
 */
namespace Fenmenia.PXI.Measure
{
    public delegate void Cdma2000RParameterConflictHandler( object sender,
                                                            Cdma2000RParameterConflictEventArgs args );
}
