/*
 * Callback signatures for the native measurement library: each one takes a userData pointer first,
 * and only the loss handler returns a value, a float for a given frequency.
 */
namespace Fenmenia.PXI.Measure
{
	internal delegate void afMeasure_Aborted_Handler_t(System.IntPtr userData);
	internal delegate void afMeasure_Conflict_Handler_t(System.IntPtr userData, int paramMeasId, int state);
	internal delegate void afMeasure_ARBFile_Handler_t(System.IntPtr userData, int progress, int files);
	internal delegate void afMeasure_ResultsAvailable_Handler_t(System.IntPtr userData);
	internal delegate void afMeasure_IQDataAvailable_Handler_t(System.IntPtr userData);
	internal delegate float afMeasure_GetLoss_Handler_t(System.IntPtr userData, double frequency); 
}
