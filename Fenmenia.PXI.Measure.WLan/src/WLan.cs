//==============================================================================
// File Name   : WLan.cs
//
// Description : This file is part of the .NET wrapper around the
//               Measurement DLLs.  It provides the bulk of the methods that
//               wrap the DLL itself, enabling simpler access to the CSD for 
//               applications.
//------------------------------------------------------------------------------


using System;
using System.Text;
using System.Runtime.InteropServices;

using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;

using Fenmenia.PXI.Components.Common;

namespace Fenmenia.PXI.Measure
{
    public class WLan : WLanBase
    {

        /// <summary>Constructor to create a WLan instance.</summary>
        public WLan() : this(null, null) {}

        /// <summary>Constructor to create a WLan instance.</summary>
        public WLan(string path) : this(path, null) {}

        /// <summary>Constructor to create a WLan instance.</summary>
        public WLan(Version version) : this(null, version) {}

        public WLan(string path, Version version) : base(null, IntPtr.Zero)
        {

            // The native DLL must be loaded before any import is called, so this comes ahead of
            // CreateObject.
            Utility.LoadDLL(path, version);

            IntPtr Private;
            // The base is built with a zero handle; the real handle only exists after CreateObject
            // succeeds. If CheckError throws, the handle is never set.
            Utility.CheckError(Imports.afMeasureWLanDll_CreateObject(out Private));

            // SetHandle comes after the error check, so a failed create never leaves a half-made
            // handle in place.
            SetHandle(Private);
        }

        /// <summary>Get the version number of the Measure DLL.</summary>
        public Version GetVersion()
        {
            // The native call fills four integers, which become the major, minor, build and
            // revision parts of the Version, in that order.
            int[] Buffer = new int[4];
            Utility.CheckError(Imports.afMeasureWLanDll_GetVersion(Buffer));
            return new Version(Buffer[0], Buffer[1], Buffer[2], Buffer[3]);
        }


        /// <summary>Clear and re-initialise the instance.</summary>
        public void Reset()
        {
            Utility.CheckError(Imports.afMeasureWLanDll_Reset(Handle));
        }

        /// <summary>Associate a digitizer with the WLan instance by resource strings.</summary>
        public void AssignDigitizerByResource(string pLOResourceString,
            string pRFResourceString, bool freqStandardIsInternal)
        {
            // The native side takes the flag as an integer: -1 for an internal frequency standard
            // and 0 for an external one.
            Utility.CheckError(Imports.afMeasureWLanDll_AssignDigitizerByResource(Handle,
                pLOResourceString, pRFResourceString, freqStandardIsInternal ? -1 : 0));
        }

