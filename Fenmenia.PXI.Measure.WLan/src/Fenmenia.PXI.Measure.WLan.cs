/*
 * Declares three callback signatures taking an IntPtr userData: one returns a float loss for a
 * frequency, two return nothing.
 */
using System;
using Fenmenia.PXI.Measure;

namespace Fenmenia.PXI.Measure
{
    internal delegate float afMeasure_GetLoss_Handler_t(IntPtr userData, Double frequency);
    internal delegate void afMeasure_IQDataAvailable_Handler_t(IntPtr userData);
    internal delegate void afMeasure_ResultsAvailable_Handler_t(IntPtr userData);
}
