using System;
using System.Text;

using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;

using Fenmenia.PXI.Components.Common;

namespace Fenmenia.PXI.Measure
{
	///<summary>
	///The TD-SCDMA measurement instance: loads the measurement DLL, holds its native object and the
	///instruments assigned to it, and runs the measurement.
	///</summary>
	public class Tdscdma : TdscdmaBase
	{
		/// <summary>Constructor to create a Tdscdma instance.</summary>
		public Tdscdma() : this(null, null) {}

		/// <summary>Constructor to create a Tdscdma instance.</summary>
		public Tdscdma(string path) : this(path, null) {}

		/// <summary>Constructor to create a Tdscdma instance.</summary>
		public Tdscdma(Version version) : this(null, version) {}

		/// <summary>Constructor to create a Tdscdma instance.</summary>
		/// <param name="path">Path of the measurement DLL, or null for the default name.</param>
		/// <param name="version">Minimum version of the DLL, or null for any.</param>
		public Tdscdma(string path, Version version) : base(null, IntPtr.Zero)
		{
			Utility.LoadDLL(path, version);

			IntPtr Private;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_CreateObject(out Private));

			SetHandle(Private);
		}

		/// <summary>Get the version number of the Measure DLL.</summary>
		public Version GetVersion()
		{
			int[] Buffer = new int[4];
			Utility.CheckError(Imports.afMeasureTdscdmaDll_GetVersion(Buffer));
			return new Version(Buffer[0], Buffer[1], Buffer[2], Buffer[3]);
		}

