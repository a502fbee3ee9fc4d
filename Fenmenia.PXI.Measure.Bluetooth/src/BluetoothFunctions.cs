/*
 * Declares internal callback delegate types for progress, abort, results-ready, IQ-ready, conflict
 * and loss-lookup notifications. Each one takes an IntPtr userData as its first argument, and all
 * but one return nothing.
 */
using System;

namespace Fenmenia.PXI.Measure
{
    //=====================================DELEGATES===========================================//
    internal delegate void afMeasure_ARBFile_Handler_t(IntPtr userData, int progress, int files);
    internal delegate void afMeasure_Aborted_Handler_t(IntPtr userData);
    internal delegate void afMeasure_ResultsAvailable_Handler_t(IntPtr userData);
    internal delegate void afMeasure_IQDataAvailable_Handler_t(IntPtr userData);
    /// <summary>
    /// The identifier and state arrive as plain ints, and the receiver must turn them back into the
    /// matching enum and boolean.
    /// </summary>
    internal delegate void afMeasure_Conflict_Handler_t(IntPtr userData, int paramMeasId, int state);
    /// <summary>
    /// This is the only callback that returns a value: a float loss for the given frequency.
    /// </summary>
    internal delegate float afMeasure_GetLoss_Handler_t(IntPtr userData, double frequency);
    //================================================================================================//
}
