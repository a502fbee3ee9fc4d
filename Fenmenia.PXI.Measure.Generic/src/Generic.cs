/*
 * Wraps a native generic-measurement library in a managed class. The constructors load the DLL,
 * create a native object and keep its handle, and most members pass that handle to an Imports
 * function and send the returned status through Utility.CheckError. Native abort,
 * results-available and input-loss callbacks are bridged to .NET events: the bridge delegate is
 * created once, handed to the library when the first subscriber arrives, and replaced by null when
 * the last one leaves. Error text is read in two steps, length first and then the string, and the
 * Measurement and Results wrappers are created on first use and cached, both sharing this object's
 * handle.
 */
using System;
using System.Text;

namespace Fenmenia.PXI.Measure
{
#region Generic
	public class Generic : GenericBase
	{
#region Constructor
	public Generic() : this(null, null) { }
	public Generic(string path) : this(path, null) { }
	public Generic(Version version) : this(null, version) { }
	/// <summary>
	/// The base class starts with a zero handle, and SetHandle is called only after the native
	/// create succeeds. LoadDLL has to run first because CreateObject is itself a call into that
	/// DLL.
	/// </summary>
	public Generic(string path, Version version) : base(null, IntPtr.Zero)
	{
		Utility.LoadDLL(path, version);

		// Create the object
		IntPtr handle;
		Utility.CheckError(Imports.afMeasureGenericDll_CreateObject(out handle));
		this.SetHandle(handle);
	}
#endregion

		/// <summary>
		/// Needs no object handle, since the native call fills a four-int array; a result of
		/// {1,2,3,4} becomes Version 1.2.3.4.
		/// </summary>
		public Version GetVersion()
		{
			int[] version = new int[4];
			Utility.CheckError(Imports.afMeasureGenericDll_GetVersion(version));
			return new Version(version[0], version[1], version[2], version[3]);
		}

		public void Reset()
		{
			Utility.CheckError(Imports.afMeasureGenericDll_Reset(this.Handle));
		}

		public void AssignDigitizerByResource(String pLOResourceString, String pRFResourceString, bool freqStandardIsInternal)
		{
			// The native flag is an int, so true is sent as -1 and false as 0.
			Utility.CheckError(Imports.afMeasureGenericDll_AssignDigitizerByResource(this.Handle, pLOResourceString, pRFResourceString, freqStandardIsInternal ? -1 : 0));
		}
		public void AssignDigitizerByInstance(IntPtr digitizerHandle)
		{
			Utility.CheckError(Imports.afMeasureGenericDll_AssignDigitizerByInstance(this.Handle, digitizerHandle));
		}

		public void AssignDigitizerByInstance(Fenmenia.PXI.Components.Common.IDigitizerHandle digitizer)
		{
			Utility.CheckError(Imports.afMeasureGenericDll_AssignDigitizerByInstance(this.Handle, digitizer.GetHandle()));
		}

		public void UnassignDigitizerByInstance()
		{
			// The library returns the digitizer handle it released through this out value; this
			// method does not keep or return it.
			IntPtr digitizerHandle;
			Utility.CheckError(Imports.afMeasureGenericDll_UnassignDigitizerByInstance(this.Handle, out digitizerHandle));
		}

