/*
 * Declares callback signatures that each take a userData pointer first, for progress, abort,
 * conflict, loss and data-ready notifications.
 */
using System;

using System.Security;


namespace Fenmenia.PXI.Measure
{
  internal delegate void afMeasure_ARBFile_Handler_t(System.IntPtr userData, int progress, int files);
  internal delegate void afMeasure_Aborted_Handler_t(System.IntPtr userData);
  internal delegate void afMeasure_Conflict_Handler_t(System.IntPtr userData, int paramMeasId, int state);
  /// <summary>
  /// The only callback here that returns a value: a float loss for the requested frequency.
  /// </summary>
  internal delegate float afMeasure_GetLoss_Handler_t(System.IntPtr userData, double frequency);
  internal delegate void afMeasure_IQDataAvailable_Handler_t(System.IntPtr userData);
  internal delegate void afMeasure_ResultsAvailable_Handler_t(System.IntPtr userData);
}
