/*
 * Declares the public handler signatures for spectrum measurement-conflict, parameter-conflict and
 * warning events, each taking a sender and a typed event-args object. It also declares internal
 * delegate types shaped like native callbacks, each receiving an opaque userData pointer. The
 * conflict and ARB-file callbacks add two integers, and the loss callback returns a float for a
 * given frequency.
 */
using System;

namespace Fenmenia.PXI.Measure
{
	#region Public event handler delegates

	/// <summary>
	/// Handles a Spectrum measurement conflict.
	/// </summary>
	public delegate void SpectrumMeasurementConflictHandler(object sender, SpectrumMeasurementConflictEventArgs args);

	/// <summary>
	/// Handles a Spectrum parameter conflict.
	/// </summary>
	public delegate void SpectrumParameterConflictHandler(object sender, SpectrumParameterConflictEventArgs args);

	/// <summary>
	/// Handles a Spectrum warning.
	/// </summary>
	public delegate void SpectrumWarningHandler(object sender, SpectrumWarningEventArgs args);

	#endregion

	#region C# callback delegate definitions

	delegate void afMeasure_ResultsAvailable_Handler_t(IntPtr userData);
	delegate void afMeasure_IQDataAvailable_Handler_t(IntPtr userData);
	delegate void afMeasure_Aborted_Handler_t(IntPtr userData);
	delegate void afMeasure_Conflict_Handler_t(IntPtr userData, int paramMeasId, int state);
	delegate void afMeasure_ARBFile_Handler_t(IntPtr userData, int progress, int files);
	delegate float afMeasure_GetLoss_Handler_t(IntPtr userData, double frequency);

	#endregion
}
