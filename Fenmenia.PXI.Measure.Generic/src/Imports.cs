using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Holds the P/Invoke declarations for the native measurement library. Each import returns the
    /// library's int status code, and the caller checks it. Nothing here throws on a nonzero
    /// status. The class has no access modifier, so it is internal. Only code in the same assembly
    /// can call these entry points directly. No CharSet is given on any import, so string and
    /// StringBuilder arguments are marshalled as ANSI char buffers under the .NET Framework
    /// default. The calling convention is also the platform default. A header that expects wide
    /// characters or cdecl would not match these declarations.
    /// </summary>
    class Imports
    {
        /// <summary>
        /// Creates a native measurement session and writes its handle to ptrID. Every later call
        /// takes this handle as its first argument. Read ptrID only when the returned status shows
        /// success, because the out value is unspecified otherwise. The handle is owned by the
        /// caller, and each created object is meant to be released once through
        /// afMeasureGenericDll_DestroyObject.
        /// </summary>
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CreateObject(out IntPtr ptrID);

        /// <summary>
        /// Releases the session made by afMeasureGenericDll_CreateObject. IntPtr carries no
        /// ownership tracking, so the managed side must stop using the handle after this call.
        /// Passing it again, or calling any other import with it, hands the library a stale
        /// pointer. If a digitizer was attached by instance, unassign it first to get its handle
        /// back before the session goes away.
        /// </summary>
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_DestroyObject(IntPtr ptrID);

        /// <summary>
        /// Fills a caller-supplied array with the library version. SizeConst = 4 fixes the
        /// marshalled length at four ints, so the array passed in must hold at least four elements.
        /// Because int[] is blittable, the array is pinned and the native side writes straight into
        /// it. The [Out] attribute therefore only documents the direction. This call takes no
        /// session handle and can be made before any object exists.
        /// </summary>
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_GetVersion([Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] int[] version);

        /// <summary>
        /// Returns the session to its default state while keeping the handle valid. Settings made
        /// since creation are lost. Settings the application depends on must be applied again after
        /// this call.
        /// </summary>
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Reset(IntPtr handle);

        /// <summary>
        /// Attaches a digitizer to the session by resource string, one for the LO module and one
        /// for the RF module. The strings are passed as ANSI char pointers, so characters outside
        /// the current code page do not survive marshalling. freqStandardIsInternal is a C-style
        /// boolean: zero means false and any nonzero value means true. This follows the int flag
        /// convention the other state setters here use.
        /// </summary>
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_AssignDigitizerByResource(IntPtr handle, String pLOResourceString, String pRFResourceString, int freqStandardIsInternal);

        /// <summary>
        /// Attaches a digitizer that the application has already opened, passed as its raw native
        /// handle. The handle is typed as IntPtr, so no type checking happens across the boundary.
        /// Passing a handle of any other kind is not detected on the managed side.
        /// </summary>
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_AssignDigitizerByInstance(IntPtr handle, IntPtr digitizerHandle);    // digitizerHandle is actually of the type  afIo_Handle_t

        /// <summary>
        /// Detaches the digitizer that was attached by instance and writes its native handle back
        /// through pDigitizerHandle. The caller gets that handle back and remains responsible for
        /// it. Read the out value only when the returned status shows success. Call this before
        /// destroying the session if the digitizer is to be used afterwards.
        /// </summary>
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_UnassignDigitizerByInstance(IntPtr handle, out IntPtr pDigitizerHandle);    // digitizerHandle is actually of the type  afIo_Handle_t

        //int afMeasureGenericDll_GetErrorMsgLength (afMeasure_Handle_t handle, int errorCode, int *pLength);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_GetErrorMsgLength(IntPtr handle, int errorCode, out int pLength);


        //int afMeasureGenericDll_GetErrorMsg (afMeasure_Handle_t handle, int errorCode, char *pBuffer, int bufferLength);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_GetErrorMsg(IntPtr handle, int errorCode, StringBuilder pBuffer, int bufferLength);

        /*
         * Conflict reporting
         */

        //int afMeasureGenericDll_GetParamValidity (afMeasure_Handle_t handle, GenericParamId paramId, int *pValid);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_GetParamValidity(IntPtr handle, GenericParamId paramId, out int pValid);

        //int afMeasureGenericDll_GetParamNumConflicts (afMeasure_Handle_t handle, GenericParamId paramId, int *pNumConflicts);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_GetParamNumConflicts(IntPtr handle, GenericParamId paramId, out int pNumConflicts);

        //int afMeasureGenericDll_GetParamConflicts (afMeasure_Handle_t handle, GenericParamId paramId, int *pConflictIds, int length, int *pNumConflicts);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_GetParamConflicts(IntPtr handle, GenericParamId paramId, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] pConflictIds, int length, out int pNumConflicts);

        //int afMeasureGenericDll_InstallParamConflictCallback (afMeasure_Handle_t handle, GenericParamId paramId, afMeasure_Conflict_Handler_t handler, void *userData);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_InstallParamConflictCallback(IntPtr handle, GenericParamId paramId, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        //int afMeasureGenericDll_RemoveParamConflictCallback (afMeasure_Handle_t handle, GenericParamId paramId, afMeasure_Conflict_Handler_t handler, void *userData);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_RemoveParamConflictCallback(IntPtr handle, GenericParamId paramId, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        //int afMeasureGenericDll_GetMeasValidity (afMeasure_Handle_t handle, GenericMeasId measId, int *pValid);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_GetMeasValidity(IntPtr handle, GenericMeasId measId, out int pValid);
        
        //int afMeasureGenericDll_GetMeasNumConflicts (afMeasure_Handle_t handle, GenericMeasId measId, int *pNumConflicts);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_GetMeasNumConflicts(IntPtr handle, GenericMeasId measId, out int pNumConflicts);

       //int afMeasureGenericDll_GetMeasConflicts (afMeasure_Handle_t handle, GenericMeasId measId, int *pConflictIds, int length, int *pNumConflicts);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_GetMeasConflicts(IntPtr handle, GenericMeasId measId, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] pConflictIds, int length, out int pNumConflicts);

        //int afMeasureGenericDll_InstallMeasConflictCallback (afMeasure_Handle_t handle, GenericMeasId measId, afMeasure_Conflict_Handler_t handler, void *userData);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_InstallMeasConflictCallback(IntPtr handle, GenericMeasId measId, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        //int afMeasureGenericDll_RemoveMeasConflictCallback (afMeasure_Handle_t handle, GenericMeasId measId, afMeasure_Conflict_Handler_t handler, void *userData);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_RemoveMeasConflictCallback(IntPtr handle, GenericMeasId measId, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        //int afMeasureGenericDll_GetNumParamsAssociatedWithConflict (afMeasure_Handle_t handle, int conflictId, int *pNumParams);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_GetNumParamsAssociatedWithConflict(IntPtr handle, int conflictId, out int pNumParams);

        //int afMeasureGenericDll_GetParamsAssociatedWithConflict (afMeasure_Handle_t handle, int conflictId, GenericParamId *paramsIds, int length, int *pNumParams);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_GetParamsAssociatedWithConflict(IntPtr handle, int conflictId, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] GenericParamId[] paramsIds, int length, out int pNumParams);

        /*
         * Miscellaneous/common parameters
         */

        //int afMeasureGenericDll_Measurement_Start (afMeasure_Handle_t handle);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Measurement_Start(IntPtr handle);

        //int afMeasureGenericDll_Measurement_Abort (afMeasure_Handle_t handle);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Measurement_Abort(IntPtr handle);

        //int afMeasureGenericDll_Measurement_Enabled_Set (afMeasure_Handle_t handle, GenericMeasId measId, int state);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Measurement_Enabled_Set(IntPtr handle, GenericMeasId measId, int state);

        //int afMeasureGenericDll_Measurement_Enabled_Get (afMeasure_Handle_t handle, GenericMeasId measId, int *pState);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Measurement_Enabled_Get(IntPtr handle, GenericMeasId measId, out int pState);

        //int afMeasureGenericDll_ResultTypes_Set (afMeasure_Handle_t handle, GenericMeasId measId, afMeasure_ResultType resultTypes);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ResultTypes_Set(IntPtr handle, GenericMeasId measId, Common.ResultType resultTypes);

        //int afMeasureGenericDll_ResultTypes_Get (afMeasure_Handle_t handle, GenericMeasId measId, afMeasure_ResultType *pResultTypes);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ResultTypes_Get(IntPtr handle, GenericMeasId measId, out Common.ResultType resultTypes);

        //int afMeasureGenericDll_MaxIterationCount_Set (afMeasure_Handle_t handle, GenericMeasId measId, afMeasure_ResultType resultType, int value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MaxIterationCount_Set(IntPtr handle, GenericMeasId measId, Common.ResultType resultTypes, int value);

        //int afMeasureGenericDll_MaxIterationCount_Get (afMeasure_Handle_t handle, GenericMeasId measId, afMeasure_ResultType resultType, int *pValue);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MaxIterationCount_Get(IntPtr handle, GenericMeasId measId, Common.ResultType resultType, out int value);

        //int afMeasureGenericDll_StatisticsOptions_Set (afMeasure_Handle_t handle, GenericMeasId measId, afMeasure_ResultType resultTypes, afMeasure_StatisticsOptions options);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_StatisticsOptions_Set(IntPtr handle, GenericMeasId measId, Common.ResultType resultTypes, Common.StatisticsOptions options);

        //int afMeasureGenericDll_StatisticsOptions_Get (afMeasure_Handle_t handle, GenericMeasId measId, afMeasure_ResultType resultType, afMeasure_StatisticsOptions *pOptions);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_StatisticsOptions_Get(IntPtr handle, GenericMeasId measId, Common.ResultType resultTypes, out Common.StatisticsOptions options);

        //int afMeasureGenericDll_ValidResultTypes_Get (afMeasure_Handle_t handle, GenericMeasId measId, afMeasure_ResultType *pResultType);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ValidResultTypes_Get(IntPtr handle, GenericMeasId measId, out Common.ResultType resultTypes);

        //int afMeasureGenericDll_Reset_IterationCount (afMeasure_Handle_t handle, GenericMeasId measId, afMeasure_ResultType resultTypes);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Reset_IterationCount(IntPtr handle, GenericMeasId measId, Common.ResultType resultTypes);

        //int afMeasureGenericDll_IterationCount_Get (afMeasure_Handle_t handle, GenericMeasId measId, afMeasure_ResultType resultType, int *pValue);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IterationCount_Get(IntPtr handle, GenericMeasId measId, Common.ResultType resultType, out int value);

        //int afMeasureGenericDll_Measurement_CaptureState_Get (afMeasure_Handle_t handle, afMeasure_CaptureState *pState);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Measurement_CaptureState_Get(IntPtr handle, out Common.CaptureState pState);

        //int afMeasureGenericDll_Measurement_RunState_Get (afMeasure_Handle_t handle, int *pRunning);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Measurement_RunState_Get(IntPtr handle, out int pRunning);

        //int afMeasureGenericDll_InstallMeasAbortedCallback (afMeasure_Handle_t handle, afMeasure_Aborted_Handler_t handler, void* userData);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_InstallMeasAbortedCallback(IntPtr handle, afMeasure_Aborted_Handler_t handler, IntPtr userData);

        //int afMeasureGenericDll_Measurement_RunMode_Set (afMeasure_Handle_t handle, afMeasure_RunMode runMode);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Measurement_RunMode_Set(IntPtr handle, Common.RunMode runMode);

        //int afMeasureGenericDll_Measurement_RunMode_Get (afMeasure_Handle_t handle, afMeasure_RunMode *pRunMode);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Measurement_RunMode_Get(IntPtr handle, out Common.RunMode pRunMode);

        //int afMeasureGenericDll_ResultsSet_Get (afMeasure_Handle_t handle, afMeasure_Results_Handle_t *pResultsSetHandle);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ResultsSet_Get(IntPtr handle, out IntPtr pResultsSetHandle);

        //int afMeasureGenericDll_Measurement_ResultsAvailable_Get (afMeasure_Handle_t handle, int *pAvailable);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Measurement_ResultsAvailable_Get(IntPtr handle, out int pAvailable);

        //int afMeasureGenericDll_Measurement_NewResultsAvailable_Get (afMeasure_Handle_t handle, int *pAvailable);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Measurement_NewResultsAvailable_Get(IntPtr handle, out int pAvailable);

        //int afMeasureGenericDll_Measurement_InstallResultsAvailableCallback (afMeasure_Handle_t handle, afMeasure_ResultsAvailable_Handler_t handler, void* userData);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Measurement_InstallResultsAvailableCallback(IntPtr handle, afMeasure_ResultsAvailable_Handler_t handler, IntPtr userData);

        //int afMeasureGenericDll_ResultsSetDuplicate_Get (afMeasure_Handle_t handle, afMeasure_Results_Handle_t *pResultsSetDuplicateHandle);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ResultsSetDuplicate_Get(IntPtr handle, out IntPtr pResultsSetDuplicateHandle);

        // Input Signal setup

        //int afMeasureGenericDll_InputOffset_Set (afMeasure_Handle_t handle, float offsetAsLoss);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_InputOffset_Set(IntPtr handle, float offsetAsLoss);

        //int afMeasureGenericDll_InputOffset_Get (afMeasure_Handle_t handle, float* pOffsetAsLoss);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_InputOffset_Get(IntPtr handle, out float pOffsetAsLoss);

        //int afMeasureGenericDll_TotalInputOffset_Get (afMeasure_Handle_t handle, float *pOffsetAsLoss);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_TotalInputOffset_Get(IntPtr handle, out float pOffsetAsLoss);

        //int afMeasureGenericDll_InstallGetInputLossHandler (afMeasure_Handle_t handle, afMeasure_GetLoss_Handler_t handler, void *userData);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_InstallGetInputLossHandler(IntPtr handle, afMeasure_GetLoss_Handler_t handler, IntPtr userData);

        //int afMeasureGenericDll_RefLevel_Set (afMeasure_Handle_t handle, float level);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_RefLevel_Set(IntPtr handle, float level);

        //int afMeasureGenericDll_RefLevel_Get (afMeasure_Handle_t handle, float* pLevel);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_RefLevel_Get(IntPtr handle, out float pLevel);

        //int afMeasureGenericDll_HeadroomLevel_Set (afMeasure_Handle_t handle, float level);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_HeadroomLevel_Set(IntPtr handle, float level);

        //int afMeasureGenericDll_HeadroomLevel_Get (afMeasure_Handle_t handle, float* pLevel);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_HeadroomLevel_Get(IntPtr handle, out float pLevel);

        //int afMeasureGenericDll_AttenuatorMode_Set (afMeasure_Handle_t handle, afMeasure_Attenuator_Mode attenuatorMode);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_AttenuatorMode_Set(IntPtr handle, Common.AttenuatorMode attenuatorMode);

        //int afMeasureGenericDll_AttenuatorMode_Get (afMeasure_Handle_t handle, afMeasure_Attenuator_Mode *pAttenuatorMode);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_AttenuatorMode_Get(IntPtr handle, out Common.AttenuatorMode pAttenuatorMode);

        //int afMeasureGenericDll_InputOptimization_Set (afMeasure_Handle_t handle, afMeasure_Input_Optimization_Mask optimizationMode);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_InputOptimization_Set(IntPtr handle, Common.InputOptimizationMode optimizationMode);

        //int afMeasureGenericDll_InputOptimization_Get (afMeasure_Handle_t handle, afMeasure_Input_Optimization_Mask *pOptimizationMode);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_InputOptimization_Get(IntPtr handle, out Common.InputOptimizationMode pOptimizationMode);

        //int afMeasureGenericDll_RFPreAmp_Enabled_Set (afMeasure_Handle_t handle, int state);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_RFPreAmp_Enabled_Set(IntPtr handle, int state);

        //int afMeasureGenericDll_RFPreAmp_Enabled_Get (afMeasure_Handle_t handle, int *pState);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_RFPreAmp_Enabled_Get(IntPtr handle, out int pState);

        //int afMeasureGenericDll_RFCurrentPreAmp_Enabled_Get (afMeasure_Handle_t handle, int *pState);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_RFCurrentPreAmp_Enabled_Get(IntPtr handle, out int pState);

        //int afMeasureGenericDll_RFAttenuation_Set (afMeasure_Handle_t handle, int attenuation);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_RFAttenuation_Set(IntPtr handle, int attenuation);

        //int afMeasureGenericDll_RFAttenuation_Get (afMeasure_Handle_t handle, int* pAttenuation);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_RFAttenuation_Get(IntPtr handle, out int pAttenuation);

        //int afMeasureGenericDll_CentreFrequency_Set (afMeasure_Handle_t handle, double frequency);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CentreFrequency_Set(IntPtr handle, double frequency);

        //int afMeasureGenericDll_CentreFrequency_Get (afMeasure_Handle_t handle, double *pFrequency);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CentreFrequency_Get(IntPtr handle, out double pFrequency);

        //int afMeasureGenericDll_MinCaptureTime_Set (afMeasure_Handle_t handle, double captureTime);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MinCaptureTime_Set(IntPtr handle, double captureTime);

        //int afMeasureGenericDll_MinCaptureTime_Get (afMeasure_Handle_t handle, double *pCaptureTime);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MinCaptureTime_Get(IntPtr handle, out double pCaptureTime);

        //int afMeasureGenericDll_Trigger_Delay_Set (afMeasure_Handle_t handle, double delay);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Trigger_Delay_Set(IntPtr handle, double delay);

        //int afMeasureGenericDll_Trigger_Delay_Get (afMeasure_Handle_t handle, double *pDelay);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Trigger_Delay_Get(IntPtr handle, out double pDelay);

        //int afMeasureGenericDll_Trigger_ExternalSource_Set (afMeasure_Handle_t handle, afMeasure_Trigger_External_Source source);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Trigger_ExternalSource_Set(IntPtr handle, Common.TriggerExternalSource source);

        //int afMeasureGenericDll_Trigger_ExternalSource_Get (afMeasure_Handle_t handle, afMeasure_Trigger_External_Source *pSource);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Trigger_ExternalSource_Get(IntPtr handle, out Common.TriggerExternalSource pSource);

        //int afMeasureGenericDll_Trigger_Level_Set (afMeasure_Handle_t handle, float level);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Trigger_Level_Set(IntPtr handle, float level);

        //int afMeasureGenericDll_Trigger_Level_Get (afMeasure_Handle_t handle, float *pLevel);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Trigger_Level_Get(IntPtr handle, out float pLevel);

        //int afMeasureGenericDll_Trigger_Source_Set (afMeasure_Handle_t handle, afMeasure_Trigger_Source triggerSource);
        [DllImportAttribute("afMeasureGenericDll.dll", EntryPoint = "afMeasureGenericDll_Trigger_Source_Set")]
        public static extern int afMeasureGenericDll_Trigger_Source_Set(IntPtr handle, GenericTriggerSource triggerSource);

        //int afMeasureGenericDll_Trigger_Source_Get (afMeasure_Handle_t handle, afMeasure_Trigger_Source *pTriggerSource);
        [DllImportAttribute("afMeasureGenericDll.dll", EntryPoint = "afMeasureGenericDll_Trigger_Source_Get")]
        public static extern int afMeasureGenericDll_Trigger_Source_Get(IntPtr handle, out GenericTriggerSource pTriggerSource);

        //int afMeasureGenericDll_Trigger_Polarity_Set (afMeasure_Handle_t handle, afMeasure_Trigger_Polarity triggerPolarity);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Trigger_Polarity_Set(IntPtr handle, Common.TriggerPolarity triggerPolarity);

        //int afMeasureGenericDll_Trigger_Polarity_Get (afMeasure_Handle_t handle, afMeasure_Trigger_Polarity *pTriggerPolarity);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Trigger_Polarity_Get(IntPtr handle, out Common.TriggerPolarity pTriggerPolarity);

        /*
         * Defined results
         *
         * These results are defined for all implementations and hence can be implemented for all
         * customers.
         */

        //int afMeasureGenericDll_RFCurrentAttenuation_Get (afMeasure_Handle_t handle, int* pAttenuation);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_RFCurrentAttenuation_Get(IntPtr handle, out int pAttenuation);

        //int afMeasureGenericDll_RFAttenuationStep_Get (afMeasure_Handle_t handle, int* pAttenuationStep);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_RFAttenuationStep_Get(IntPtr handle, out int pAttenuationStep);

        //int afMeasureGenericDll_RFReferenceLocked_Get (afMeasure_Handle_t handle, int* pLocked);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_RFReferenceLocked_Get(IntPtr handle, out int pLocked);

        //int afMeasureGenericDll_DigitizerReferenceLocked_Get (afMeasure_Handle_t handle, int *pLocked);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_DigitizerReferenceLocked_Get(IntPtr handle, out int pLocked);

        //int afMeasureGenericDll_ADCOverloaded_Get (afMeasure_Handle_t handle, int *pIsOverloaded);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ADCOverloaded_Get(IntPtr handle, out int pIsOverloaded);


       /*
         * Private data
         *
         * This pointer is available for customer
         * specific information. It is unused otherwise.
         */

        //int afMeasureGenericDll_FenmeniaPrivateData_Set (afMeasure_Handle_t handle, void *pData);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FenmeniaPrivateData_Set(IntPtr handle, IntPtr pData);

        //int afMeasureGenericDll_TestInterface_Get (afMeasure_Handle_t handle, void **pData);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_TestInterface_Get(IntPtr handle, out IntPtr pData);

        /* 
         * Analysis
         */

        //int afMeasureGenericDll_AnalysisMode_Set (afMeasure_Handle_t handle, GenericAnalysisMode value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_AnalysisMode_Set(IntPtr handle, GenericAnalysisMode value);

        //int afMeasureGenericDll_AnalysisMode_Get (afMeasure_Handle_t handle, GenericAnalysisMode * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_AnalysisMode_Get(IntPtr handle, out GenericAnalysisMode value);

        //int afMeasureGenericDll_ModulationType_Set (afMeasure_Handle_t handle, afMeasure_Modulation_Type value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ModulationType_Set(IntPtr handle, GenericModType value);

        //int afMeasureGenericDll_ModulationType_Get (afMeasure_Handle_t handle, afMeasure_Modulation_Type * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ModulationType_Get(IntPtr handle, out GenericModType value);

        //int afMeasureGenericDll_SymbolRate_Set (afMeasure_Handle_t handle, double value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SymbolRate_Set(IntPtr handle, double value);

        //int afMeasureGenericDll_SymbolRate_Get (afMeasure_Handle_t handle, double * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SymbolRate_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_MeasurementFilterType_Set (afMeasure_Handle_t handle, afMeasure_Filter_Type value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MeasurementFilterType_Set(IntPtr handle, GenericFilterType value);

        //int afMeasureGenericDll_MeasurementFilterType_Get (afMeasure_Handle_t handle, afMeasure_Filter_Type * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MeasurementFilterType_Get(IntPtr handle, out GenericFilterType value);

        //int afMeasureGenericDll_MeasurementFilterAlpha_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MeasurementFilterAlpha_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_MeasurementFilterAlpha_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MeasurementFilterAlpha_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_ReferenceFilterType_Set (afMeasure_Handle_t handle, afMeasure_Filter_Type value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ReferenceFilterType_Set(IntPtr handle, GenericFilterType value);

        //int afMeasureGenericDll_ReferenceFilterType_Get (afMeasure_Handle_t handle, afMeasure_Filter_Type * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ReferenceFilterType_Get(IntPtr handle, out GenericFilterType value);

        //int afMeasureGenericDll_ReferenceFilterAlpha_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ReferenceFilterAlpha_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_ReferenceFilterAlpha_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ReferenceFilterAlpha_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_TransmitFilterType_Set (afMeasure_Handle_t handle, afMeasure_Filter_Type value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_TransmitFilterType_Set(IntPtr handle, GenericFilterType value);

        //int afMeasureGenericDll_TransmitFilterType_Get (afMeasure_Handle_t handle, afMeasure_Filter_Type * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_TransmitFilterType_Get(IntPtr handle, out GenericFilterType value);

        //int afMeasureGenericDll_TransmitFilterAlpha_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_TransmitFilterAlpha_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_TransmitFilterAlpha_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_TransmitFilterAlpha_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_TransmitFilterBt_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_TransmitFilterBt_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_TransmitFilterBt_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_TransmitFilterBt_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_ChannelFilterType_Set (afMeasure_Handle_t handle, afMeasure_Filter_Type value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ChannelFilterType_Set(IntPtr handle, GenericFilterType value);

        //int afMeasureGenericDll_ChannelFilterType_Get (afMeasure_Handle_t handle, afMeasure_Filter_Type * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ChannelFilterType_Get(IntPtr handle, out GenericFilterType value);

        //int afMeasureGenericDll_ChannelFilterAlpha_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ChannelFilterAlpha_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_ChannelFilterAlpha_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ChannelFilterAlpha_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_ChannelFilterBt_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ChannelFilterBt_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_ChannelFilterBt_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ChannelFilterBt_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_SymbolOffset_Set (afMeasure_Handle_t handle, int value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SymbolOffset_Set(IntPtr handle, int value);

        //int afMeasureGenericDll_SymbolOffset_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SymbolOffset_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_NumSymbolsToAnalyse_Set (afMeasure_Handle_t handle, int value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_NumSymbolsToAnalyse_Set(IntPtr handle, int value);

        //int afMeasureGenericDll_NumSymbolsToAnalyse_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_NumSymbolsToAnalyse_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_IQOriginOffsetRemoval_Set (afMeasure_Handle_t handle, int value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IQOriginOffsetRemoval_Set(IntPtr handle, int value);

        //int afMeasureGenericDll_IQOriginOffsetRemoval_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IQOriginOffsetRemoval_Get(IntPtr handle, out int value);

        /*
         *  Burst
         */

        //int afMeasureGenericDll_Burst_PreTriggerTime_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_PreTriggerTime_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_Burst_PreTriggerTime_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_PreTriggerTime_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_Burst_MinimumOnTime_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_MinimumOnTime_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_Burst_MinimumOnTime_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_MinimumOnTime_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_Burst_MinimumOffTime_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_MinimumOffTime_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_Burst_MinimumOffTime_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_MinimumOffTime_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_Burst_IntegrationTime_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_IntegrationTime_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_Burst_IntegrationTime_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_IntegrationTime_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_Burst_IntegrationSkipTime_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_IntegrationSkipTime_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_Burst_IntegrationSkipTime_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_IntegrationSkipTime_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_Burst_ComparatorDelay_Set (afMeasure_Handle_t handle, int value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_ComparatorDelay_Set(IntPtr handle, int value);

        //int afMeasureGenericDll_Burst_ComparatorDelay_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_ComparatorDelay_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_Burst_RisingEdge_Threshold_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_RisingEdge_Threshold_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_Burst_RisingEdge_Threshold_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_RisingEdge_Threshold_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_Burst_FallingEdge_Threshold_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_FallingEdge_Threshold_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_Burst_FallingEdge_Threshold_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_FallingEdge_Threshold_Get(IntPtr handle, out float value);

        /*
         * Spectrum measurements
         */

        //int afMeasureGenericDll_Spectrum_MinimumSpan_Set (afMeasure_Handle_t handle, double value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_MinimumSpan_Set(IntPtr handle, double value);

        //int afMeasureGenericDll_Spectrum_MinimumSpan_Get (afMeasure_Handle_t handle, double * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_MinimumSpan_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_Spectrum_RBW_Set (afMeasure_Handle_t handle, double value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_RBW_Set(IntPtr handle, double value);

        //int afMeasureGenericDll_Spectrum_RBW_Get (afMeasure_Handle_t handle, double * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_RBW_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_Spectrum_WindowType_Set (afMeasure_Handle_t handle, afMeasure_Window_Type value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_WindowType_Set(IntPtr handle, GenericWindowType value);

        //int afMeasureGenericDll_Spectrum_WindowType_Get (afMeasure_Handle_t handle, afMeasure_Window_Type * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_WindowType_Get(IntPtr handle, out GenericWindowType value);

        //int afMeasureGenericDll_Spectrum_FFTOverlap_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_FFTOverlap_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_Spectrum_FFTOverlap_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_FFTOverlap_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_Spectrum_Gate_Enabled_Set (afMeasure_Handle_t handle, int value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_Gate_Enabled_Set(IntPtr handle, int value);

        //int afMeasureGenericDll_Spectrum_Gate_Enabled_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_Gate_Enabled_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_Spectrum_Gate_Start_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_Gate_Start_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_Spectrum_Gate_Start_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_Gate_Start_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_Spectrum_Gate_Length_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_Gate_Length_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_Spectrum_Gate_Length_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_Gate_Length_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_Spectrum_FreqAxis_Units_Set (afMeasure_Handle_t handle, afMeasure_Frequency_Units value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_FreqAxis_Units_Set(IntPtr handle, Common.FreqUnits value);

        //int afMeasureGenericDll_Spectrum_FreqAxis_Units_Get (afMeasure_Handle_t handle, afMeasure_Frequency_Units * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_FreqAxis_Units_Get(IntPtr handle, out Common.FreqUnits value);
        //
        //Mask measurement
        //

        //int afMeasureGenericDll_SpectrumMask_RefLevel_Mode_Set (afMeasure_Handle_t handle, Spectrum_Mask_RefLevel_Mode value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMask_RefLevel_Mode_Set(IntPtr handle, GenericSpectrumMaskRefLevelMode value);

        //int afMeasureGenericDll_SpectrumMask_RefLevel_Mode_Get (afMeasure_Handle_t handle, Spectrum_Mask_RefLevel_Mode * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMask_RefLevel_Mode_Get(IntPtr handle, out GenericSpectrumMaskRefLevelMode value);

        //int afMeasureGenericDll_SpectrumMask_RefLevel_UserDefined_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMask_RefLevel_UserDefined_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_SpectrumMask_RefLevel_UserDefined_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMask_RefLevel_UserDefined_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_SpectrumMask_UserDefined_Set (afMeasure_Handle_t handle, double* maskFreqs, float* maskLevels, Spectrum_Mask_LevelUnit* maskLevelUnits, double* measBWs, int numPoints);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMask_UserDefined_Set(IntPtr handle, [In,Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] float[] maskLevels, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] GenericSpectrumMaskLevelUnit[] maskLevelUnits, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskMeasBWs, int numPoints);

        //int afMeasureGenericDll_SpectrumMask_UserDefined_Get (afMeasure_Handle_t handle, double* maskFreqs, float* maskLevels, Spectrum_Mask_LevelUnit* maskLevelUnits, double* measBWs, int numPoints);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMask_UserDefined_Get(IntPtr handle, [In,Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] float[] maskLevels, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] GenericSpectrumMaskLevelUnit[] maskLevelUnits, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskMeasBWs, int numPoints);

        //int afMeasureGenericDll_SpectrumMask_NumUserDefinedPoints_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMask_NumUserDefinedPoints_Get(IntPtr handle, out int value);

        // Miscellaneous functions

        //int afMeasureGenericDll_Spectrum_MinimumTime_Get (afMeasure_Handle_t handle, double* value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Spectrum_MinimumTime_Get(IntPtr handle, out double value);


        /*
         * OBW measurements
         */

        //int afMeasureGenericDll_OBW_MeasWidth_Set (afMeasure_Handle_t handle, double value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_OBW_MeasWidth_Set(IntPtr handle, double value);

        //int afMeasureGenericDll_OBW_MeasWidth_Get (afMeasure_Handle_t handle, double * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_OBW_MeasWidth_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_OBW_Percentage_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_OBW_Percentage_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_OBW_Percentage_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_OBW_Percentage_Get(IntPtr handle, out float value);

        /*
         * ACP measurements
         */

        //int afMeasureGenericDll_ACP_FilterType_Set (afMeasure_Handle_t handle, afMeasure_Filter_Type value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ACP_FilterType_Set(IntPtr handle, GenericFilterType value);

        //int afMeasureGenericDll_ACP_FilterType_Get (afMeasure_Handle_t handle, afMeasure_Filter_Type * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ACP_FilterType_Get(IntPtr handle, out GenericFilterType value);

        //int afMeasureGenericDll_ACP_FilterAlpha_Set (afMeasure_Handle_t handle, float value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ACP_FilterAlpha_Set(IntPtr handle, float value);

        //int afMeasureGenericDll_ACP_FilterAlpha_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ACP_FilterAlpha_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_ACP_UserDefined_Set (afMeasure_Handle_t handle, double* freq, double* bandwidth, int numOfPoints);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ACP_UserDefined_Set(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] bandwidth, int numOfPoints);

        //int afMeasureGenericDll_ACP_UserDefined_Get (afMeasure_Handle_t handle, double* freq, double* bandwidth, int numOfPoints);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ACP_UserDefined_Get(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] bandwidth, int numOfPoints);

        //int afMeasureGenericDll_ACP_NumUserDefinedChannels_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ACP_NumUserDefinedChannels_Get(IntPtr handle, out int value);

        /*
         * Modulation processing setup
         */

        //int afMeasureGenericDll_PresetToStandard (afMeasure_Handle_t handle, GenericStandardType standard);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PresetToStandard(IntPtr handle, GenericStandardType standard);

        //int afMeasureGenericDll_UseSyncPattern_Set (afMeasure_Handle_t handle, int value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_UseSyncPattern_Set(IntPtr handle, int value);

        //int afMeasureGenericDll_UseSyncPattern_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_UseSyncPattern_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_SyncPattern_Type_Set (afMeasure_Handle_t handle, Sync_Pattern_Type value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SyncPattern_Type_Set(IntPtr handle, GenericSyncPatternType value);

        //int afMeasureGenericDll_SyncPattern_Type_Get (afMeasure_Handle_t handle, Sync_Pattern_Type * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SyncPattern_Type_Get(IntPtr handle, out GenericSyncPatternType value);

        //int afMeasureGenericDll_SyncPattern_SymbolOffset_Set (afMeasure_Handle_t handle, int value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SyncPattern_SymbolOffset_Set(IntPtr handle, int value);

        //int afMeasureGenericDll_SyncPattern_SymbolOffset_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SyncPattern_SymbolOffset_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_SyncPattern_NumUserDefinedBits_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SyncPattern_NumUserDefinedBits_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_SyncPattern_UserDefinedBits_Set (afMeasure_Handle_t handle, int* bits, int numBits);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SyncPattern_UserDefinedBits_Set(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] bits, int numBits);

        //int afMeasureGenericDll_SyncPattern_UserDefinedBits_Get (afMeasure_Handle_t handle, int* bits, int numBits);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SyncPattern_UserDefinedBits_Get(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] bits, int numBits);

        //int afMeasureGenericDll_SyncPattern_NumBits_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SyncPattern_NumBits_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_SyncPattern_CurrentBits_Get (afMeasure_Handle_t handle, int* bits, int numBits);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SyncPattern_CurrentBits_Get(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] bits, int numBits);

        //int afMeasureGenericDll_NumBitsPerSymbol_Get (afMeasure_Handle_t handle, afMeasure_Modulation_Type modType, int *countBits);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_NumBitsPerSymbol_Get(IntPtr handle, GenericModType modType, out int countBits);

        //int afMeasureGenericDll_IQDataMode_Set (afMeasure_Handle_t handle, afMeasure_IQDataMode value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IQDataMode_Set(IntPtr handle, GenericIQDataMode value);

        //int afMeasureGenericDll_IQDataMode_Get (afMeasure_Handle_t handle, afMeasure_IQDataMode * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IQDataMode_Get(IntPtr handle, out GenericIQDataMode value);

        /*
         * Audio Measurements
         */
        //int afMeasureGenericDll_Audio_Mode_Set (afMeasure_Handle_t handle, afMeasure_Audio_Mode value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Mode_Set(IntPtr handle, GenericAudioMode value);

        //int afMeasureGenericDll_Audio_Mode_Get (afMeasure_Handle_t handle, afMeasure_Audio_Mode * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Mode_Get(IntPtr handle, out GenericAudioMode value);

        //int afMeasureGenericDll_Audio_Weighting_Set (afMeasure_Handle_t handle, afMeasure_Audio_Weighting value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Weighting_Set(IntPtr handle, GenericAudioWeighting value);

        //int afMeasureGenericDll_Audio_Weighting_Get (afMeasure_Handle_t handle, afMeasure_Audio_Weighting * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Weighting_Get(IntPtr handle, out GenericAudioWeighting value);

        //int afMeasureGenericDll_Audio_Deemphasis_Set (afMeasure_Handle_t handle, afMeasure_Audio_Deemphasis_Filter value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Deemphasis_Set(IntPtr handle, GenericAudioDeemphasisFilter value);

        //int afMeasureGenericDll_Audio_Deemphasis_Get (afMeasure_Handle_t handle, afMeasure_Audio_Deemphasis_Filter * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Deemphasis_Get(IntPtr handle, out GenericAudioDeemphasisFilter value);

        //int afMeasureGenericDll_Audio_LevelUnit_Set (afMeasure_Handle_t handle, afMeasure_Audio_LevelUnit value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_LevelUnit_Set(IntPtr handle, GenericAudioLevelUnit value);

        //int afMeasureGenericDll_Audio_LevelUnit_Get (afMeasure_Handle_t handle, afMeasure_Audio_LevelUnit * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_LevelUnit_Get(IntPtr handle, out GenericAudioLevelUnit value);

        //int afMeasureGenericDll_Audio_NumHarmonics_Set (afMeasure_Handle_t handle, int value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_NumHarmonics_Set(IntPtr handle, int value);

        //int afMeasureGenericDll_Audio_NumHarmonics_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_NumHarmonics_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_Audio_LowerFrequencyLimit_Set (afMeasure_Handle_t handle, double value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_LowerFrequencyLimit_Set(IntPtr handle, double value);

        //int afMeasureGenericDll_Audio_LowerFrequencyLimit_Get (afMeasure_Handle_t handle, double * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_LowerFrequencyLimit_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_Audio_UpperFrequencyLimit_Set (afMeasure_Handle_t handle, double value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_UpperFrequencyLimit_Set(IntPtr handle, double value);

        //int afMeasureGenericDll_Audio_UpperFrequencyLimit_Get (afMeasure_Handle_t handle, double * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_UpperFrequencyLimit_Get(IntPtr handle, out double value);

        /*
         * Constellation
         */

        //int afMeasureGenericDll_Constellation_NumSymbolMappingPoints_Get (afMeasure_Handle_t handle, afMeasure_Modulation_Type modType, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Constellation_NumSymbolMappingPoints_Get(IntPtr handle, GenericModType modType, out int value);

        //int afMeasureGenericDll_Constellation_SymbolMapping_Set (afMeasure_Handle_t handle, afMeasure_Modulation_Type modType, int *symbolBits, int numSymbols);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Constellation_SymbolMapping_Set(IntPtr handle, GenericModType modType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] symbolBits, int numSymbols);

        //int afMeasureGenericDll_Constellation_SymbolMapping_Get (afMeasure_Handle_t handle, afMeasure_Modulation_Type modType, int *symbolBits, int numSymbols);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Constellation_SymbolMapping_Get(IntPtr handle, GenericModType modType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] symbolBits, int numSymbols);

        //int afMeasureGenericDll_Constellation_SymbolMapping_Reset (afMeasure_Handle_t handle, afMeasure_Modulation_Type modType);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Constellation_SymbolMapping_Reset(IntPtr handle, GenericModType modType);

        //int afMeasureGenericDll_Constellation_NumCoordinates_Get (afMeasure_Handle_t handle, afMeasure_Modulation_Type modType, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Constellation_NumCoordinates_Get(IntPtr handle, GenericModType modType, out int value);

        //int afMeasureGenericDll_Constellation_Coordinates_Get (afMeasure_Handle_t handle, afMeasure_Modulation_Type modType, float *pointCoordI, float *pointCoordQ, int numPoints);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Constellation_Coordinates_Get(IntPtr handle, GenericModType modType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] pointCoordI, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] pointCoordQ, int numPoints);

        /*
         * Perform individual measurements as pointed to by the Result measurement list
         */

        //int afMeasureGenericDll_Burst_Position_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_Position_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_Burst_Length_Get (afMeasure_Handle_t handle, double * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Burst_Length_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_Power_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Power_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_Power_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Power_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_AveragePower_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_AveragePower_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_AveragePower_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_AveragePower_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_PeakPower_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PeakPower_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_PeakPower_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PeakPower_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_CWFreqOffset_Get (afMeasure_Handle_t handle, double * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CWFreqOffset_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_CWFreqOffset_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CWFreqOffset_GetValue(IntPtr handle, Common.ResultType resultType, out double value);

        //int afMeasureGenericDll_Evm_Rms_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Evm_Rms_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_Evm_Rms_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Evm_Rms_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_Evm_Peak_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Evm_Peak_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_Evm_Peak_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Evm_Peak_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_Evm_Peak_Position_Get (afMeasure_Handle_t handle, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Evm_Peak_Position_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_PhaseError_Rms_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PhaseError_Rms_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_PhaseError_Rms_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PhaseError_Rms_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_PhaseError_Peak_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PhaseError_Peak_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_PhaseError_Peak_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PhaseError_Peak_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_PhaseError_Peak_Position_Get (afMeasure_Handle_t handle, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PhaseError_Peak_Position_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_MagnitudeError_Rms_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MagnitudeError_Rms_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_MagnitudeError_Rms_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MagnitudeError_Rms_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_MagnitudeError_Peak_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MagnitudeError_Peak_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_MagnitudeError_Peak_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MagnitudeError_Peak_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_MagnitudeError_Peak_Position_Get (afMeasure_Handle_t handle, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MagnitudeError_Peak_Position_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_FreqError_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FreqError_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_FreqError_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FreqError_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_IQOriginOffset_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IQOriginOffset_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_IQOriginOffset_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IQOriginOffset_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_IQGainImbalance_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IQGainImbalance_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_IQGainImbalance_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IQGainImbalance_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_IQSkew_Get (afMeasure_Handle_t handle, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IQSkew_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_IQSkew_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IQSkew_GetValue(IntPtr handle, Common.ResultType resultType, out float value);

        //int afMeasureGenericDll_FskError_Rms_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskError_Rms_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_FskError_Rms_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskError_Rms_GetValue(IntPtr handle, Common.ResultType resultType, out double value);

        //int afMeasureGenericDll_FskError_Peak_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskError_Peak_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_FskError_Peak_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskError_Peak_GetValue(IntPtr handle, Common.ResultType resultType, out double value);

        //int afMeasureGenericDll_FskError_Peak_Position_Get (afMeasure_Handle_t handle, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskError_Peak_Position_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_FskFrequencyDeviation_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskFrequencyDeviation_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_FskFrequencyDeviation_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskFrequencyDeviation_GetValue(IntPtr handle, Common.ResultType resultType, out double value);

        //int afMeasureGenericDll_DemodulatedBits_Get (afMeasure_Handle_t handle, int* bits, int numBits);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_DemodulatedBits_Get(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] bits, int numBits);

        //int afMeasureGenericDll_NumDemodulatedBits_Get (afMeasure_Handle_t handle, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_NumDemodulatedBits_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_DemodulatedSymbols_Get (afMeasure_Handle_t handle, int* symbols, int numSymbols);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_DemodulatedSymbols_Get(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] symbols, int numSymbols);

        //int afMeasureGenericDll_NumDemodulatedSymbols_Get (afMeasure_Handle_t handle, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_NumDemodulatedSymbols_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_FirstAnalyzedSymbol_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FirstAnalyzedSymbol_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_SyncPattern_Detected_Get (afMeasure_Handle_t handle, int * value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SyncPattern_Detected_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_SpectrumMask_PassFail_Get (afMeasure_Handle_t handle, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMask_PassFail_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_SpectrumMask_FailFreq_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMask_FailFreq_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_SpectrumMask_FailLevel_Get (afMeasure_Handle_t handle, float *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMask_FailLevel_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_SpectrumMask_RefLevel_Get (afMeasure_Handle_t handle, float *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMask_RefLevel_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_OBW_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_OBW_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_OBW_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_OBW_GetValue(IntPtr handle, Common.ResultType resultType, out double value);

        //int afMeasureGenericDll_OBW_LowerFreq_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_OBW_LowerFreq_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_OBW_UpperFreq_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_OBW_UpperFreq_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_ACP_Get (afMeasure_Handle_t handle, float *power, int numPoints);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ACP_Get(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] power, int numPoints);

        //int afMeasureGenericDll_ACP_GetValues (afMeasure_Handle_t handle, afMeasure_ResultType resultType, float *power, int numPoints);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ACP_GetValues(IntPtr handle, Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] power, int numPoints);

        //int afMeasureGenericDll_ACP_GetLength (afMeasure_Handle_t handle, int * numPoints);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_ACP_GetLength(IntPtr handle, out int numPoints);

        /*
         * Trace functions.
         */

        //int afMeasureGenericDll_PowerVsFreq_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PowerVsFreq_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_PowerVsFreq_GetTrace (afMeasure_Handle_t handle, double* freq, double* power, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PowerVsFreq_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int length);

        //int afMeasureGenericDll_PowerVsFreq_GetTraceValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double* freq, double* power, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PowerVsFreq_GetTraceValue(IntPtr handle, Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power, int length);

        //int afMeasureGenericDll_SpectrumMaskPowerVsFreq_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMaskPowerVsFreq_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_SpectrumMaskPowerVsFreq_GetTrace (afMeasure_Handle_t handle, double* freq, double* power, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMaskPowerVsFreq_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int length);

        //int afMeasureGenericDll_SpectrumMaskPowerVsFreq_GetTraceValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double* freq, double* power, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMaskPowerVsFreq_GetTraceValue(IntPtr handle, Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power, int length);


        //int afMeasureGenericDll_SpectrumMaskRefVsFreq_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMaskRefVsFreq_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_SpectrumMaskRefVsFreq_GetTrace (afMeasure_Handle_t handle, double* freq, double* power, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_SpectrumMaskRefVsFreq_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int length);

        // Modulation results

        //int afMeasureGenericDll_IdealConstellation_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IdealConstellation_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_IdealConstellation_GetTrace (afMeasure_Handle_t handle, double* IData, double* QData, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_IdealConstellation_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] IData, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] QData, int length);

        //int afMeasureGenericDll_MeasuredConstellation_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MeasuredConstellation_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_MeasuredConstellation_GetTrace (afMeasure_Handle_t handle, double* IData, double* QData, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MeasuredConstellation_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] IData, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] QData, int length);

        //int afMeasureGenericDll_EvmVsSymbol_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_EvmVsSymbol_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_EvmVsSymbol_GetTrace (afMeasure_Handle_t handle, double* symbol, double* evm, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_EvmVsSymbol_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] symbol, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] evm, int length);

        //int afMeasureGenericDll_EvmVsSymbol_GetTraceValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double* symbol, double* evm, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_EvmVsSymbol_GetTraceValue(IntPtr handle, Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] symbol, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] evm, int length);

        //int afMeasureGenericDll_PhaseErrorVsSymbol_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PhaseErrorVsSymbol_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_PhaseErrorVsSymbol_GetTrace (afMeasure_Handle_t handle, double* symbol, double* phErr, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PhaseErrorVsSymbol_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] symbol, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] phErr, int length);

        //int afMeasureGenericDll_PhaseErrorVsSymbol_GetTraceValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double* symbol, double* phErr, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_PhaseErrorVsSymbol_GetTraceValue(IntPtr handle, Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] symbol, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] phErr, int length);

        //int afMeasureGenericDll_MagnitudeErrorVsSymbol_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MagnitudeErrorVsSymbol_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_MagnitudeErrorVsSymbol_GetTrace (afMeasure_Handle_t handle, double* symbol, double* magErr, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MagnitudeErrorVsSymbol_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] symbol, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] magErr, int length);

        //int afMeasureGenericDll_MagnitudeErrorVsSymbol_GetTraceValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double* symbol, double* magErr, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_MagnitudeErrorVsSymbol_GetTraceValue(IntPtr handle, Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] symbol, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] magErr, int length);

        //int afMeasureGenericDll_Ccdf_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Ccdf_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_Ccdf_GetTrace (afMeasure_Handle_t handle, double* power, double* probability, int points);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Ccdf_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] probability, int points);

        //int afMeasureGenericDll_BurstPowerVsTime_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_BurstPowerVsTime_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_BurstPowerVsTime_GetTrace (afMeasure_Handle_t handle, double* time, double* power, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_BurstPowerVsTime_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int length);

        //int afMeasureGenericDll_CapturePowerVsTime_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CapturePowerVsTime_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_CapturePowerVsTime_GetTrace (afMeasure_Handle_t handle, double* time, double* power, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CapturePowerVsTime_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int length);

        //int afMeasureGenericDll_CapturePowerVsTime_GetTraceValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double* time, double* power, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CapturePowerVsTime_GetTraceValue(IntPtr handle, Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power, int length);

        //int afMeasureGenericDll_FskRefVsSymbol_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskRefVsSymbol_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_FskRefVsSymbol_GetTrace (afMeasure_Handle_t handle, double* symbol, double *fskRef, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskRefVsSymbol_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] symbol, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] fskRef, int length);

        //int afMeasureGenericDll_FskMeasVsSymbol_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskMeasVsSymbol_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_FskMeasVsSymbol_GetTrace (afMeasure_Handle_t handle, double* symbol, double *fskMeas, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskMeasVsSymbol_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] symbol, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] fskMeas, int length);

        //int afMeasureGenericDll_FskMeasVsSymbol_GetTraceValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double* symbol, double *fskMeas, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskMeasVsSymbol_GetTraceValue(IntPtr handle, Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] symbol, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] fskMeas, int length);

        //int afMeasureGenericDll_FskErrorVsSymbol_GetTraceLength (afMeasure_Handle_t handle, int* length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskErrorVsSymbol_GetTraceLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_FskErrorVsSymbol_GetTrace (afMeasure_Handle_t handle, double* symbol, double *fskError, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskErrorVsSymbol_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] symbol, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] fskError, int length);

        //int afMeasureGenericDll_FskErrorVsSymbol_GetTraceValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double* symbol, double *fskError, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FskErrorVsSymbol_GetTraceValue(IntPtr handle, Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] symbol, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] fskError, int length);

        //int afMeasureGenericDll_Audio_Frequency_Get (afMeasure_Handle_t handle, afMeasure_Audio_Channel channel, double* frequency);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Frequency_Get(IntPtr handle, GenericAudioChannel channel, out double frequency);

        //int afMeasureGenericDll_Audio_Frequency_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, afMeasure_Audio_Channel channel, double* frequency);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Frequency_GetValue(IntPtr handle, Common.ResultType resultType, GenericAudioChannel channel, out double frequency);

        //int afMeasureGenericDll_Audio_LevelRms_Get (afMeasure_Handle_t handle, afMeasure_Audio_Channel channel, float* level);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_LevelRms_Get(IntPtr handle, GenericAudioChannel channel, out float level);

        //int afMeasureGenericDll_Audio_LevelRms_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, afMeasure_Audio_Channel channel, float* level);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_LevelRms_GetValue(IntPtr handle, Common.ResultType resultType, GenericAudioChannel channel, out float level);

        //int afMeasureGenericDll_Audio_Snr_Get (afMeasure_Handle_t handle, afMeasure_Audio_Channel channel, float* snr);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Snr_Get(IntPtr handle, GenericAudioChannel channel, out float snr);

        //int afMeasureGenericDll_Audio_Snr_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, afMeasure_Audio_Channel channel, float* snr);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Snr_GetValue(IntPtr handle, Common.ResultType resultType, GenericAudioChannel channel, out float snr);

        //int afMeasureGenericDll_Audio_Sinad_Get (afMeasure_Handle_t handle, afMeasure_Audio_Channel channel, float* sinad);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Sinad_Get(IntPtr handle, GenericAudioChannel channel, out float sinad);

        //int afMeasureGenericDll_Audio_Sinad_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, afMeasure_Audio_Channel channel, float* sinad);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Sinad_GetValue(IntPtr handle, Common.ResultType resultType, GenericAudioChannel channel, out float sinad);

        //int afMeasureGenericDll_Audio_Thd_Get (afMeasure_Handle_t handle, afMeasure_Audio_Channel channel, float* thd);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Thd_Get(IntPtr handle, GenericAudioChannel channel, out float thd);

        //int afMeasureGenericDll_Audio_Thd_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, afMeasure_Audio_Channel channel, float* thd);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_Thd_GetValue(IntPtr handle, Common.ResultType resultType, GenericAudioChannel channel, out float thd);

        //int afMeasureGenericDll_Audio_ThdPlusNoise_Get (afMeasure_Handle_t handle, afMeasure_Audio_Channel channel, float* thdPlusNoise);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_ThdPlusNoise_Get(IntPtr handle, GenericAudioChannel channel, out float thdPlusNoise);

        //int afMeasureGenericDll_Audio_ThdPlusNoise_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, afMeasure_Audio_Channel channel, float* thdPlusNoise);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_ThdPlusNoise_GetValue(IntPtr handle, Common.ResultType resultType, GenericAudioChannel channel, out float thdPlusNoise);

        //int afMeasureGenericDll_Audio_StereoIsolation_Get (afMeasure_Handle_t handle, afMeasure_Audio_Channel channel, float* isolation);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_StereoIsolation_Get(IntPtr handle, GenericAudioChannel channel, out float isolation);

        //int afMeasureGenericDll_Audio_StereoIsolation_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, afMeasure_Audio_Channel channel, float* isolation);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_Audio_StereoIsolation_GetValue(IntPtr handle, Common.ResultType resultType, GenericAudioChannel channel, out float isolation);

        //int afMeasureGenericDll_FM_FrequencyDeviation_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FM_FrequencyDeviation_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_FM_FrequencyDeviation_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FM_FrequencyDeviation_GetValue(IntPtr handle, Common.ResultType resultType, out double value);

        //int afMeasureGenericDll_FM_FrequencyDeviation_M_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FM_FrequencyDeviation_M_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_FM_FrequencyDeviation_M_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FM_FrequencyDeviation_M_GetValue(IntPtr handle, Common.ResultType resultType, out double value);

        //int afMeasureGenericDll_FM_FrequencyDeviation_S_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FM_FrequencyDeviation_S_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_FM_FrequencyDeviation_S_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FM_FrequencyDeviation_S_GetValue(IntPtr handle, Common.ResultType resultType, out double value);

        //int afMeasureGenericDll_FM_FrequencyDeviation_P_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FM_FrequencyDeviation_P_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_FM_FrequencyDeviation_P_GetValue (afMeasure_Handle_t handle, afMeasure_ResultType resultType, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_FM_FrequencyDeviation_P_GetValue(IntPtr handle, Common.ResultType resultType, out double value);

        /*
         * Results - captured data functions
         */

        //int afMeasureGenericDll_CaptureData_CentreFrequency_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CaptureData_CentreFrequency_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_CaptureData_SamplingFrequency_Get (afMeasure_Handle_t handle, double *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CaptureData_SamplingFrequency_Get(IntPtr handle, out double value);

        //int afMeasureGenericDll_CaptureData_CorrectionFactor_Get (afMeasure_Handle_t handle, float *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CaptureData_CorrectionFactor_Get(IntPtr handle, out float value);

        //int afMeasureGenericDll_CaptureData_TriggerOffset_Get (afMeasure_Handle_t handle, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CaptureData_TriggerOffset_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_CaptureData_ExtraPreTriggerSamples_Get (afMeasure_Handle_t handle, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CaptureData_ExtraPreTriggerSamples_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_CaptureData_ExtraPostTriggerSamples_Get (afMeasure_Handle_t handle, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CaptureData_ExtraPostTriggerSamples_Get(IntPtr handle, out int value);

        //int afMeasureGenericDll_CaptureData_IQData_GetLength (afMeasure_Handle_t handle, int *value);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CaptureData_IQData_GetLength(IntPtr handle, out int length);

        //int afMeasureGenericDll_CaptureData_IQData_Get (afMeasure_Handle_t handle, float *IData, float *QData, int length);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CaptureData_IQData_Get(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] IData, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] QData, int length);

        //int afMeasureGenericDll_CaptureData_Clear (afMeasure_Handle_t handle);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CaptureData_Clear(IntPtr handle);

        //int afMeasureGenericDll_CaptureData_Save (afMeasure_Handle_t handle, char *filename);
        [DllImport("afMeasureGenericDll.dll")]
        public static extern int afMeasureGenericDll_CaptureData_Save(IntPtr handle, string filename);
    }
}