		/// <summary>
		/// The enum overloads only cast to int and share the int lookup below, so every code family
		/// gets its text the same way.
		/// </summary>
		public static String GetErrorMsg(GenericError nErrorCode)
		{
			return Generic.GetErrorMsg((int)nErrorCode);
		}
		public static String GetErrorMsg(Common.MeasureError nErrorCode)
		{
			return Generic.GetErrorMsg((int)nErrorCode);
		}
		public static String GetErrorMsg(GenericWarning nErrorCode)
		{
			return Generic.GetErrorMsg((int)nErrorCode);
		}
		public static String GetErrorMsg(Common.MeasureWarning nErrorCode)
		{
			return Generic.GetErrorMsg((int)nErrorCode);
		}
		public static String GetErrorMsg(int nErrorCode)
		{
			// Fails fast instead of calling into a library that is not loaded.
			if (!Utility.DllLoaded) throw new Common.MeasurementException("Measurement Library DLL not loaded");
			int nErrorMessageLength;
			Utility.CheckError(Imports.afMeasureGenericDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out nErrorMessageLength));
			// Capacity is the reported length plus one for the terminator, while the plain length
			// is passed as the size: for a 20-character message the builder holds 21 and the call
			// is told 20.
			StringBuilder s = new StringBuilder(nErrorMessageLength + 1);
			Utility.CheckError(Imports.afMeasureGenericDll_GetErrorMsg(IntPtr.Zero, nErrorCode, s, nErrorMessageLength));
			return s.ToString();
		}

