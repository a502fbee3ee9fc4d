/*
 * Declares the public handler signatures for the warning and conflict events. It also declares
 * internal delegates that take an IntPtr user-data pointer and only primitive values.
 * afMeasure_Conflict_Handler_t reports an ID and a state as Int32, while the public conflict
 * arguments hold a typed ID and a Boolean.
 */
namespace Fenmenia.PXI.Measure
{
    using System;

    public delegate void LteTddParameterConflictHandler(object sender, LteTddParameterConflictEventArgs args);
    public delegate void LteTddWarningHandler(object sender, LteTddWarningEventArgs args);
    public delegate void LteTddMeasurementConflictHandler(object sender, LteTddMeasurementConflictEventArgs args);

    /// <summary>
    /// The only internal delegate that returns a value: a Single computed for the given frequency.
    /// </summary>
    internal delegate Single afMeasure_GetLoss_Handler_t(IntPtr userData, double frequency);
    internal delegate void afMeasure_ResultsAvailable_Handler_t(IntPtr userData);
    internal delegate void afMeasure_IQDataAvailable_Handler_t(IntPtr userData);
    internal delegate void afMeasure_ARBFile_Handler_t(IntPtr userData, Int32 progress, Int32 files);
    internal delegate void afMeasure_Aborted_Handler_t(IntPtr userData);
    internal delegate void afMeasure_Conflict_Handler_t(IntPtr userData, Int32 paramMeasId, Int32 state);
}
