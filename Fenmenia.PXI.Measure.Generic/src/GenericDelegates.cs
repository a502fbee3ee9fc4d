/*
 * Handler signatures for measurement conflicts, parameter conflicts and warnings, each taking a
 * sender and its matching event args.
 */
using System;

namespace Fenmenia.PXI.Measure
{
    public delegate void GenericMeasurementConflictHandler(Object sender, GenericMeasurementConflictEventArgs args);
    public delegate void GenericParameterConflictHandler(Object sender, GenericParameterConflictEventArgs args);
    public delegate void GenericWarningHandler(Object sender, GenericWarningEventArgs args);
}