		/// <summary>
		/// Unlike GetErrorMsg, never throws. A missing DLL or a negative status from either native
		/// call falls through to the generic text, so code -5 yields "Error Code: -5".
		/// </summary>
		internal static String GetErrorMsgInternal(int nErrorCode)
		{
			if (Utility.DllLoaded)
			{
				int nErrorMessageLength;
				long status = Imports.afMeasureGenericDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out nErrorMessageLength);
				// Status values of zero or more count as success, the same split used for each
				// step here.
				if (status >= 0)
				{
					StringBuilder s = new StringBuilder(nErrorMessageLength + 1);
					status = Imports.afMeasureGenericDll_GetErrorMsg(IntPtr.Zero, nErrorCode, s, nErrorMessageLength);
					if (status >= 0)
					{
						return s.ToString();
					} // if (status >= 0)
				}
			}
			return String.Format("Error Code: {0}", nErrorCode);
		}

		/// <summary>
		/// The bridge delegates are kept in fields so the delegate given to native code stays
		/// referenced while this object lives. Each one is created on the first subscription to its
		/// event.
		/// </summary>
		private afMeasure_Aborted_Handler_t measurementAbortedHandler = null;
		private afMeasure_ResultsAvailable_Handler_t measurementResultsAvailableHandler = null;
		private afMeasure_GetLoss_Handler_t getInputLossHandler = null;

		public void StartMeasurement()
		{
			Utility.CheckError(Imports.afMeasureGenericDll_Measurement_Start(this.Handle));
		}

		public void AbortMeasurement()
		{
			Utility.CheckError(Imports.afMeasureGenericDll_Measurement_Abort(this.Handle));
		}

		public Common.CaptureState CaptureState
		{
			get
			{
				Common.CaptureState retval;
				Utility.CheckError(Imports.afMeasureGenericDll_Measurement_CaptureState_Get(this.Handle, out retval));
				return retval;
			}
		}

		public bool RunState
		{
			get
			{
				int retval;
				Utility.CheckError(Imports.afMeasureGenericDll_Measurement_RunState_Get(this.Handle, out retval));
				// The library reports run state as an int, and any nonzero value means true.
				return (retval != 0);
			}
		}

		public event Common.MeasurementAbortedHandler MeasurementAborted
		{
			add
			{
				if (this.measurementAbortedHandler == null)
				{
					this.measurementAbortedHandler = new afMeasure_Aborted_Handler_t(OnMeasurementAborted);
				}
				// Checked before the += so the callback is installed only when the event goes from
				// zero to one subscriber. Later subscribers just join the multicast delegate.
				bool addHandler = (this.measurementAborted == null);
				this.measurementAborted += value;
				if (addHandler)
				{
					Utility.CheckError(Imports.afMeasureGenericDll_InstallMeasAbortedCallback(this.Handle, this.measurementAbortedHandler, ConvertUserObjectToIntPtr(null)));
				}
			}
			remove
			{
				this.measurementAborted -= value;
				// Once the last subscriber is gone, installing a null callback stops the library
				// from calling into this object.
				if (this.measurementAborted == null)
				{
					Utility.CheckError(Imports.afMeasureGenericDll_InstallMeasAbortedCallback(this.Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}
		private Common.MeasurementAbortedHandler measurementAborted = null;
		/// <summary>
		/// Called by the library. The user-data pointer is turned back into an object for the event
		/// args, and the event is raised only if someone is still subscribed.
		/// </summary>
		private void OnMeasurementAborted(IntPtr userData)
		{
			if (null != this.measurementAborted)
			{
				this.measurementAborted(this, new Common.MeasurementAbortedEventArgs(ConvertIntPtrToUserObject(userData)));
			}
		}

		public Common.RunMode RunMode
		{
			get
			{
				Common.RunMode retval;
				Utility.CheckError(Imports.afMeasureGenericDll_Measurement_RunMode_Get(this.Handle, out retval));
				return retval;
			}
			set
			{
				Utility.CheckError(Imports.afMeasureGenericDll_Measurement_RunMode_Set(this.Handle, value));
			}
		}

		public bool ResultsAvailable
		{
			get
			{
				int retval;
				Utility.CheckError(Imports.afMeasureGenericDll_Measurement_ResultsAvailable_Get(this.Handle, out retval));
				return (retval != 0);
			}
		}

		public bool NewResultsAvailable
		{
			get
			{
				int retval;
				Utility.CheckError(Imports.afMeasureGenericDll_Measurement_NewResultsAvailable_Get(this.Handle, out retval));
				return (retval != 0);
			}
		}

		public event Common.MeasurementResultsAvailableHandler ResultsSetAvailable
		{
			add
			{
				if (this.measurementResultsAvailableHandler == null)
				{
					this.measurementResultsAvailableHandler = new afMeasure_ResultsAvailable_Handler_t(OnMeasurementResultsAvailable);
				}
				// Same first-subscriber rule as MeasurementAborted: install on the first add,
				// uninstall with null when the list empties.
				bool addHandler = (this.measurementResultsAvailable == null);
				this.measurementResultsAvailable += value;
				if (addHandler)
				{
					Utility.CheckError(Imports.afMeasureGenericDll_Measurement_InstallResultsAvailableCallback(this.Handle, this.measurementResultsAvailableHandler, ConvertUserObjectToIntPtr(null)));
				}
			}
			remove
			{
				this.measurementResultsAvailable -= value;
				if (this.measurementResultsAvailable == null)
				{
					Utility.CheckError(Imports.afMeasureGenericDll_Measurement_InstallResultsAvailableCallback(this.Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}
		private Common.MeasurementResultsAvailableHandler measurementResultsAvailable = null;
		private void OnMeasurementResultsAvailable(IntPtr userData)
		{
			if (null != this.measurementResultsAvailable)
			{
				this.measurementResultsAvailable(this, new Common.MeasurementResultsAvailableEventArgs(ConvertIntPtrToUserObject(userData)));
			}
		}

		public event Common.GetLossHandler GetInputLoss
		{
			add
			{
				if (this.getInputLossHandler == null)
				{
					this.getInputLossHandler = new afMeasure_GetLoss_Handler_t(OnGetInputLoss);
				}
				// Same install and uninstall rule as the other bridged events, applied to the
				// input-loss handler.
				bool addHandler = (this.getInputLoss == null);
				this.getInputLoss += value;
				if (addHandler)
				{
					Utility.CheckError(Imports.afMeasureGenericDll_InstallGetInputLossHandler(this.Handle, this.getInputLossHandler, ConvertUserObjectToIntPtr(null)));
				}
			}
			remove
			{
				this.getInputLoss -= value;
				if (this.getInputLoss == null)
				{
					Utility.CheckError(Imports.afMeasureGenericDll_InstallGetInputLossHandler(this.Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}
		private Common.GetLossHandler getInputLoss = null;
		/// <summary>
		/// Returns the loss value to the library. With no subscriber the result is 0, and with
		/// several subscribers the multicast call returns the value from the last one invoked.
		/// </summary>
		private Single OnGetInputLoss(IntPtr userData, double frequency)
		{
			if (null != this.getInputLoss)
			{
				return this.getInputLoss(this, new Common.GetLossEventArgs(frequency, ConvertIntPtrToUserObject(userData)));
			} // if (null != this.getInputLoss)
			return (Single)0;
		}

		public bool RFReferenceLocked
		{
			get
			{
				int retval;
				Utility.CheckError(Imports.afMeasureGenericDll_RFReferenceLocked_Get(this.Handle, out retval));
				return (retval != 0);
			}
		}
		public bool DigitizerReferenceLocked
		{
			get
			{
				int retval;
				Utility.CheckError(Imports.afMeasureGenericDll_DigitizerReferenceLocked_Get(this.Handle, out retval));
				return (retval != 0);
			}
		}

		private IntPtr TestInterface
		{
			get
			{
				IntPtr retval;
				Utility.CheckError(Imports.afMeasureGenericDll_TestInterface_Get(this.Handle, out retval));
				return retval;
			}
		}

		/// <summary>
		/// Write-only, and the value is passed straight to the native object.
		/// </summary>
		public IntPtr FenmeniaPrivateData
		{
			set
			{
				Utility.CheckError(Imports.afMeasureGenericDll_FenmeniaPrivateData_Set(this.Handle, value));
			}
		}

		private GenericMeasurement measurement = null;
		public GenericMeasurement Measurement
		{
			get
			{
				if (this.measurement == null)
				{
					// Created once and reused, built on this object's own handle rather than a
					// separate native handle.
					this.measurement = new GenericMeasurement(this, this.Handle);
				}
				return this.measurement;
			}
		}

		/// <summary>
		/// Builds a new wrapper on each call around a handle fetched from the library, unlike
		/// Results, which caches one wrapper on this object's handle.
		/// </summary>
		public GenericResults GetResultsSet()
		{
			IntPtr handle;
			Utility.CheckError(Imports.afMeasureGenericDll_ResultsSet_Get(this.Handle, out handle));
			return new GenericResults(this, handle);
		}

		private GenericResults results = null;
		public GenericResults Results
		{
			get
			{
				if (this.results == null)
				{
					this.results = new GenericResults(this, this.Handle);
				}
				return this.results;
			}
		}

		private GenericWarningHandler warningHandler = null;
		public event GenericWarningHandler Warning
		{
			add
			{
				// Subscribes to the static Utility.Warning only when the first local handler is
				// added. The remove path unsubscribes when the list empties, which works because
				// delegates compare equal by target and method.
				if (this.warningHandler == null)
				{
					Utility.Warning += new Utility.WarningHandler(OnWarning);
				}
				this.warningHandler += value;
			}
			remove
			{
				this.warningHandler -= value;
				if (this.warningHandler == null)
				{
					Utility.Warning -= new Utility.WarningHandler(OnWarning);
				}
			}
		}
		
		private void OnWarning(Enum warning)
		{
			if (this.warningHandler != null)
			{
				// Re-raises a library-wide warning with this instance as the sender.
				this.warningHandler(this, new GenericWarningEventArgs(warning));
			}
		}

#region Attributes
		/// <summary>
		/// Marks a result member with its display name, the measurement it belongs to and whether
		/// it carries statistics. The name-only constructor leaves the id as GenericMeasId.All.
		/// </summary>
		[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
		public class GenericResultAttribute: Fenmenia.PXI.Measure.Common.Private.ResultAttribute
		{
			public GenericResultAttribute(String name, GenericMeasId measId, bool statistics)
				: base(name, (int)measId, statistics)
			{
				this.measId = measId;
			}
			public GenericResultAttribute(String name)
				: base(name)
			{
				this.measId = GenericMeasId.All;
			}

			private GenericMeasId measId;

			public GenericMeasId Id
			{
				get
				{
					return this.measId;
				}
			}
		}
#endregion
	}
#endregion
}
