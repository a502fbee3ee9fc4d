/*
 * Callback signatures for native notifications, each receiving an IntPtr of user data as its first
 * argument. The loss callback is the only one that returns a value: a float for the given
 * frequency.
 */
using System;

namespace Fenmenia.PXI.Measure
{
    internal delegate void afMeasure_ARBFile_Handler_t( IntPtr userData, int progress, int files );

    internal delegate void afMeasure_Aborted_Handler_t( IntPtr userData );

    internal delegate void afMeasure_Conflict_Handler_t( IntPtr userData, int paramMeasId, int state );

    internal delegate float afMeasure_GetLoss_Handler_t( IntPtr userData, double frequency );

    internal delegate void afMeasure_IQDataAvailable_Handler_t( IntPtr userData );

    internal delegate void afMeasure_ResultsAvailable_Handler_t( IntPtr userData );
}
