/*
 * Declares callback signatures that take an IntPtr user-data value as their first argument; only
 * the loss callback returns a value.
 */
using System;
using Fenmenia.PXI.Measure.Common;


namespace Fenmenia.PXI.Measure
{
    internal delegate void afMeasure_Aborted_Handler_t(IntPtr userData);
    internal delegate void afMeasure_ARBFile_Handler_t(IntPtr userData, int progress, int files);
    internal delegate void afMeasure_IQDataAvailable_Handler_t(IntPtr userData);
    internal delegate void afMeasure_ResultsAvailable_Handler_t(IntPtr userData);
    /// <summary>
    /// The identifier and state arrive as raw ints, while the conflict event args hold an enum id
    /// and a bool.
    /// </summary>
    internal delegate void afMeasure_Conflict_Handler_t(IntPtr userData, int paramMeasId, int state);
    /// <summary>
    /// Returns a float loss for the given frequency.
    /// </summary>
    internal delegate float afMeasure_GetLoss_Handler_t(IntPtr userData, double frequency);
}
