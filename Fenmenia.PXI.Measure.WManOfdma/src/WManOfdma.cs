using System;
using System.Text;

using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// The WiMAX OFDMA measurement instance: loads the measurement DLL, holds its native object and the
    /// instruments assigned to it, and runs the measurement.
    /// </summary>
    public class WManOfdma : WManOfdmaBase
    {
        /// <summary>Constructor to create a WManOfdma instance.</summary>
        public WManOfdma() : this(null, null) {}

        /// <summary>Constructor to create a WManOfdma instance.</summary>
        public WManOfdma(string path) : this(path, null) {}

        /// <summary>Constructor to create a WManOfdma instance.</summary>
        public WManOfdma(Version version) : this(null, version) {}

        /// <summary>Constructor to create a WManOfdma instance.</summary>
        /// <param name="path">Path of the measurement DLL, or null for the default name.</param>
        /// <param name="version">Minimum version of the DLL, or null for any.</param>
        public WManOfdma(string path, Version version) : base(null, IntPtr.Zero)
        {
            Utility.LoadDLL(path, version);

            IntPtr Private;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_CreateObject(out Private));

            SetHandle(Private);
        }

        /// <summary>Get the version number of the Measure DLL.</summary>
        public Version GetVersion()
        {
            int[] Buffer = new int[4];
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_GetVersion(Buffer));
            return new Version(Buffer[0], Buffer[1], Buffer[2], Buffer[3]);
        }

        /// <summary>Clear and re-initialise the instance.</summary>
        public void Reset()
        {
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_Reset(Handle));
        }

        /// <summary>Associate a digitizer with the WManOfdma instance by resource strings.</summary>
        public void AssignDigitizerByResource(string pLOResourceString, string pRFResourceString, bool freqStandardIsInternal)
        {
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_AssignDigitizerByResource(Handle,
                pLOResourceString, pRFResourceString, freqStandardIsInternal ? -1 : 0));
        }

        /// <summary>Associate a digitizer with the WManOfdma instance by instance handle.</summary>
        public void AssignDigitizerByInstance(IntPtr digitizerHandle)
        {
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_AssignDigitizerByInstance(Handle, digitizerHandle));
        }

        /// <summary>Remove the digitizer instance.</summary>
        public void UnassignDigitizerByInstance()
        {
            IntPtr Status;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_UnassignDigitizerByInstance(Handle, out Status));
        }

        /// <summary>Get the text of the error message.</summary>
        /// <param name="nErrorCode">Error Code for which the text is required.</param>
        /// <seealso cref="WManOfdmaError">WManOfdmaError (Error Codes)</seealso>
        public static string GetErrorMsg(WManOfdmaError nErrorCode)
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
        /// <seealso cref="WManOfdmaWarning">WManOfdmaWarning (Warning Codes)</seealso>
        public static string GetErrorMsg(WManOfdmaWarning nErrorCode)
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
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out Length));

            StringBuilder Buffer = new StringBuilder(Length + 1);
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_GetErrorMsg(IntPtr.Zero, nErrorCode, Buffer, Length));

            return Buffer.ToString();
        }

        // Helper function to allow this function to be called without Fenmenia.PXI.Measure.Common.MeasurementException be thrown.
        // This is useful when used in exception handling.
        internal static string GetErrorMsgInternal(int nErrorCode)
        {
            if (Utility.DllLoaded)
            {
                int Length;
                long Status = Imports.afMeasureWManOfdmaDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out Length);
                if (Status >= 0)
                {
                    StringBuilder Buffer = new StringBuilder(Length + 1);
                    Status = Imports.afMeasureWManOfdmaDll_GetErrorMsg(IntPtr.Zero, nErrorCode, Buffer, Length);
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
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_Measurement_Start(Handle));
        }

        /// <summary>Abort a measurement in progress.</summary>
        public void AbortMeasurement()
        {
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_Measurement_Abort(Handle));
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
                    Utility.CheckError(Imports.afMeasureWManOfdmaDll_InstallMeasAbortedCallback(Handle,
                        measurementAbortedHandler, ConvertUserObjectToIntPtr(null)));
                }
            }

            remove
            {
                measurementAborted -= value;
                if (measurementAborted == null)
                {
                    Utility.CheckError(Imports.afMeasureWManOfdmaDll_InstallMeasAbortedCallback(Handle, null, ConvertUserObjectToIntPtr(null)));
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
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Measurement_RunMode_Get(Handle, out value));
                return value;
            }

            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Measurement_RunMode_Set(Handle, value));
            }
        }

        /// <summary>Whether or not any results are pending.</summary>
        public bool ResultsAvailable
        {
            get
            {
                int Available;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Measurement_ResultsAvailable_Get(Handle, out Available));
                return Available != 0;
            }
        }

        /// <summary>Whether or not new results are pending.</summary>
        public bool NewResultsAvailable
        {
            get
            {
                int Available;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_Measurement_NewResultsAvailable_Get(Handle, out Available));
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
                    Utility.CheckError(Imports.afMeasureWManOfdmaDll_Measurement_InstallResultsAvailableCallback(Handle,
                        measurementResultsAvailableHandler, ConvertUserObjectToIntPtr(null)));
                }
            }

            remove
            {
                measurementResultsAvailable -= value;
                if (measurementResultsAvailable == null)
                {
                    Utility.CheckError(Imports.afMeasureWManOfdmaDll_Measurement_InstallResultsAvailableCallback(Handle,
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
                    Utility.CheckError(Imports.afMeasureWManOfdmaDll_InstallGetLossHandler(Handle, getInputLossHandler, ConvertUserObjectToIntPtr(null)));
                }
            }

            remove
            {
                getInputLoss -= value;
                if (getInputLoss == null)
                {
                    Utility.CheckError(Imports.afMeasureWManOfdmaDll_InstallGetLossHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
                }
            }
        }

        /// <summary>The lock status of the RF.</summary>
        public bool RFReferenceLocked
        {
            get
            {
                int Locked;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_RFReferenceLocked_Get(Handle, out Locked));
                return Locked != 0;
            }
        }

        /// <summary>The lock status of the PXI digitizer.</summary>
        public bool DigitizerReferenceLocked
        {
            get
            {
                int Locked;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_DigitizerReferenceLocked_Get(Handle, out Locked));
                return Locked != 0;
            }
        }

        /// <value>Allows clients to store a single value of their choice with a measurement instance.</value>
        public IntPtr FenmeniaPrivateData
        {
            set
            {
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_FenmeniaPrivateData_Set(Handle, value));
            }
        }

        /// <value>Access to the measurement DLL internals for developers who have licensed them.</value>
        private IntPtr TestInterface
        {
            get
            {
                IntPtr Interface;
                Utility.CheckError(Imports.afMeasureWManOfdmaDll_TestInterface_Get(Handle, out Interface));
                return Interface;
            }
        }

        private WManOfdmaMeasurement measurement = null;
        /// <summary>The measurement object that allows control of a measurement.</summary>
        public WManOfdmaMeasurement Measurement
        {
            get
            {
                if (measurement == null)
                {
                    measurement = new WManOfdmaMeasurement(this, Handle);
                }
                return measurement;
            }
        }

        /// <summary>Obtain a results object without any ties to an on-going measurement.</summary>
        public WManOfdmaResults GetResultsSet()
        {
            IntPtr Private;
            Utility.CheckError(Imports.afMeasureWManOfdmaDll_ResultsSet_Get(Handle, out Private));
            return new WManOfdmaResults(this, Private);
        }

        private WManOfdmaResults results = null;
        /// <summary>The results object that obtains the results of the last measurement.</summary>
        public WManOfdmaResults Results
        {
            get
            {
                if (results == null)
                {
                    results = new WManOfdmaResults(this, Handle);
                }
                return results;
            }
        }

        //
        // WManOfdma Warnings
        //

        private WManOfdmaWarningHandler warningHandler = null;

        private void OnWarning(Enum warning)
        {
            if (warningHandler != null)
            {
                warningHandler(this, new WManOfdmaWarningEventArgs(warning));
            }
        }

        /// <summary>The event that is raised for a WManOfdma warning.</summary>
        public event WManOfdmaWarningHandler Warning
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

        #region WManOfdmaResultAttribute Class.

        /// <summary>This attribute marks the C# properties and methods that give a result, so that the
        /// results of a results set can be found through reflection.</summary>
        [AttributeUsage(AttributeTargets.Method |
                        AttributeTargets.Property,
                        Inherited = true, AllowMultiple = false)]
        public class WManOfdmaResultAttribute : ResultAttribute
        {
            private WManOfdmaMeasId measId;

            public WManOfdmaResultAttribute(string name, WManOfdmaMeasId measId, bool statistics) :
                base(name, (int)measId, statistics)
            {
                this.measId = measId;
            }

            public WManOfdmaResultAttribute(string name) : base(name)
            {
                this.measId = WManOfdmaMeasId.All;
            }

            public WManOfdmaMeasId Id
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