		/// <summary>Clear and re-initialise the instance.</summary>
		public void Reset()
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_Reset(Handle));
		}

		/// <summary>Associate a digitizer with the Tdscdma instance by resource strings.</summary>
		public void AssignDigitizerByResource(string pLOResourceString, string pRFResourceString, bool freqStandardIsInternal)
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_AssignDigitizerByResource(Handle,
				pLOResourceString, pRFResourceString, freqStandardIsInternal ? -1 : 0));
		}

		/// <summary>Associate a digitizer with the Tdscdma instance by instance handle.</summary>
		public void AssignDigitizerByInstance(IntPtr digitizerHandle)
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_AssignDigitizerByInstance(Handle, digitizerHandle));
		}

		/// <summary>Associate a digitizer with the Tdscdma instance by .NET object.</summary>
		public void AssignDigitizerByInstance(IDigitizerHandle digitizer)
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_AssignDigitizerByInstance(Handle, digitizer.GetHandle()));
		}

		/// <summary>Remove the digitizer instance.</summary>
		public void UnassignDigitizerByInstance()
		{
			IntPtr Status;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_UnassignDigitizerByInstance(Handle, out Status));
		}

		/// <summary>Associate a signal generator with the Tdscdma instance by resource strings.</summary>
		public void AssignSigGenByResource(string pLOResourceString, string pRFResourceString, bool freqStandardIsInternal)
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_AssignSigGenByResource(Handle,
				pLOResourceString, pRFResourceString, freqStandardIsInternal ? -1 : 0));
		}

		/// <summary>Associate a signal generator with the Tdscdma instance by instance handle.</summary>
		public void AssignSigGenByInstance(IntPtr sigGenHandle)
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_AssignSigGenByInstance(Handle, sigGenHandle));
		}

		/// <summary>Associate a signal generator with the Tdscdma instance by .NET object.</summary>
		public void AssignSigGenByInstance(ISigGenHandle sigGen)
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_AssignSigGenByInstance(Handle, sigGen.GetHandle()));
		}

		/// <summary>Remove the signal generator instance.</summary>
		public void UnassignSigGenByInstance()
		{
			IntPtr Status;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_UnassignSigGenByInstance(Handle, out Status));
		}

		/// <summary>Get the text of the error message.</summary>
		/// <param name="nErrorCode">Error Code for which the text is required.</param>
		/// <seealso cref="TdscdmaError">TdscdmaError (Error Codes)</seealso>
		public static string GetErrorMsg(TdscdmaError nErrorCode)
		{
			return GetErrorMsg((int)nErrorCode);
		}

		/// <summary>Get the text of the error message.</summary>
		/// <param name="nErrorCode">Error Code for which the text is required.</param>
		/// <seealso cref="Fenmenia.PXI.Measure.Common.MeasureError">MeasureError (Error Codes)</seealso>
		public static string GetErrorMsg(MeasureError nErrorCode)
		{
			return GetErrorMsg((int)nErrorCode);
		}

		/// <summary>Get the text of the warning message.</summary>
		/// <param name="nErrorCode">Warning Code for which the text is required.</param>
		/// <seealso cref="TdscdmaWarning">TdscdmaWarning (Warning Codes)</seealso>
		public static string GetErrorMsg(TdscdmaWarning nErrorCode)
		{
			return GetErrorMsg((int)nErrorCode);
		}

		/// <summary>Get the text of the warning message.</summary>
		/// <param name="nErrorCode">Warning Code for which the text is required.</param>
		/// <seealso cref="Fenmenia.PXI.Measure.Common.MeasureWarning">MeasureWarning (Warning Codes)</seealso>
		public static string GetErrorMsg(MeasureWarning nErrorCode)
		{
			return GetErrorMsg((int)nErrorCode);
		}

		/// <summary>Get the text of the error message.</summary>
		/// <param name="nErrorCode">Error Code for which the text is required.</param>
		/// <returns>Text that indicates the cause of the error.</returns>
		public static string GetErrorMsg(int nErrorCode)
		{
			if (!Utility.DllLoaded)
			{
				throw new MeasurementException("Measurement Library DLL not loaded");
			}

			int Length;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out Length));

			StringBuilder Buffer = new StringBuilder(Length + 1);
			Utility.CheckError(Imports.afMeasureTdscdmaDll_GetErrorMsg(IntPtr.Zero, nErrorCode, Buffer, Length));

			return Buffer.ToString();
		}

		// Helper function to allow this function to be called without Fenmenia.PXI.Measure.Common.MeasurementException be thrown.
		// This is useful when used in exception handling.
		internal static string GetErrorMsgInternal(int nErrorCode)
		{
			if (Utility.DllLoaded)
			{
				int Length;
				long Status = Imports.afMeasureTdscdmaDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out Length);
				if (Status >= 0)
				{
					StringBuilder Buffer = new StringBuilder(Length + 1);
					Status = Imports.afMeasureTdscdmaDll_GetErrorMsg(IntPtr.Zero, nErrorCode, Buffer, Length);
					if (Status >= 0)
					{
						return Buffer.ToString();
					}
				}
			}

			return string.Format("Error Code: {0}", nErrorCode);
		}

		/// <summary>Start a measurement.</summary>
		/// <remarks>Starts a measurement using the current settings; returns before the measurement is made.</remarks>
		public void StartMeasurement()
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_Measurement_Start(Handle));
		}

		/// <summary>Abort a measurement in progress.</summary>
		public void AbortMeasurement()
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_Measurement_Abort(Handle));
		}

		//
		// Measurement Aborted
		//

		private afMeasure_Aborted_Handler_t measurementAbortedHandler = null;
		private MeasurementAbortedHandler measurementAborted = null;

		private void OnMeasurementAborted(IntPtr userData)
		{
			if (measurementAborted != null)
			{
				measurementAborted(this, new MeasurementAbortedEventArgs(ConvertIntPtrToUserObject(userData)));
			}
		}

		/// <summary>The event that is raised when the measurement is aborted.</summary>
		public event MeasurementAbortedHandler MeasurementAborted
		{
			add
			{
				if (measurementAbortedHandler == null)
				{
					measurementAbortedHandler = new afMeasure_Aborted_Handler_t(OnMeasurementAborted);
				}
				bool First = measurementAborted == null;
				measurementAborted += value;
				if (First)
				{
					Utility.CheckError(Imports.afMeasureTdscdmaDll_InstallMeasAbortedCallback(Handle,
						measurementAbortedHandler, ConvertUserObjectToIntPtr(null)));
				}
			}

			remove
			{
				measurementAborted -= value;
				if (measurementAborted == null)
				{
					Utility.CheckError(Imports.afMeasureTdscdmaDll_InstallMeasAbortedCallback(Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}

		/// <summary>The measurement mode property.</summary>
		/// <value>Single, Continuous or RepeatNTimes.</value>
		public RunMode RunMode
		{
			get
			{
				RunMode value;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Measurement_RunMode_Get(Handle, out value));
				return value;
			}

			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Measurement_RunMode_Set(Handle, value));
			}
		}

		/// <summary>Whether or not any results are pending.</summary>
		public bool ResultsAvailable
		{
			get
			{
				int Available;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Measurement_ResultsAvailable_Get(Handle, out Available));
				return Available != 0;
			}
		}

		/// <summary>Whether or not new results are pending.</summary>
		public bool NewResultsAvailable
		{
			get
			{
				int Available;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_Measurement_NewResultsAvailable_Get(Handle, out Available));
				return Available != 0;
			}
		}

		//
		// Results Available
		//

		private afMeasure_ResultsAvailable_Handler_t measurementResultsAvailableHandler = null;
		private MeasurementResultsAvailableHandler measurementResultsAvailable = null;

		private void OnMeasurementResultsAvailable(IntPtr userData)
		{
			if (measurementResultsAvailable != null)
			{
				measurementResultsAvailable(this, new MeasurementResultsAvailableEventArgs(ConvertIntPtrToUserObject(userData)));
			}
		}

		/// <summary>The event that is raised when the measurement is finished and new results are available.</summary>
		public event MeasurementResultsAvailableHandler ResultsSetAvailable
		{
			add
			{
				if (measurementResultsAvailableHandler == null)
				{
					measurementResultsAvailableHandler = new afMeasure_ResultsAvailable_Handler_t(OnMeasurementResultsAvailable);
				}
				bool First = measurementResultsAvailable == null;
				measurementResultsAvailable += value;
				if (First)
				{
					Utility.CheckError(Imports.afMeasureTdscdmaDll_Measurement_InstallResultsAvailableCallback(Handle,
						measurementResultsAvailableHandler, ConvertUserObjectToIntPtr(null)));
				}
			}

			remove
			{
				measurementResultsAvailable -= value;
				if (measurementResultsAvailable == null)
				{
					Utility.CheckError(Imports.afMeasureTdscdmaDll_Measurement_InstallResultsAvailableCallback(Handle,
						null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}

		//
		// Get input loss.
		//

		private afMeasure_GetLoss_Handler_t getInputLossHandler = null;
		private GetLossHandler getInputLoss = null;

		private float OnGetInputLoss(IntPtr userData, double frequency)
		{
			if (getInputLoss != null)
			{
				return getInputLoss(this, new GetLossEventArgs(frequency, ConvertIntPtrToUserObject(userData)));
			}
			return 0.0f;
		}

		/// <summary>Callback for determining the pre RF-input loss for an arbitrary frequency.</summary>
		/// <remarks>The handler returns the loss in dB before the RF input at the given frequency; a larger
		/// positive number means a smaller signal level at the RF input.</remarks>
		public event GetLossHandler GetInputLoss
		{
			add
			{
				if (getInputLossHandler == null)
				{
					getInputLossHandler = new afMeasure_GetLoss_Handler_t(OnGetInputLoss);
				}
				bool First = getInputLoss == null;
				getInputLoss += value;
				if (First)
				{
					Utility.CheckError(Imports.afMeasureTdscdmaDll_InstallGetInputLossHandler(Handle, getInputLossHandler, ConvertUserObjectToIntPtr(null)));
				}
			}

			remove
			{
				getInputLoss -= value;
				if (getInputLoss == null)
				{
					Utility.CheckError(Imports.afMeasureTdscdmaDll_InstallGetInputLossHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}

		//
		// Get output loss.
		//

		private afMeasure_GetLoss_Handler_t getOutputLossHandler = null;
		private GetLossHandler getOutputLoss = null;

		private float OnGetOutputLoss(IntPtr userData, double frequency)
		{
			if (getOutputLoss != null)
			{
				return getOutputLoss(this, new GetLossEventArgs(frequency, ConvertIntPtrToUserObject(userData)));
			}
			return 0.0f;
		}

		/// <summary>Callback for determining the post RF-output loss for an arbitrary frequency.</summary>
		/// <remarks>The handler returns the loss in dB after the signal generator's RF output at the given
		/// frequency.</remarks>
		public event GetLossHandler GetOutputLoss
		{
			add
			{
				if (getOutputLossHandler == null)
				{
					getOutputLossHandler = new afMeasure_GetLoss_Handler_t(OnGetOutputLoss);
				}
				bool First = getOutputLoss == null;
				getOutputLoss += value;
				if (First)
				{
					Utility.CheckError(Imports.afMeasureTdscdmaDll_InstallGetOutputLossHandler(Handle, getOutputLossHandler, ConvertUserObjectToIntPtr(null)));
				}
			}

			remove
			{
				getOutputLoss -= value;
				if (getOutputLoss == null)
				{
					Utility.CheckError(Imports.afMeasureTdscdmaDll_InstallGetOutputLossHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}

		//
		// ARB file
		//

		/// <summary>The ARB file that the signal generator plays.</summary>
		public string ARBFilePath
		{
			get
			{
				int Length;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ARBFilePath_GetLength(Handle, out Length));
				StringBuilder Buffer = new StringBuilder(Length + 1);
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ARBFilePath_Get(Handle, Buffer, Length));
				return Buffer.ToString();
			}

			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_ARBFilePath_Set(Handle, value));
			}
		}

		private afMeasure_ARBFile_Handler_t arbFileHandler = null;
		private ARBFileHandler arbFile = null;

		private void OnARBFile(IntPtr userData, int progress, int files)
		{
			if (arbFile != null)
			{
				arbFile(this, new ARBFileEventArgs(progress, files, ConvertIntPtrToUserObject(userData)));
			}
		}

		/// <summary>The event that reports the progress of loading the ARB files.</summary>
		public event ARBFileHandler ARBFile
		{
			add
			{
				if (arbFileHandler == null)
				{
					arbFileHandler = new afMeasure_ARBFile_Handler_t(OnARBFile);
				}
				bool First = arbFile == null;
				arbFile += value;
				if (First)
				{
					Utility.CheckError(Imports.afMeasureTdscdmaDll_InstallARBFileHandler(Handle, arbFileHandler, ConvertUserObjectToIntPtr(null)));
				}
			}

			remove
			{
				arbFile -= value;
				if (arbFile == null)
				{
					Utility.CheckError(Imports.afMeasureTdscdmaDll_InstallARBFileHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
				}
			}
		}

		/// <summary>The lock status of the RF.</summary>
		public bool RFReferenceLocked
		{
			get
			{
				int Locked;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_RFReferenceLocked_Get(Handle, out Locked));
				return Locked != 0;
			}
		}

		/// <summary>The lock status of the PXI digitizer.</summary>
		public bool DigitizerReferenceLocked
		{
			get
			{
				int Locked;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_DigitizerReferenceLocked_Get(Handle, out Locked));
				return Locked != 0;
			}
		}

		/// <value>Allows clients to store a single value of their choice with a measurement instance.</value>
		public IntPtr FenmeniaPrivateData
		{
			set
			{
				Utility.CheckError(Imports.afMeasureTdscdmaDll_FenmeniaPrivateData_Set(Handle, value));
			}
		}

		/// <value>Access to the measurement DLL internals for developers who have licensed them.</value>
		private IntPtr TestInterface
		{
			get
			{
				IntPtr Interface;
				Utility.CheckError(Imports.afMeasureTdscdmaDll_TestInterface_Get(Handle, out Interface));
				return Interface;
			}
		}

		private TdscdmaMeasurement measurement = null;
		/// <summary>The measurement object that allows control of a measurement.</summary>
		public TdscdmaMeasurement Measurement
		{
			get
			{
				if (measurement == null)
				{
					measurement = new TdscdmaMeasurement(this, Handle);
				}
				return measurement;
			}
		}

		/// <summary>Obtain a results object without any ties to an on-going measurement.</summary>
		public TdscdmaResults GetResultsSet()
		{
			IntPtr Private;
			Utility.CheckError(Imports.afMeasureTdscdmaDll_ResultsSet_Get(Handle, out Private));
			return new TdscdmaResults(this, Private);
		}

		private TdscdmaResults results = null;
		/// <summary>The results object that obtains the results of the last measurement.</summary>
		public TdscdmaResults Results
		{
			get
			{
				if (results == null)
				{
					results = new TdscdmaResults(this, Handle);
				}
				return results;
			}
		}

		//
		// Tdscdma Warnings
		//

		private TdscdmaWarningHandler warningHandler = null;

		private void OnWarning(Enum warning)
		{
			if (warningHandler != null)
			{
				warningHandler(this, new TdscdmaWarningEventArgs(warning));
			}
		}

		/// <summary>The event that is raised for a Tdscdma warning.</summary>
		public event TdscdmaWarningHandler Warning
		{
			add
			{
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
					Utility.Warning -= new Utility.WarningHandler(OnWarning);
				}
			}
		}

		#region TdscdmaResultAttribute Class.

		/// <summary>This attribute marks the C# properties and methods that give a result, so that the
		/// results of a results set can be found through reflection.</summary>
		[AttributeUsage(AttributeTargets.Method |
						AttributeTargets.Property,
						Inherited = true, AllowMultiple = false)]
		public class TdscdmaResultAttribute : ResultAttribute
		{
			private TdscdmaMeasId measId;

			public TdscdmaResultAttribute(string name, TdscdmaMeasId measId, bool statistics) :
				base(name, (int)measId, statistics)
			{
				this.measId = measId;
			}

			public TdscdmaResultAttribute(string name, TdscdmaMeasId measId) : this(name, measId, false)
			{
			}

			public TdscdmaResultAttribute(string name) : base(name)
			{
				this.measId = TdscdmaMeasId.All;
			}

			public TdscdmaMeasId Id
			{
				get
				{
					return measId;
				}
			}
		}

		#endregion
	}
}
