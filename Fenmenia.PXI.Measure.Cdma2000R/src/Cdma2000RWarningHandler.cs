/*
 * Signature for handlers that receive warning events and their arguments.
 */
namespace Fenmenia.PXI.Measure
{
    public delegate void Cdma2000RWarningHandler( object sender,
                                                  Cdma2000RWarningEventArgs args );
}