        /// <summary>Associate a digitizer with the WLan instance by instance handle.</summary>
        public void AssignDigitizerByInstance(IntPtr digitizerHandle)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_AssignDigitizerByInstance(Handle, digitizerHandle));
        }

        /// <summary>Associate a digitizer with the WLan instance by .NET object.</summary>
        public void AssignDigitizerByInstance(IDigitizerHandle digitizer)
        {
            // The digitizer must not be null, because GetHandle is called on it before the native
            // call.
            Utility.CheckError(Imports.afMeasureWLanDll_AssignDigitizerByInstance(Handle, digitizer.GetHandle()));
        }

        /// <summary>Remove the digitizer instance.</summary>
        public void UnassignDigitizerByInstance()
        {
            // The status that the native unassign returns is not used; only the error code is
            // checked.
            IntPtr Status;
            Utility.CheckError(Imports.afMeasureWLanDll_UnassignDigitizerByInstance(Handle, out Status));
        }

        /// <overloads>Associate a digitizer with a digitizer index.</overloads>
        /// <summary>Associate a digitizer with a digitizer index by resource strings.</summary>
        /// <remarks>For a single digitizer measurement the measurement DLL allows the digitizer index to be
        /// zero to be used instead for the given digitizer index.</remarks>
        public void DigitizerAddByResource(int digitizerIndex, string pLOResourceString,
            string pRFResourceString, bool freqStandardIsInternal)
        {
            // The same -1/0 encoding of the frequency standard flag as in
            // AssignDigitizerByResource.
            Utility.CheckError(Imports.afMeasureWLanDll_Digitizer_AddByResource(Handle, digitizerIndex,
                pLOResourceString, pRFResourceString, freqStandardIsInternal ? -1 : 0));
        }

        /// <summary>Associate a digitizer with a digitizer index by instance handle.</summary>
        /// <remarks>For a single digitizer measurement the measurement DLL allows the digitizer index to be
        /// zero to be used instead for the given digitizer index.</remarks>
        public void DigitizerAddByInstance(int digitizerIndex, IntPtr digitizerHandle)
        {
            // Add the digitizer to the measurement 
            Utility.CheckError(Imports.afMeasureWLanDll_Digitizer_AddByInstance(Handle, digitizerIndex,
                digitizerHandle));
        }

        /// <overloads>Associate a digitizer with a digitizer index.</overloads>
        /// <summary>Associate a digitizer with a digitizer index by .NET object.</summary>
        /// <remarks>For a single digitizer measurement the measurement DLL allows the digitizer index to be
        /// zero to be used instead for the given digitizer index.</remarks>
        public void Digitizer_AddByInstance(int digitizerIndex, IDigitizerHandle digitizer)
        {
            // Add the digitizer to the measurement 
            Utility.CheckError(Imports.afMeasureWLanDll_Digitizer_AddByInstance(Handle, digitizerIndex,
                digitizer.GetHandle()));
        }

        /// <summary>Remove a digitizer from the WLan instance by digitizer index.</summary>
        /// <remarks>For a single digitizer measurement the measurement DLL allows the digitizer index to be
        /// zero to be used.</remarks>
        public void DigitizerRemoveByIndex(int digitizerIndex)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_Digitizer_RemoveByIndex(Handle, digitizerIndex));
        }

        /// <summary>Associate a synthesizer with the WLan instance by resource strings.</summary>
        public void Assign3061ByResource(string pResourceString)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_Assign3061ByResource(Handle, pResourceString));
        }

        /// <summary>Associate a synthesizer with the WLan instance by instance handle.</summary>
        public void Assign3061ByInstance(IntPtr combinerHandle)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_Assign3061ByInstance(Handle, combinerHandle));
        }

        /// <summary>Associate a synthesizer with the WLan instance by .NET object.</summary>
        public void Assign3061ByInstance(ICombinerHandle combiner)
        {
            // The combiner must not be null; its GetHandle supplies the native handle.
            Utility.CheckError(Imports.afMeasureWLanDll_Assign3061ByInstance(Handle, combiner.GetHandle()));
        }

        /// <summary>Remove the synthesizer instance.</summary>
        public void Unassign3061ByInstance()
        {
            // The returned status is ignored, as for the digitizer unassign.
            IntPtr Status;
            Utility.CheckError(Imports.afMeasureWLanDll_Unassign3061ByInstance(Handle, out Status));
        }

        /// <summary>Associate a MAC with the WLan instance by resource strings.</summary>
        public void AssignMacByResource(string pResourceString)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_AssignMacByResource(Handle, pResourceString));
        }

        /// <summary>Associate a MAC with the WLan instance by instance handle.</summary>
        public void AssignMacByInstance(IntPtr macHandle)
        {
            Utility.CheckError(Imports.afMeasureWLanDll_AssignMacByInstance(Handle, macHandle));
        }

        /// <summary>Associate a MAC with the WLan instance by .NET object.</summary>
        public void AssignMacByInstance(IMacHandle mac)
        {
            // The mac must not be null; its GetHandle supplies the native handle.
            Utility.CheckError(Imports.afMeasureWLanDll_AssignMacByInstance(Handle, mac.GetHandle()));
        }

        /// <summary>Remove the MAC instance.</summary>
        public void UnassignMacByInstance()
        {
            // The returned status is ignored, as for the digitizer unassign.
            IntPtr Status;
            Utility.CheckError(Imports.afMeasureWLanDll_UnassignMacByInstance(Handle, out Status));
        }

        /// <summary>Get the text of the error message.</summary>
        /// <param name="nErrorCode">Error Code for which the text is required.</param>
        /// <returns>Zero terminated string that indicates the cause of the error.</returns>
        /// <remarks>
        /// Used to convert from any error code that may be returned by a function in this DLL to
        /// an explanatory text string for use in error message boxes or logging files.
        /// </remarks>
        /// <seealso cref="WLanError">WLanError (Error Codes)</seealso>
        public static string GetErrorMsg(WLanError nErrorCode)
        {
            return GetErrorMsg((int)nErrorCode);
        }

        /// <summary>Get the text of the error message.</summary>
        /// <param name="nErrorCode">Error Code for which the text is required.</param>
        /// <returns>Zero terminated string that indicates the cause of the error.</returns>
        /// <remarks>
        /// Used to convert from any error code that may be returned by a function in this DLL to
        /// an explanatory text string for use in error message boxes or logging files.
        /// </remarks>
        /// <seealso cref="Fenmenia.PXI.Measure.Common.MeasureError">MeasureError (Error Codes)</seealso>
        public static string GetErrorMsg(MeasureError nErrorCode)
        {
            return GetErrorMsg((int)nErrorCode);
        }

        /// <summary>Get the text of the warning message.</summary>
        /// <param name="nErrorCode">Warning Code for which the text is required.</param>
        /// <returns>Zero terminated string that indicates the cause of the warning.</returns>
        /// <remarks>
        /// Used to convert from any warning code that may be returned by a function in this DLL to
        /// an explanatory text string for use in error message boxes or logging files.
        /// </remarks>
        /// <seealso cref="WLanWarning">WLanWarning (Warning Codes)</seealso>
        public static string GetErrorMsg(WLanWarning nErrorCode)
        {
            return GetErrorMsg((int)nErrorCode);
        }

        /// <summary>Get the text of the warning message.</summary>
        /// <param name="nErrorCode">Warning Code for which the text is required.</param>
        /// <returns>Zero terminated string that indicates the cause of the warning.</returns>
        /// <remarks>
        /// Used to convert from any warning code that may be returned by a function in this DLL to
        /// an explanatory text string for use in error message boxes or logging files.
        /// </remarks>
        /// <seealso cref="Fenmenia.PXI.Measure.Common.MeasureWarning">MeasureWarning (Warning Codes)</seealso>
        public static string GetErrorMsg(MeasureWarning nErrorCode)
        {
            return GetErrorMsg((int)nErrorCode);
        }

        /// <summary>Get the text of the error message</summary>
        /// <param name="nErrorCode">Error Code for which the text is required</param>
        /// <returns>Zero terminated string that indicates the cause of the error</returns>
        /// <remarks>
        /// Used to convert from any error code that may be returned by a function in this DLL to
        /// an explanatory text string for use in error message boxes or logging files.
        /// </remarks>
        /// <seealso cref="WLanError">WLanError (Error Codes)</seealso>
        public static string GetErrorMsg(int nErrorCode)
        {
            // Without the DLL there is no native lookup, so this public version throws instead of
            // returning a fallback.
            if (!Utility.DllLoaded)
            {
                throw new MeasurementException("Measurement Library DLL not loaded");
            }

            int Length;
            // The first call gets the message length, so the buffer can be sized before the second
            // call fills it. A null instance handle is passed because this method is static.
            Utility.CheckError(Imports.afMeasureWLanDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out Length));

            // The extra character leaves room for the terminating zero. For example, a
            // 40-character message gets capacity 41, and Length (40) is what gets passed as the
            // size.
            StringBuilder Buffer = new StringBuilder(Length + 1);
            Utility.CheckError(Imports.afMeasureWLanDll_GetErrorMsg(IntPtr.Zero, nErrorCode, Buffer, Length));

            return Buffer.ToString();
        }

        // Helper function to allow this function to be called without Fenmenia.PXI.Measure.Common.MeasurementException be thrown.
        // This is useful when used in exception handling.
        internal static string GetErrorMsgInternal(int nErrorCode)
        {
            if (Utility.DllLoaded)
            {
                int Length;
                // In this variant status codes are checked directly, with no CheckError, so
                // nothing can throw while an exception is already being handled. Negative status
                // values count as failures.
                long Status = Imports.afMeasureWLanDll_GetErrorMsgLength(IntPtr.Zero, nErrorCode, out Length);
                if (Status >= 0)
                {
                    StringBuilder Buffer = new StringBuilder(Length + 1);
                    Status = Imports.afMeasureWLanDll_GetErrorMsg(IntPtr.Zero, nErrorCode, Buffer, Length);
                    if (Status >= 0)
                    {
                        return Buffer.ToString();
                    }
                }
            }

            // This fallback is used when the DLL is not loaded or either native call fails. For
            // example, code -5 becomes "Error Code: -5".
            return string.Format("Error Code: {0}", nErrorCode);
        }

        // Call to start measurement going
        /// <summary>Start a measurement.</summary>
        /// <remarks>
        /// <para>Starts a measurement process off using the current settings. This method returns prior to the
        /// measurement being made.</para>
        /// <para>Once started, the measurement will run until it reaches the end or it is aborted.</para>
        /// <para>Results are available for retrieval when the measurement finishes and the CaptureState is back to
        /// ReadyForTrigger.  The equivalent to this method for a blocking measurement is the Measure method.</para>
        /// </remarks>
        public void StartMeasurement()
        {
            // This returns before the measurement finishes. Use RunState, CaptureState or
            // ResultsSetAvailable to find out when results are ready.
            Utility.CheckError(Imports.afMeasureWLanDll_Measurement_Start(Handle));
        }

        /// <summary>Abort a measurement in progress.</summary>
        /// <remarks>
        /// If a non-blocking measurement is in progress, this method will case it to fail and abort.  The
        /// CaptureState will return to ReadyForTrigger and the RunState will be false.
        /// </remarks>
        public void AbortMeasurement()
        {
            // A failure from the native abort call is raised as an exception by CheckError.
            Utility.CheckError(Imports.afMeasureWLanDll_Measurement_Abort(Handle));
        }

        /// <summary>The current CaptureState of the measurement.</summary>
        /// <value>Will indicate that the measurement is ready to be triggered (WaitingForTrigger)
        /// or is running (Running).</value>
        /// <remarks>Setting the CaptureState will lead to difficulties when used in conjunction with the measurement
        /// triggers.  In particular the CaptureStart setting will cause the CaptureState to revert to WaitingForTrigger.</remarks>
        public CaptureState CaptureState
        {
            get
            {
                CaptureState Value;
                Utility.CheckError(Imports.afMeasureWLanDll_Measurement_CaptureState_Get(Handle, out Value));
                return Value;
            }
        }

        /// <summary>The current running state of the measurement.</summary>
        /// <value>True if a measurement is currently in progress.</value>
        /// <remarks>Can be used to see that a measurement has finished.</remarks>
        public bool RunState
        {
            get
            {
                int Running;
                Utility.CheckError(Imports.afMeasureWLanDll_Measurement_RunState_Get(Handle, out Running));
                // The native side reports running as an integer, and any nonzero value counts as
                // true.
                return Running != 0;
            }
        }

        //
        // Measurement Aborted
        //

        private afMeasure_Aborted_Handler_t measurementAbortedHandler = null;
        private Common.MeasurementAbortedHandler measurementAborted = null;

        // Private member callback invoked.
        private void OnMeasurementAborted(IntPtr userData)
        {
            if (measurementAborted != null)
            {
                // User data goes back to a managed object so that subscribers get what was
                // registered. Registration here always passes a null user object.
                measurementAborted(this, new MeasurementAbortedEventArgs(ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>The event handler for the asynchronous measurement finished event.</summary> 
        /// <remarks>
        /// <para>An event handler is added to this event if the AllowContinuousMeasurement property is set.
        ///  Events are raised when the measurements are complete and the results are available.</para>
        /// <para>This event is triggered when the measurement is aborted.</para>
        /// </remarks>
        public event Common.MeasurementAbortedHandler MeasurementAborted
        {
            add
            {
                if (measurementAbortedHandler == null)
                {
                    // The native callback delegate is created once and reused, so every install
                    // passes the same delegate instance that this field keeps alive.
                    measurementAbortedHandler = new afMeasure_Aborted_Handler_t(OnMeasurementAborted);
                }
                // Register with the native library only on the first subscriber; later subscribers
                // join the managed delegate chain. The delegate in measurementAbortedHandler is
                // held in a field so the garbage collector cannot collect it while native code
                // still holds the callback pointer.
                bool First = measurementAborted == null;
                measurementAborted += value;
                if (First)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_InstallMeasAbortedCallback(Handle,
                        measurementAbortedHandler, ConvertUserObjectToIntPtr(null)));
                }
            }

            remove
            {
                measurementAborted -= value;
                // When the last subscriber leaves, passing null uninstalls the native callback, so
                // the library stops calling into OnMeasurementAborted. The delegate field itself
                // is kept for any later re-subscription.
                if (measurementAborted == null)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_InstallMeasAbortedCallback(Handle, null, ConvertUserObjectToIntPtr(null)));
                }
            }
        }

        // The measurement mode, Single or Continuous.
        /// <summary>The measurement mode property.</summary>
        /// <value>Single or Continuous.</value>
        /// <remarks>
        /// <para>Continuous mode will cause the measurement to be re-started after every measurement complete
        /// event returning to ReadyForTrigger</para>
        /// <para>Single mode will run a measurement once and then finish.</para>
        /// </remarks>
        public RunMode RunMode
        {
            get
            {
                RunMode value;
                Utility.CheckError(Imports.afMeasureWLanDll_Measurement_RunMode_Get(Handle, out value));
                return value;
            }

            set
            {
                Utility.CheckError(Imports.afMeasureWLanDll_Measurement_RunMode_Set(Handle, value));
            }
        }

        //
        // Results
        //

        // Checking for results
        /// <summary>Whether or not any results are pending.</summary>
        /// <remarks>False if no results have been acquired.</remarks>
        public bool ResultsAvailable
        {
            get
            {
                // Check for results
                int Available;
                Utility.CheckError(Imports.afMeasureWLanDll_Measurement_ResultsAvailable_Get(Handle, out Available));
                // Any nonzero value from the native flag means results exist.
                return Available != 0;
            }
        }

        // Checking for new results
        /// <summary>Whether or not new results are pending.</summary>
        /// <remarks>False if the results have been acquired.</remarks>
        public bool NewResultsAvailable
        {
            get
            {
                // Check for new results
                int Available;
                Utility.CheckError(Imports.afMeasureWLanDll_Measurement_NewResultsAvailable_Get(Handle, out Available));
                // Any nonzero value from the native flag means new, unread results exist.
                return Available != 0;
            }
        }

        //
        // Results Available
        //

        private afMeasure_ResultsAvailable_Handler_t measurementResultsAvailableHandler = null;
        private Common.MeasurementResultsAvailableHandler measurementResultsAvailable = null;

        /// <summary>Called by the DLL when new results are available.</summary>
        private void OnMeasurementResultsAvailable(IntPtr userData)
        {
            if (measurementResultsAvailable != null)
            {
                measurementResultsAvailable(this, new MeasurementResultsAvailableEventArgs(ConvertIntPtrToUserObject(userData)));
            }
        }

        /// <summary>The event handler for the asynchronous measurement finished event.</summary>
        /// <remarks>
        /// <para>An event handler is added to this event if the AllowContinuousMeasurement property is set.
        ///  Events are raised when the measurements are complete and the results are available.</para>
        /// <para>This event is triggered when the measurement is finished and new results are available.</para>
        /// </remarks>
        public event Common.MeasurementResultsAvailableHandler ResultsSetAvailable
        {
            add
            {
                if (measurementResultsAvailableHandler == null)
                {
                    measurementResultsAvailableHandler = new afMeasure_ResultsAvailable_Handler_t(OnMeasurementResultsAvailable);
                }
                // Same pattern as MeasurementAborted: install the native results callback only
                // when the managed list goes from empty to one subscriber, and keep the delegate
                // in a field for as long as native code may call it.
                bool First = measurementResultsAvailable == null;
                measurementResultsAvailable += value;
                if (First)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_Measurement_InstallResultsAvailableCallback(Handle,
                        measurementResultsAvailableHandler, ConvertUserObjectToIntPtr(null)));
                }
            }

            remove
            {
                measurementResultsAvailable -= value;
                // Uninstall the native callback once no managed subscribers remain.
                if (measurementResultsAvailable == null)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_Measurement_InstallResultsAvailableCallback(Handle,
                        null, ConvertUserObjectToIntPtr(null)));
                }
            }
        }

        //
        // Get input loss.
        //

        private afMeasure_GetLoss_Handler_t getInputLossHandler = null;
        private Common.GetLossHandler getInputLoss = null;

        /// <summary>Called by the RF connection controller for each input loss correction.</summary>
        private float OnGetInputLoss(IntPtr userData, double frequency)
        {
            if (getInputLoss != null)
            {
                // The frequency and user data from the native call go into the event args, and the
                // float the handler returns goes straight back to native code as the loss in dB.
                return getInputLoss(this, new GetLossEventArgs(frequency, ConvertIntPtrToUserObject(userData)));
            }
            // With no subscriber, zero dB is returned, meaning no extra loss is applied at this
            // frequency.
            return 0.0f;
        }

        /// <summary>Callback for determining the pre RF-input loss for an arbitrary frequency.</summary>
        /// <remarks>This handler should return the pre RF-input loss for the given frequency in dB
        /// ie. the additional losses before or within this instance's RF connection controller.  From
        /// the perspective of the instance, a larger positive number indicates a bigger loss, and
        /// therefore a smaller signal level at its RF inputs.</remarks>
        public event Common.GetLossHandler GetInputLoss
        {
            add
            {
                if (getInputLossHandler == null)
                {
                    getInputLossHandler = new afMeasure_GetLoss_Handler_t(OnGetInputLoss);
                }
                // Only the first subscriber installs the native loss handler. With several
                // subscribers, a multicast delegate returns the value of the last one invoked, so
                // only that handler's loss is used.
                bool First = getInputLoss == null;
                getInputLoss += value;
                if (First)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_InstallGetLossHandler(Handle, getInputLossHandler, ConvertUserObjectToIntPtr(null)));
                }
            }

            remove
            {
                getInputLoss -= value;
                // With no subscribers left the native loss handler is removed. While it is
                // installed but the managed list is empty, OnGetInputLoss reports zero loss.
                if (getInputLoss == null)
                {
                    Utility.CheckError(Imports.afMeasureWLanDll_InstallGetLossHandler(Handle, null, ConvertUserObjectToIntPtr(null)));
                }
            }
        }

        /// <summary>The lock status of the RF.</summary>
        public bool RFReferenceLocked
        {
            get
            {
                int Locked;
                Utility.CheckError(Imports.afMeasureWLanDll_RFReferenceLocked_Get(Handle, out Locked));
                // Any nonzero value means the RF reference is locked.
                return Locked != 0;
            }
        }

        /// <summary>The lock status of the PXI digitizer.</summary>
        public bool DigitizerReferenceLocked
        {
            get
            {
                int Locked;
                Utility.CheckError(Imports.afMeasureWLanDll_DigitizerReferenceLocked_Get(Handle, out Locked));
                // Any nonzero value means the digitizer reference is locked.
                return Locked != 0;
            }
        }

        /// <value>This property is used by measurement clients.  It allows clients to
        /// store a single integer of their choice with a measurement instance.  This can be
        /// accessed naturally if the instance is subclassed by a third party.</value>
        public IntPtr FenmeniaPrivateData
        {
            set
            {
                // There is only a setter here, so the value is passed to native storage and cannot
                // be read back through this wrapper.
                Utility.CheckError(Imports.afMeasureWLanDll_FenmeniaPrivateData_Set(Handle, value));
            }
        }

        /// <value>This is a feature for developers who need to add functionality to the measurement
        /// code but without having access to the source of the measurement DLL code.  This property is
        /// only required for developers who have licensed either the source of the measurement DLLs
        /// and/or the full LabWindows CVI instrument source which provides access to the measurement
        /// DLL internals.  If you do not understand what this property is for, then you do not need it.</value>
        private IntPtr TestInterface
        {
            get
            {
                IntPtr Interface;
                Utility.CheckError(Imports.afMeasureWLanDll_TestInterface_Get(Handle, out Interface));
                return Interface;
            }
        }

        private WLanMeasurement measurement = null;
        /// <summary>The measurement object that allows control of a measurement.</summary>
        /// <remarks>This class provides all the adjustable measurement settings as well as the
        /// measurement status flags and running functions.</remarks>
        public WLanMeasurement Measurement
        {
            get
            {
                // The measurement wrapper is created on first use and cached, so every caller
                // shares the same object tied to this instance's handle. This lazy creation is not
                // thread-safe.
                if (measurement == null)
                {
                    measurement = new WLanMeasurement(this, Handle);
                }
                return measurement;
            }
        }

        /// <summary>Obtain a results object without any ties to an on-going measurement.</summary>
        public WLanResults GetResultsSet()
        {
            IntPtr Private;
            Utility.CheckError(Imports.afMeasureWLanDll_ResultsSet_Get(Handle, out Private));
            // Each call wraps a fresh native results set pointer, separate from the cached Results
            // object, which wraps the instance handle itself.
            return new WLanResults(this, Private);
        }

        private WLanResults results = null;
        /// <summary>The results set object that obtains the results of the last measurement.</summary>
        /// <remarks>This class provides all the most recent measurement results and validity flags.</remarks>
        public WLanResults Results
        {
            get
            {
                // The cached results wrapper reads through the instance handle, so it always shows
                // the latest measurement rather than a snapshot.
                if (results == null)
                {
                    results = new WLanResults(this, Handle);
                }
                return results;
            }
        }

        //
        // WLan Warnings
        //

        private WLanWarningHandler warningHandler = null;

        /// <summary>
        /// Utility raises warnings for every instance; this forwards them to the subscribers of
        /// this instance only.
        /// </summary>
        private void OnWarning(Enum warning)
        {
            if (warningHandler != null)
            {
                warningHandler(this, new WLanWarningEventArgs(warning));
            }
        }

        /// <summary>The event that is raised for a WLan warning.</summary>
        public event WLanWarningHandler Warning
        {
            add
            {
                // Hook the shared Utility.Warning event only once per instance, when this instance
                // gets its first subscriber. Because this test happens before the handler is
                // added, a later unsubscribe that empties the list pairs with exactly one hook.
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
                    // Unhooking with a new delegate instance works because delegate equality
                    // compares target and method, so this removes the delegate added for this same
                    // instance. Without it, Utility.Warning would keep this instance reachable.
                    Utility.Warning -= new Utility.WarningHandler(OnWarning);
                }
            }
        }

        #region WLanResultAttribute Class.

        /// <summary>This class is an attribute that can be put on C# properties and methods to enable
        /// an iteration through all results that can be retrieved from a results set.</summary>
        /// <remarks>There are usually two uses.  The first is to make the member that the
        /// attribute is attached to the target of an enumeration that populates the member
        /// through reflection.  This is used whenever a results object only collects a limited number of
        /// results, and also to create the results output file.  The reflection process is turned off by
        /// the TransformResult property.  The second use is for the results output file, in this case
        /// is allows the results to be written to the file in a specific order, again using reflection
        /// to locate the appropriate results.
        /// </remarks>
        [AttributeUsage(AttributeTargets.Method |
                        AttributeTargets.Property,
                        Inherited = true, AllowMultiple = false)]
        public class WLanResultAttribute : ResultAttribute
        {
            private WLanMeasId measId;

            /// <summary>
            /// The id is kept both as an integer in the base class and as the typed enum, which Id
            /// exposes.
            /// </summary>
            public WLanResultAttribute(string name, WLanMeasId measId, bool statistics) :
                base(name, (int)measId, statistics)
            {
                this.measId = measId;
            }

            public WLanResultAttribute(string name) : base(name)
            {
                // With only a name given, the attribute applies to every measurement id,
                // WLanMeasId.All.
                this.measId = WLanMeasId.All;
            }

            public WLanMeasId Id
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
