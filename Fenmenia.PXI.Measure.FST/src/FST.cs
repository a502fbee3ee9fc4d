using System;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// This is the .Net class for the FST instrument module.
	/// </summary>
	public class FST : FSTBase
	{
		/// <summary>
		/// Constructor for FST.
		/// Use the default version of Measurement Library (MeasurementLibrary.dll corresponding to this .Net DLL version).
		/// </summary>
		public FST() : this(null, null)
		{
		}

		/// <summary>
		/// Constructor for FST.
		/// </summary>
		/// <param name="path">Path to the Measurement Library DLL (MeasurementLibrary.dll).</param>
		public FST(string path) : this(path, null)
		{
		}

		/// <summary>
		/// Constructor for FST.
		/// </summary>
		/// <param name="version">Version of the Measurement Library DLL (MeasurementLibrary.dll) that must be used.
		/// If there is no installed version that exactly matches this version an exception is thrown.</param>
		public FST(Version version) : this(null, version)
		{
		}

		/// <summary>
		/// Constructor for FST.
		/// </summary>
		/// <param name="path">Path to the Measurement Library DLL (MeasurementLibrary.dll).</param>
		/// <param name="version">Version of the Measurement Library DLL (MeasurementLibrary.dll) that must be used.</param>
		public FST(string path, Version version) : base(null, IntPtr.Zero)
		{
			// The Measurement Library DLL must be loaded before any import is called; with path
			// and version both null the default library is used.
			Utility.LoadDLL(path, version);
			IntPtr handle;
			Utility.CheckError(Imports.afMeasureFSTDll_CreateObject(out handle));
			SetHandle(handle);
			// The sequence is built here, not lazily, so the reset can run while the object is
			// being created.
			sequence = new FSTSequence(this, Handle);
			// Touching Measurement creates the FSTMeasurement wrapper on the handle before the
			// reset uses it.
			sequence.FSTReset(Measurement);
		}

		#region Event delegates

		private MeasurementAbortedHandler measurementAborted;
		/// <summary>
		/// The native callback delegate is kept in a field so it stays reachable for as long as
		/// native code may call it; a delegate created inline could be garbage collected while
		/// still installed.
		/// </summary>
		private afMeasure_Aborted_Handler_t measurementAbortedHandler = null;

		public event MeasurementAbortedHandler MeasurementAborted
		{
			add
			{
				if (measurementAbortedHandler == null)
				{
					measurementAbortedHandler = new afMeasure_Aborted_Handler_t(OnMeasurementAborted);
				}
				// The native callback is installed only on the first subscriber and removed only
				// when the last one leaves, so one native registration serves any number of
				// managed handlers.
				bool installHandler = (measurementAborted == null);
				measurementAborted += value;
				if (installHandler)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_InstallMeasAbortedCallback(Handle, measurementAbortedHandler, ConvertUserObjectToIntPtr(null)));
				}
			}

			remove
			{
				measurementAborted -= value;
				if (measurementAborted == null)
				{
					// Passing null uninstalls the native callback once no managed handler remains;
					// the cached delegate is kept and reused if a handler is added later.
					Utility.CheckError(Imports.afMeasureFSTDll_InstallMeasAbortedCallback(Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}

		private void OnMeasurementAborted(IntPtr userData)
		{
			if (measurementAborted != null)
			{
				measurementAborted(this, new MeasurementAbortedEventArgs(ConvertIntPtrToUserObject(userData)));
			}
		}


		private GetLossHandler getInputLoss;
		private afMeasure_GetLoss_Handler_t getInputLossHandler = null;

		public event GetLossHandler GetInputLoss
		{
			add
			{
				if (getInputLossHandler == null)
				{
					getInputLossHandler = new afMeasure_GetLoss_Handler_t(OnGetInputLoss);
				}
				bool installHandler = (getInputLoss == null);
				getInputLoss += value;
				if (installHandler)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_InstallGetInputLossHandler(Handle, getInputLossHandler, ConvertUserObjectToIntPtr(null)));
				}
			}

			remove
			{
				getInputLoss -= value;
				if (getInputLoss == null)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_InstallGetInputLossHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}

		private float OnGetInputLoss(IntPtr userData, double frequency)
		{
			if (getInputLoss != null)
			{
				// Only the return value of the last handler in the invocation list reaches native
				// code; earlier handlers' losses are discarded.
				return getInputLoss(this, new GetLossEventArgs(frequency, ConvertIntPtrToUserObject(userData)));
			}
			// With no subscriber the input loss reported back to the native library is zero.
			return 0.0f;
		}


		private GetLossHandler getOutputLoss;
		private afMeasure_GetLoss_Handler_t getOutputLossHandler = null;

		public event GetLossHandler GetOutputLoss
		{
			add
			{
				if (getOutputLossHandler == null)
				{
					getOutputLossHandler = new afMeasure_GetLoss_Handler_t(OnGetOutputLoss);
				}
				bool installHandler = (getOutputLoss == null);
				getOutputLoss += value;
				if (installHandler)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_InstallGetOutputLossHandler(Handle, getOutputLossHandler, ConvertUserObjectToIntPtr(null)));
				}
			}

			remove
			{
				getOutputLoss -= value;
				if (getOutputLoss == null)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_InstallGetOutputLossHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}

		private float OnGetOutputLoss(IntPtr userData, double frequency)
		{
			if (getOutputLoss != null)
			{
				return getOutputLoss(this, new GetLossEventArgs(frequency, ConvertIntPtrToUserObject(userData)));
			}
			// With no subscriber the output loss reported back to the native library is zero.
			return 0.0f;
		}


		private MeasurementResultsAvailableHandler resultsSetAvailable;
		private afMeasure_ResultsAvailable_Handler_t resultsSetAvailableHandler = null;

		public event MeasurementResultsAvailableHandler ResultsSetAvailable
		{
			add
			{
				if (resultsSetAvailableHandler == null)
				{
					resultsSetAvailableHandler = new afMeasure_ResultsAvailable_Handler_t(OnResultsSetAvailable);
				}
				bool installHandler = (resultsSetAvailable == null);
				resultsSetAvailable += value;
				if (installHandler)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_InstallResultsAvailableCallback(Handle, resultsSetAvailableHandler, ConvertUserObjectToIntPtr(null)));
				}
			}

			remove
			{
				resultsSetAvailable -= value;
				if (resultsSetAvailable == null)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_InstallResultsAvailableCallback(Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}

		private void OnResultsSetAvailable(IntPtr userData)
		{
			if (resultsSetAvailable != null)
			{
				resultsSetAvailable(this, new MeasurementResultsAvailableEventArgs(ConvertIntPtrToUserObject(userData)));
			}
		}


		private MeasurementResultsAvailableHandler measurementResultsSetAvailable;
		private afMeasure_ResultsAvailable_Handler_t measurementResultsSetAvailableHandler = null;

		/// <summary>
		/// Event generated when data becomes available. This is an abstract event. It will actually call the event handler specified for that measurement type.
		/// </summary>
		public event MeasurementResultsAvailableHandler MeasurementResultsSetAvailable
		{
			add
			{
				if (measurementResultsSetAvailableHandler == null)
				{
					measurementResultsSetAvailableHandler = new afMeasure_ResultsAvailable_Handler_t(OnMeasurementResultsSetAvailable);
				}
				bool installHandler = (measurementResultsSetAvailable == null);
				measurementResultsSetAvailable += value;
				if (installHandler)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_Measurement_InstallResultsAvailableCallback(Handle, measurementResultsSetAvailableHandler, ConvertUserObjectToIntPtr(null)));
				}
			}

			remove
			{
				measurementResultsSetAvailable -= value;
				if (measurementResultsSetAvailable == null)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_Measurement_InstallResultsAvailableCallback(Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}

		private void OnMeasurementResultsSetAvailable(IntPtr userData)
		{
			if (measurementResultsSetAvailable != null)
			{
				measurementResultsSetAvailable(this, new MeasurementResultsAvailableEventArgs(ConvertIntPtrToUserObject(userData)));
			}
		}


		private FSTDUTControlHandler dUTControl;
		private afMeasureFST_DUTControl_Handler_t dUTControlHandler = null;

		public event FSTDUTControlHandler DUTControl
		{
			add
			{
				if (dUTControlHandler == null)
				{
					dUTControlHandler = new afMeasureFST_DUTControl_Handler_t(OnDUTControl);
				}
				bool installHandler = (dUTControl == null);
				dUTControl += value;
				if (installHandler)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_InstallDUTControlHandler(Handle, dUTControlHandler, ConvertUserObjectToIntPtr(null)));
				}
			}

			remove
			{
				dUTControl -= value;
				if (dUTControl == null)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_InstallDUTControlHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}

		private void OnDUTControl(IntPtr userData, int mode)
		{
			if (dUTControl != null)
			{
				// The native mode integer is cast straight to FSTDUTControlMode with no range
				// check, so an unknown value arrives as an undefined enum member.
				dUTControl(this, new FSTDUTControlEventArgs((FSTDUTControlMode)mode, ConvertIntPtrToUserObject(userData)));
			}
		}

		private IQDataAvailableHandler iQDataAvailable;
		private afMeasure_IQDataAvailable_Handler_t iQDataAvailableHandler = null;

		public event IQDataAvailableHandler IQDataAvailable
		{
			add
			{
				if (iQDataAvailableHandler == null)
				{
					iQDataAvailableHandler = new afMeasure_IQDataAvailable_Handler_t(OnIQDataAvailable);
				}
				bool installHandler = (iQDataAvailable == null);
				iQDataAvailable += value;
				if (installHandler)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_InstallIQDataAvailableHandler(Handle, iQDataAvailableHandler, ConvertUserObjectToIntPtr(null)));
				}
			}

			remove
			{
				iQDataAvailable -= value;
				if (iQDataAvailable == null)
				{
					Utility.CheckError(Imports.afMeasureFSTDll_InstallIQDataAvailableHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}

		private void OnIQDataAvailable(IntPtr userData)
		{
			if (iQDataAvailable != null)
			{
				iQDataAvailable(this, new IQDataAvailableEventArgs(ConvertIntPtrToUserObject(userData)));
			}
		}

		#endregion Event delegates

		/// <summary>
		/// Get version of MeasurementLibrary DLL.
		/// </summary>
		/// <returns>Version of MeasurementLibrary DLL.</returns>
		public Version GetVersion()
		{
			int[] version = new int[4];
			Utility.CheckError(Imports.afMeasureFSTDll_GetVersion(version));
			return new Version(version[0], version[1], version[2], version[3]);
		}

		/// <summary>
		/// Assign LO and RF Path Digitizers discrete devices.
		/// </summary>
		/// <param name="pLOResourceString">Address of digitizer device providing LO Path measurements.
		/// This address is supplied by the driver from InstrumentFinder class.  
		/// A consistent address is provided at Fenmenia.PXI.Components.IDigitizer.Controller (PXI6683H IDigitizerController).PCIResource.
		/// The format of the controller address is "PCI::BusNumber:DeviceNumber:FunctionNumber:Revision".
		/// The LO and RF Path Digitizer address have a format like "PCI::1:2:3:A".</param>
		/// <param name="pRFResourceString">Address of digitizer device providing RF Path measurements.
		/// LO and RF Path Digitizer may be the same device or different devices. Same devices will have the same address.
		/// This address is supplied by the driver from InstrumentFinder class. 
		/// A consistent address is provided at Fenmenia.PXI.Components.IDigitizer.Controller (PXI6683H IDigitizerController).PCIResource.
		/// The format of the controller address is "PCI::BusNumber:DeviceNumber:FunctionNumber:Revision".
		/// The LO and RF Path Digitizer address have a format like "PCI::1:2:3:A".</param>
		/// <param name="freqStandardIsInternal">Communication of frequency standard status. Flag indicating whether the PXI 6683H 
		/// is using its own internal oscillator or whether an external frequency reference is used (usually fed through backplane).
		/// Controller class reports setting of this flag on digitizer initialization, so that setting is used by default. 
		/// This can be changed by calling Fenmenia.PXI.Components.Controller.DigitizerSettingsSync(). 
		/// Users can override the setting from the Controller class and set the desired value i.e. the digitizer and IFM get reconfigured. 
		/// Then Fenmenia.PXI.Components.IDigitizer.Controller returns this setting in IDigitizer_Controller structure.
		/// The Fenmenia.PXI.Components.Digitizer._A0285Controller passes this flag to measurement routines used.
		/// Note. Discrete Digitizer references are a process-wide resource. 
		/// It is not uncommon (and is in fact recommended) to create a digitizer driver object in multiple places 
		/// (for example once in IFM and once in Measurement), but only open one reference. 
		/// This means that the digitizer device can be assigned to a period measurement and modified from the other object.
		/// This is often less complex but must be done with care.</param>
		public void AssignDigitizerByResource(string pLOResourceString, string pRFResourceString, bool freqStandardIsInternal)
		{
			// The native flag uses -1 for true and 0 for false, not 1.
			Utility.CheckError(Imports.afMeasureFSTDll_AssignDigitizerByResource(Handle, pLOResourceString, pRFResourceString, freqStandardIsInternal ? -1 : 0));
		}

		/// <summary>
		/// Assign LO and RF Path Digitizers.
		/// </summary>
		/// <param name="digitizerHandle">Instance of digitizer device.</param>
		public void AssignDigitizerByInstance(IntPtr digitizerHandle)
		{
			Utility.CheckError(Imports.afMeasureFSTDll_AssignDigitizerByInstance(Handle, digitizerHandle));
		}

		/// <summary>
		/// Assign LO and RF Path Digitizers.
		/// </summary>
		/// <param name="digitizer">IDigitizer instance.</param>
		public void AssignDigitizerByInstance(Fenmenia.PXI.Components.Common.IDigitizerHandle digitizer)
		{
			Utility.CheckError(Imports.afMeasureFSTDll_AssignDigitizerByInstance(Handle, digitizer.GetHandle()));
		}

		/// <summary>
		/// Unassign assigned digitizers.
		/// </summary>
		public void UnassignDigitizerByInstance()
		{
			IntPtr _ignored;
			// The handle returned by the unassign call is not used by this class.
			Utility.CheckError(Imports.afMeasureFSTDll_UnassignDigitizerByInstance(Handle, out _ignored));
		}

		/// <summary>
		/// Assign LO and RF Path Signal Generators discrete devices.
		/// </summary>
		/// <param name="pLOResourceString">Address of Signal Generator device providing LO Path Signal Generator measurements.
		/// This address is supplied by the driver from InstrumentFinder class.  
		/// A consistent address is provided at Fenmenia.PXI.Components.ISigGen.Controller (PXI6683H ISigGenController).PCIResource.
		/// The format of the controller address is "PCI::BusNumber:DeviceNumber:FunctionNumber:Revision".
		/// The LO and RF Path Signal Generator address have a format like "PCI::1:2:3:A".</param>
		/// <param name="pRFResourceString">Address of Signal Generator device providing RF Path measurements.
		/// LO and RF Path Signal Generator may be the same device or different devices. Same devices will have the same address.
		/// This address is supplied by the driver from InstrumentFinder class. 
		/// A consistent address is provided at Fenmenia.PXI.Components.ISigGen.Controller (PXI6683H ISigGenController).PCIResource.
		/// The format of the controller address is "PCI::BusNumber:DeviceNumber:FunctionNumber:Revision".
		/// The LO and RF Path Signal Generator address have a format like "PCI::1:2:3:A".</param>
		/// <param name="freqStandardIsInternal">Communication of frequency standard status. Flag indicating whether the PXI 6683H 
		/// is using its own internal oscillator or whether an external frequency reference is used (usually fed through backplane).
		/// Controller class reports setting of this flag on digitizer initialization, so that setting is used by default. 
		/// This can be changed by calling Fenmenia.PXI.Components.Controller.SigGenSettingsSync(). 
		/// Users can override the setting from the Controller class and set the desired value i.e. the digitizer and IFM get reconfigured. 
		/// Then Fenmenia.PXI.Components.ISigGen.Controller returns this setting in ISigGen_Controller structure.
		/// The Fenmenia.PXI.Components.SigGen._A0285Controller passes this flag to measurement routines used.
		/// Note. Discrete Signal Generator references are a process-wide resource. 
		/// It is not uncommon (and is in fact recommended) to create a signal generator driver object in multiple places 
		/// (for example once in IFM and once in Measurement), but only open one reference. 
		/// This means that the signal generator device can be assigned to a period measurement and modified from the other object.
		/// This is often less complex but must be done with care.</param>
		public void AssignSigGenByResource(string pLOResourceString, string pRFResourceString, bool freqStandardIsInternal)
		{
			// The native flag uses -1 for true and 0 for false, not 1.
			Utility.CheckError(Imports.afMeasureFSTDll_AssignSigGenByResource(Handle, pLOResourceString, pRFResourceString, freqStandardIsInternal ? -1 : 0));
		}

		/// <summary>
		/// Assign LO and RF Path Signal Generators.
		/// </summary>
		/// <param name="sigGenHandle">Instance of signal generator device.</param>
		public void AssignSigGenByInstance(IntPtr sigGenHandle)
		{
			Utility.CheckError(Imports.afMeasureFSTDll_AssignSigGenByInstance(Handle, sigGenHandle));
		}

		/// <summary>
		/// Assign LO and RF Path Signal Generators.
		/// </summary>
		/// <param name="sigGen">ISigGen instance.</param>
		public void AssignSigGenByInstance(Fenmenia.PXI.Components.Common.ISigGenHandle sigGen)
		{
			Utility.CheckError(Imports.afMeasureFSTDll_AssignSigGenByInstance(Handle, sigGen.GetHandle()));
		}

		/// <summary>
		/// Unassign assigned SigGens.
		/// </summary>
		public void UnassignSigGenByInstance()
		{
			IntPtr _ignored;
			// The handle returned by the unassign call is not used by this class.
			Utility.CheckError(Imports.afMeasureFSTDll_UnassignSigGenByInstance(Handle, out _ignored));
		}

		/// <summary>
		/// Return a string describing the specified error code.
		/// </summary>
		/// <param name="nErrorCode">The specified error code. If 0, an empty string is returned.</param>
		/// <returns>The error message.</returns>
		public static string GetErrorMsg(FSTError nErrorCode)
		{
			return GetErrorMsg((int)nErrorCode);
		}
		/// <summary>
		/// Return a string describing the specified error code.
		/// </summary>
		/// <param name="nErrorCode">The specified error code. If 0, an empty string is returned.</param>
		/// <returns>The error message.</returns>
		public static string GetErrorMsg(MeasureError nErrorCode)
		{
			return GetErrorMsg((int)nErrorCode);
		}
		/// <summary>
		/// Return a string describing the specified warning code.
		/// </summary>
		/// <param name="nErrorCode">The specified warning code. If 0, an empty string is returned.</param>
		/// <returns>The error message.</returns>
		public static string GetErrorMsg(MeasureWarning nErrorCode)
		{
			return GetErrorMsg((int)nErrorCode);
		}
		/// <summary>
		/// Return a string describing the specified error code.
		/// </summary>
		/// <param name="nErrorCode">The specified error code. If 0, an empty string is returned.</param>
		/// <returns>The error message.</returns>
		public static string GetErrorMsg(int nErrorCode)
		{
			// This method is static and may be called before any FST exists, so it fails with a
			// clear exception if the DLL was never loaded.
			if (!Utility.DllLoaded)
			{
				throw new MeasurementException("Measurement Library DLL not loaded");
			}
			int strLen;
			Utility.CheckError(Imports.afMeasureFSTDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out strLen));
			// Capacity is one more than the reported length to leave room for the terminator; for
			// a length of 40 the builder holds 41 characters.
			System.Text.StringBuilder str = new System.Text.StringBuilder(strLen + 1);
			Utility.CheckError(Imports.afMeasureFSTDll_GetErrorMsg(IntPtr.Zero, nErrorCode, str, strLen));
			return str.ToString();
		}

		/// <summary>
		/// Unlike GetErrorMsg this never throws: any failure, or an unloaded DLL, falls back to
		/// text such as "Error Code: -5", so it can be used while building an error message.
		/// </summary>
		internal static string GetErrorMsgInternal(int nErrorCode)
		{
			if (Utility.DllLoaded)
			{
				int strLen;
				long retVal = Imports.afMeasureFSTDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out strLen);
				// A negative return value means the native call failed.
				if (retVal >= 0)
				{
					System.Text.StringBuilder str = new System.Text.StringBuilder(strLen + 1);
					retVal = Imports.afMeasureFSTDll_GetErrorMsg(IntPtr.Zero, nErrorCode, str, strLen);
					if (retVal >= 0)
					{
						return str.ToString();
					}
				}
			}
			return string.Format("Error Code: {0}", nErrorCode);
		}

		/// <summary>
		/// Reset all FST class settings, results and boolean flags to their default values.
		/// </summary>
		private void FSTReset()
		{
			this.sequence.FSTReset(Measurement);
		}

		/// <summary>
		/// Reset measurement.
		/// </summary>
		public void Reset()
		{
			// The native object is reset first, then the managed measurement and sequence settings
			// are brought back to their defaults.
			Utility.CheckError(Imports.afMeasureFSTDll_Reset(Handle));
			FSTReset();
		}

		/// <summary>
		/// Abort the individual measurement.
		/// </summary>
		public void AbortMeasurement()
		{
			// This stops only the current individual measurement, whereas Abort stops the whole
			// run.
			Utility.CheckError(Imports.afMeasureFSTDll_Measurement_Abort(Handle));
		}

		/// <summary>
		/// Abort the overall measurement.
		/// </summary>
		public void Abort()
		{
			Utility.CheckError(Imports.afMeasureFSTDll_Abort(Handle));
		}

		/// <summary>
		/// Wait for Measurement to complete.
		/// </summary>
		/// <param name="timeoutMilliSecs">Timeout in milliseconds. Use InstrumentFinder.InfiniteTimeout to specify an infinite timeout.</param>
		public void WaitComplete(int timeoutMilliSecs)
		{
			Utility.CheckError(Imports.afMeasureFSTDll_WaitComplete(Handle, timeoutMilliSecs));
		}

		/// <summary>
		/// Returns the status of data capture and processing.
		/// </summary>
		public CaptureState CaptureState
		{
			get
			{
				CaptureState captureState;
				Utility.CheckError(Imports.afMeasureFSTDll_CaptureState_Get(Handle, out captureState));
				return captureState;
			}
		}

		/// <summary>
		/// Returns the overall state of the measurement run.
		/// </summary>
		public bool RunState
		{
			get
			{
				int runState;
				Utility.CheckError(Imports.afMeasureFSTDll_RunState_Get(Handle, out runState));
				// Any nonzero native value counts as running.
				return (runState == 0) ? false : true;
			}
		}

		/// <summary>
		/// Copy measurement settings from the internal DLL measurement structures to an FSTMeasurement.
		/// </summary>
		public FSTMeasurement CreateMeasurementObject()
		{
			IntPtr measurementHandle;
			// Each call makes a new native measurement object holding a copy of the settings,
			// separate from the Measurement property, which wraps this instance's own handle.
			Utility.CheckError(Imports.afMeasureFSTDll_Measurement_CreateObject(Handle, out measurementHandle));
			return new FSTMeasurement(this, measurementHandle);
		}

		/// <summary>
		/// Return Complex IQ waveform data.
		/// Call this function after Fenmenia.PXI.Measure.FST.WaitComplete() has returned successfully.
		/// </summary>
		public FSTIQData GetIQData()
		{
			IntPtr iQDataHandle;
			// Each call wraps a new native IQ data handle; the data is only valid once
			// WaitComplete has returned.
			Utility.CheckError(Imports.afMeasureFSTDll_IQData_Get(Handle, out iQDataHandle));
			return new FSTIQData(this, iQDataHandle);
		}

		private FSTMeasurement measurement = null;

		/// <summary>
		/// Get the measurement settings.
		/// </summary>
		public FSTMeasurement Measurement
		{
			get
			{
				// The wrapper is created once on first access and the same instance is returned
				// afterwards.
				if (measurement == null)
				{
					measurement = new FSTMeasurement(this, Handle);
				}
				return measurement;
			}
		}

		private FSTSequence sequence = null;

		/// <summary>
		/// Get the sequence settings for FST measurement composite.
		/// </summary>
		public FSTSequence Sequence
		{
			get
			{
				// The constructor has already set this field, so this branch only matters if it is
				// cleared later.
				if (sequence == null)
				{
					sequence = new FSTSequence(this, Handle);
				}
				return sequence;
			}
		}

		private FSTResults results = null;

		/// <summary>
		/// Get the results for FST measurement composite.
		/// </summary>
		public FSTResults Results
		{
			get
			{
				if (results == null)
				{
					results = new FSTResults(this, Handle);
				}
				return results;
			}
		}

		#region Warnings

		private FSTWarningHandler warningHandler = null;

		/// <summary>
		/// Event generated when a warning occurs while executing a command.
		/// </summary>
		public event FSTWarningHandler Warning
		{
			add
			{
				// Utility.Warning is subscribed only when the first handler arrives, so this
				// instance forwards each warning once at most.
				if (warningHandler == null)
				{
					Utility.Warning += new Utility.WarningHandler(OnWarning);
				}
				warningHandler += value;
			}

			remove
			{
				warningHandler -= value;
				if (warningHandler == null)
				{
					// A new delegate over the same method and target compares equal, so this
					// removes the subscription added earlier.
					Utility.Warning -= new Utility.WarningHandler(OnWarning);
				}
			}
		}

		private void OnWarning(Enum warning)
		{
			if (warningHandler != null)
			{
				// Warnings come from the process-wide Utility.Warning, so every FST instance with
				// subscribers raises this event for them.
				warningHandler(this, new FSTWarningEventArgs(warning));
			}
		}

		#endregion Warnings
	}
}
