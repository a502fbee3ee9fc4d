/*
 * Declares the managed entry points into one native spectrum-measurement library through P/Invoke;
 * no logic runs on the managed side. A caller gets an opaque object handle from CreateObject,
 * passes it as the first argument of every later call, and releases it with DestroyObject. Each
 * import returns an Int32 status, the same type that GetErrorMsgLength and GetErrorMsg take as
 * errorCode. Variable-size results come in two steps: a length or count getter, then a fill call
 * into arrays the caller allocates. Callbacks cross the boundary as a delegate plus an IntPtr of
 * user data.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// The class has no access modifier, so it is internal and its public externs are reachable
    /// only inside this assembly. Extern methods have no managed body, so any argument checking,
    /// status-to-exception mapping or bool conversion must happen in the code that calls them.
    /// </summary>
    class Imports
    {
        /// <summary>
        /// The handle comes back through an out parameter because the return value carries the
        /// status. The IntPtr is opaque on the managed side and only means something when passed
        /// back into this same library.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CreateObject(out IntPtr ptrID);

        /// <summary>
        /// The handle is passed by value, so the caller's own IntPtr variable keeps its old value
        /// after this call. Whoever owns the handle has to stop using that copy, or set it to
        /// IntPtr.Zero itself, to avoid a second destroy or a use after destroy.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_DestroyObject(IntPtr ptrID);

        /// <summary>
        /// Takes no object handle, so it can run before any CreateObject. The blittable Int32 array
        /// is pinned and written in place, so the caller should pass an array of at least four
        /// elements to match SizeConst = 4. A shorter array leaves the native side writing past its
        /// end.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_GetVersion([Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] Int32[] version);

        /// <summary>
        /// Takes only the object handle. Unlike most calls below, it has no parameter or
        /// measurement id, so it acts on the whole object at once.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Reset(IntPtr handle);

        /// <summary>
        /// Both resource strings use the default DllImport CharSet, which is Ansi, so they reach
        /// native code as null-terminated ANSI strings. Characters outside the system code page get
        /// best-fit mapped rather than kept. freqStandardIsInternal is a plain 32-bit integer, so
        /// the caller chooses how true and false are encoded.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_AssignDigitizerByResource(IntPtr handle, String pLOResourceString, String pRFResourceString, Int32 freqStandardIsInternal);

        /// <summary>
        /// The digitizer handle is an IntPtr from elsewhere, passed by value. The marshaler cannot
        /// check what it points to, so a stale or wrong handle reaches native code unchecked.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_AssignDigitizerByInstance(IntPtr handle, IntPtr digitizerHandle);

        /// <summary>
        /// The out counterpart of AssignDigitizerByInstance: it returns a digitizer handle through
        /// pDigitizerHandle.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_UnassignDigitizerByInstance(IntPtr handle, out IntPtr pDigitizerHandle);

        /// <summary>
        /// Reports through pLength the buffer size needed for the text of errorCode. Call it before
        /// GetErrorMsg, because the StringBuilder passed there must already have enough capacity.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_GetErrorMsgLength(IntPtr handle, int errorCode, out Int32 pLength);

        /// <summary>
        /// The StringBuilder is marshalled as a writable ANSI character buffer, and native code
        /// fills at most the capacity the caller gives it. Create it with a capacity of at least
        /// bufferLength, for example new StringBuilder(len + 1) with bufferLength = len + 1, so a
        /// terminator fits either way.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_GetErrorMsg(IntPtr handle, int errorCode, StringBuilder pBuffer, Int32 bufferLength);

        /// <summary>
        /// Validity arrives as an Int32 through pValid. It is keyed by the parameter id type, while
        /// the GetMeas family further down is keyed by measurement id.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_GetParamValidity(IntPtr handle, Spectrum2ParamId paramId, out Int32 pValid);

        /// <summary>
        /// Gives the count a caller can use to size the array passed to GetParamConflicts.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_GetParamNumConflicts(IntPtr handle, Spectrum2ParamId paramId, out Int32 pNumConflicts);

        /// <summary>
        /// SizeParamIndex counts parameters from zero, including handle, so index 3 is length. The
        /// Int32 array is pinned and filled in place, so it must hold at least length elements.
        /// pNumConflicts comes back separately from the array.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_GetParamConflicts(IntPtr handle, Spectrum2ParamId paramId, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Int32[] pConflictIds, Int32 length, out Int32 pNumConflicts);

        /// <summary>
        /// The marshaler turns the delegate into a native function pointer, but it keeps the
        /// delegate reachable only for the duration of this call. The managed code must hold its
        /// own reference for as long as native code may call back, or the GC can collect the
        /// delegate and a later callback would hit freed code. userData is passed through as an
        /// opaque pointer.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_InstallParamConflictCallback(IntPtr handle, Spectrum2ParamId paramId, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// Takes the same handler type and userData as the install call, so the caller needs the
        /// same delegate and pointer at hand when removing.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_RemoveParamConflictCallback(IntPtr handle, Spectrum2ParamId paramId, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// Same shape as GetParamValidity, keyed by a measurement id instead of a parameter id.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_GetMeasValidity(IntPtr handle, Spectrum2MeasId measId, out Int32 pValid);

        /// <summary>
        /// The count here sizes the array for GetMeasConflicts, in the same way the parameter
        /// version does.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_GetMeasNumConflicts(IntPtr handle, Spectrum2MeasId measId, out Int32 pNumConflicts);

        /// <summary>
        /// As with GetParamConflicts, SizeParamIndex = 3 refers to length, and the pinned array
        /// must hold at least that many Int32 ids.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_GetMeasConflicts(IntPtr handle, Spectrum2MeasId measId, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Int32[] pConflictIds, Int32 length, out Int32 pNumConflicts);

        /// <summary>
        /// Delegate lifetime rules are the same as for InstallParamConflictCallback. Native code
        /// holds only a function pointer, so the managed side must keep the handler alive.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_InstallMeasConflictCallback(IntPtr handle, Spectrum2MeasId measId, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// Removal takes the same measurement id, handler and userData shape as the install call.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_RemoveMeasConflictCallback(IntPtr handle, Spectrum2MeasId measId, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// The conflict ids returned by the Get*Conflicts calls feed back in here, so a conflict
        /// can be traced to the parameters involved. The count returned here sizes the next call's
        /// array.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_GetNumParamsAssociatedWithConflict(IntPtr handle, Int32 conflictId, out Int32 pNumParams);

        /// <summary>
        /// Here the array element type is the parameter id type itself, not Int32. SizeParamIndex =
        /// 3 again points at length, and the array must be at least that long.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_GetParamsAssociatedWithConflict(IntPtr handle, Int32 conflictId, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Spectrum2ParamId[] paramsIds, Int32 length, out Int32 pNumParams);

        /// <summary>
        /// Start and Abort take only the handle, so they act on all measurements of the object
        /// together. Per-measurement selection goes through Measurement_Enabled_Set first.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Measurement_Start(IntPtr handle);

        /// <summary>
        /// Abort returns a status like every other call. The aborted notification, if a caller
        /// wants one, is installed separately with InstallMeasAbortedCallback.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Measurement_Abort(IntPtr handle);

        /// <summary>
        /// state is a plain 32-bit integer, and the bool mapping is left to the caller. The
        /// measurement id chooses which measurement is switched.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Measurement_Enabled_Set(IntPtr handle, Spectrum2MeasId measId, Int32 state);

        /// <summary>
        /// The Get twin of Measurement_Enabled_Set; it returns the same Int32 encoding through
        /// pState.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Measurement_Enabled_Get(IntPtr handle, Spectrum2MeasId measId, out Int32 pState);

        /// <summary>
        /// ResultTypes_Set and ResultTypes_Get both move one ResultType value per measurement id.
        /// ValidResultTypes_Get gives the set that can be chosen.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_ResultTypes_Set(IntPtr handle, Spectrum2MeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_ResultTypes_Get(IntPtr handle, Spectrum2MeasId measId, out Fenmenia.PXI.Measure.Common.ResultType resultTypes);

        /// <summary>
        /// The setter's parameter is named resultTypes while the getter's is resultType. A value
        /// passed here may name several result types at once, whereas a read asks for one.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_MaxIterationCount_Set(IntPtr handle, Spectrum2MeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes, Int32 value);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_MaxIterationCount_Get(IntPtr handle, Spectrum2MeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultType, out Int32 value);

        /// <summary>
        /// Statistics options are scoped by both measurement id and result type, like
        /// MaxIterationCount.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_StatisticsOptions_Set(IntPtr handle, Spectrum2MeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes, Fenmenia.PXI.Measure.Common.StatisticsOptions options);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_StatisticsOptions_Get(IntPtr handle, Spectrum2MeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes, out Fenmenia.PXI.Measure.Common.StatisticsOptions options);

        /// <summary>
        /// Reading this first tells the caller which ResultType values a given measurement id
        /// accepts in the Set calls around it.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_ValidResultTypes_Get(IntPtr handle, Spectrum2MeasId measId, out Fenmenia.PXI.Measure.Common.ResultType resultTypes);

        /// <summary>
        /// Takes no count argument. It resets the iteration state for the given measurement and
        /// result types, and IterationCount_Get reads that state back.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Reset_IterationCount(IntPtr handle, Spectrum2MeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_IterationCount_Get(IntPtr handle, Spectrum2MeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultType, out Int32 value);

        /// <summary>
        /// The two state getters differ in type: capture state uses its own type, while run state
        /// is a bare Int32 flag through pRunning.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Measurement_CaptureState_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.CaptureState pState);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Measurement_RunState_Get(IntPtr handle, out Int32 pRunning);

        /// <summary>
        /// The same delegate-lifetime rule as the conflict callbacks applies. There is no matching
        /// remove import for this handler.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_InstallMeasAbortedCallback(IntPtr handle, afMeasure_Aborted_Handler_t handler, IntPtr userData);

        /// <summary>
        /// RunMode_Set and RunMode_Get use the same type, so a value read back can be written
        /// unchanged.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Measurement_RunMode_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.RunMode runMode);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Measurement_RunMode_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.RunMode pRunMode);

        /// <summary>
        /// Returns a second opaque handle, separate from the object handle, through
        /// pResultsSetHandle. Its lifetime rules are not set out by these declarations.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_ResultsSet_Get(IntPtr handle, out IntPtr pResultsSetHandle);

        /// <summary>
        /// ResultsAvailable and NewResultsAvailable are separate Int32 flags, so a caller can tell
        /// any results apart from results that arrived since some earlier point.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Measurement_ResultsAvailable_Get(IntPtr handle, out Int32 pAvailable);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Measurement_NewResultsAvailable_Get(IntPtr handle, out Int32 pAvailable);

        /// <summary>
        /// The same delegate-lifetime rule applies. Like the aborted handler, there is no remove
        /// import for it.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Measurement_InstallResultsAvailableCallback(IntPtr handle, afMeasure_ResultsAvailable_Handler_t handler, IntPtr userData);

        /// <summary>
        /// A separate call from ResultsSet_Get, also returning an IntPtr handle, so a caller can
        /// hold both handles at once.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_ResultsSetDuplicate_Get(IntPtr handle, out IntPtr pResultsSetDuplicateHandle);

        /// <summary>
        /// The value is a 4-byte float named offsetAsLoss. Passing a double through a float-typed
        /// import would not compile, so a type mismatch is caught here on the managed side.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_InputOffset_Set(IntPtr handle, float offsetAsLoss);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_InputOffset_Get(IntPtr handle, out float pOffsetAsLoss);

        /// <summary>
        /// Read-only: there is no TotalInputOffset_Set. It is returned in the same float form as
        /// InputOffset_Get.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_TotalInputOffset_Get(IntPtr handle, out float pOffsetAsLoss);

        /// <summary>
        /// Installs a loss handler with user data. It follows the same delegate-lifetime rule as
        /// the other callbacks, and no remove import is declared.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_InstallGetLossHandler(IntPtr handle, afMeasure_GetLoss_Handler_t handler, IntPtr userData);

        /// <summary>
        /// The reference level is a float, unlike centre frequency, span and RBW below, which are
        /// doubles. Each managed wrapper must use the exact width declared here.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_RefLevel_Set(IntPtr handle, float level);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_RefLevel_Get(IntPtr handle, out float pLevel);

        /// <summary>
        /// Attenuator and input-optimization modes go through their own types, which must match the
        /// native numbering value for value.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_AttenuatorMode_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.AttenuatorMode attenuatorMode);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_AttenuatorMode_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.AttenuatorMode pAttenuatorMode);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_InputOptimization_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.InputOptimizationMode optimizationMode);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_InputOptimization_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.InputOptimizationMode pOptimizationMode);

        /// <summary>
        /// The pre-amp flag is an Int32 in both directions. RFCurrentPreAmp_Enabled_Get below has
        /// no setter.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_RFPreAmp_Enabled_Set(IntPtr handle, Int32 state);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_RFPreAmp_Enabled_Get(IntPtr handle, out Int32 pState);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_RFCurrentPreAmp_Enabled_Get(IntPtr handle, out Int32 pState);

        /// <summary>
        /// RF and IF attenuation are Int32 values. The matching *AttenuationStep_Get calls further
        /// down return an Int32 step alongside them.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_RFAttenuation_Set(IntPtr handle, Int32 attenuation);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_RFAttenuation_Get(IntPtr handle, out Int32 pAttenuation);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_IFAttenuation_Set(IntPtr handle, Int32 attenuation);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_IFAttenuation_Get(IntPtr handle, out Int32 pAttenuation);

        /// <summary>
        /// Frequency is a double, so wide frequencies keep full precision across the boundary,
        /// which a float would not give.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_CentreFrequency_Set(IntPtr handle, double frequency);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_CentreFrequency_Get(IntPtr handle, out double pFrequency);

        /// <summary>
        /// Trigger delay is a double, while trigger level two pairs below is a float.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Trigger_Delay_Set(IntPtr handle, double delay);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Trigger_Delay_Get(IntPtr handle, out double pDelay);

        /// <summary>
        /// The external trigger source has its own type, separate from Spectrum2TriggerSource used
        /// by Trigger_Source_Set, so the two are not interchangeable.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Trigger_ExternalSource_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.TriggerExternalSource source);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Trigger_ExternalSource_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.TriggerExternalSource pSource);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Trigger_Level_Set(IntPtr handle, float level);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Trigger_Level_Get(IntPtr handle, out float pLevel);

        /// <summary>
        /// This is the only trigger setting typed with a Spectrum2 type instead of a Common one.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Trigger_Source_Set(IntPtr handle, Spectrum2TriggerSource triggerSource);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Trigger_Source_Get(IntPtr handle, out Spectrum2TriggerSource pTriggerSource);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Trigger_Polarity_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.TriggerPolarity triggerPolarity);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_Trigger_Polarity_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.TriggerPolarity pTriggerPolarity);

        /// <summary>
        /// The four getters from here on have no setters and only report Int32 values: RF and IF
        /// current attenuation, then the RF and IF step sizes.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_RFCurrentAttenuation_Get(IntPtr handle, out Int32 pAttenuation);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_IFCurrentAttenuation_Get(IntPtr handle, out Int32 pAttenuation);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_RFAttenuationStep_Get(IntPtr handle, out Int32 pAttenuationStep);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_IFAttenuationStep_Get(IntPtr handle, out Int32 pAttenuationStep);

        /// <summary>
        /// Lock and overload states come back as Int32 flags. The caller decides how to turn them
        /// into bool.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_RFReferenceLocked_Get(IntPtr handle, out Int32 pLocked);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_DigitizerReferenceLocked_Get(IntPtr handle, out Int32 pLocked);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_ADCOverloaded_Get(IntPtr handle, out Int32 pIsOverloaded);

        /// <summary>
        /// pData is passed as a raw IntPtr with no marshalling, so native code receives the pointer
        /// value unchanged. The memory it points to must stay valid for as long as native code may
        /// use it.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_FenmeniaPrivateData_Set(IntPtr handle, IntPtr pData);

        /// <summary>
        /// Returns a raw pointer through pData. Managed code cannot see what it refers to without
        /// further marshalling.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_TestInterface_Get(IntPtr handle, out IntPtr pData);

        /// <summary>
        /// Span and RBW are doubles. The coupling flags and the span/RBW ratio that follow affect
        /// how these two interact, with the ratio passed as a float.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Span_Set(IntPtr handle, double span);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Span_Get(IntPtr handle, out double span);

        /// <summary>
        /// The parameter is named windowType, but its type is Spectrum2ConfigurationMode. The type
        /// is what decides the marshalling.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ConfigurationMode_Set(IntPtr handle, Spectrum2ConfigurationMode windowType);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ConfigurationMode_Get(IntPtr handle, out Spectrum2ConfigurationMode windowType);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_MeasurementRBW_Set(IntPtr handle, double rbw);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_MeasurementRBW_Get(IntPtr handle, out double rbw);

        /// <summary>
        /// The coupling flag is an Int32, set and read in the same form.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CoupleSpanAndRBW_Set(IntPtr handle, Int32 enable);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CoupleSpanAndRBW_Get(IntPtr handle, out Int32 enable);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_MaxSpanRBWRatio_Set(IntPtr handle, float ratio);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_MaxSpanRBWRatio_Get(IntPtr handle, out float ratio);

        /// <summary>
        /// VBW follows the same double / Int32-flag / float-ratio pattern as span and RBW above,
        /// through CoupleRBWAndVBW and MaxRBWVBWRatio.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_MeasurementVBW_Set(IntPtr handle, double vbw);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_MeasurementVBW_Get(IntPtr handle, out double vbw);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CoupleRBWAndVBW_Set(IntPtr handle, Int32 enable);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CoupleRBWAndVBW_Get(IntPtr handle, out Int32 enable);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_MaxRBWVBWRatio_Set(IntPtr handle, float ratio);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_MaxRBWVBWRatio_Get(IntPtr handle, out float ratio);

        /// <summary>
        /// Detector mode and window type each use their own type in both Set and Get.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_DetectorMode_Set(IntPtr handle, Spectrum2DetectorMode detectorMode);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_DetectorMode_Get(IntPtr handle, out Spectrum2DetectorMode detectorMode);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_WindowType_Set(IntPtr handle, Spectrum2WindowType windowType);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_WindowType_Get(IntPtr handle, out Spectrum2WindowType windowType);

        /// <summary>
        /// FFT averaging is enabled through an Int32 flag, and the overlap is a float percentage.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_UseFFTAveraging_Set(IntPtr handle, Int32 enable);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_UseFFTAveraging_Get(IntPtr handle, out Int32 enable);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_FFTOverlap_Set(IntPtr handle, float percent);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_FFTOverlap_Get(IntPtr handle, out float percent);

        /// <summary>
        /// NumPeaks_Set takes the requested count. NPeaks_NumPeaksFound_Get among the results below
        /// reports how many were found, and that number sizes the arrays for NPeaks_GetFoundPeaks.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_NPeaks_NumPeaks_Set(IntPtr handle, Int32 numPeaks);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_NPeaks_NumPeaks_Get(IntPtr handle, out Int32 numPeaks);

        /// <summary>
        /// The auto flag and the explicit CaptureTime are separate settings. Setting one does not
        /// change the other on the managed side.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_AutoCaptureTime_Set(IntPtr handle, Int32 enable);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_AutoCaptureTime_Get(IntPtr handle, out Int32 enable);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureTime_Set(IntPtr handle, double time);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureTime_Get(IntPtr handle, out double time);

        /// <summary>
        /// The gate flag is an Int32, while gate start and length are floats, not doubles like
        /// CaptureTime.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Gate_Enabled_Set(IntPtr handle, Int32 enabled);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Gate_Enabled_Get(IntPtr handle, out Int32 enabled);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Gate_Start_Set(IntPtr handle, float start);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Gate_Start_Get(IntPtr handle, out float start);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Gate_Length_Set(IntPtr handle, float length);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Gate_Length_Get(IntPtr handle, out float length);

        /// <summary>
        /// The ACP mode uses its own type. The auto-channel count, spacing and width that follow
        /// are separate settings.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_Mode_Set(IntPtr handle, Spectrum2ACPMode mode);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_Mode_Get(IntPtr handle, out Spectrum2ACPMode mode);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_CentreFrequencyOffset_Set(IntPtr handle, double centreFrequency);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_CentreFrequencyOffset_Get(IntPtr handle, out double centreFrequency);

        /// <summary>
        /// The parameter is named channelSpacing but is an Int32 count of auto channels. Spacing
        /// itself goes through ACP_AutoChannelSpacing_Set as a double.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_NumAutoChannels_Set(IntPtr handle, Int32 channelSpacing);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_NumAutoChannels_Get(IntPtr handle, out Int32 channelSpacing);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_AutoChannelSpacing_Set(IntPtr handle, double channelSpacing);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_AutoChannelSpacing_Get(IntPtr handle, out double channelSpacing);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_AutoChannelWidth_Set(IntPtr handle, double channelWidth);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_AutoChannelWidth_Get(IntPtr handle, out double channelWidth);

        /// <summary>
        /// The filter type type is shared with Mask_ChannelFilterType_Set, and alpha is a float in
        /// both places.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_FilterType_Set(IntPtr handle, Spectrum2FilterType type);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_FilterType_Get(IntPtr handle, out Spectrum2FilterType type);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_FilterAlpha_Set(IntPtr handle, float filterAlpha);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_FilterAlpha_Get(IntPtr handle, out float filterAlpha);

        /// <summary>
        /// Both arrays are pinned and read in place, with SizeParamIndex = 3 pointing at numPoints.
        /// freq and bandwidth must each hold at least numPoints values, paired by index: freq[i]
        /// goes with bandwidth[i].
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_UserDefined_Set(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] bandwidth, Int32 numPoints);

        /// <summary>
        /// Get uses the same layout as Set. Both arrays are filled in place, so a caller sizes them
        /// from ACP_NumUserDefinedChannels_Get and passes that number as numPoints.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_UserDefined_Get(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] bandwidth, Int32 numPoints);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_NumUserDefinedChannels_Get(IntPtr handle, out Int32 numChannels);

        /// <summary>
        /// Measurement width is a double and percentage is a float.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_OBW_MeasWidth_Set(IntPtr handle, double measWidth);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_OBW_MeasWidth_Get(IntPtr handle, out double measWidth);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_OBW_Percentage_Set(IntPtr handle, float percentage);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_OBW_Percentage_Get(IntPtr handle, out float percentage);

        /// <summary>
        /// The mask reference can come from a mode or from a user-defined float level, each with
        /// its own Set and Get.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_RefLevel_Mode_Set(IntPtr handle, Spectrum2MaskRefLevelMode mode);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_RefLevel_Mode_Get(IntPtr handle, out Spectrum2MaskRefLevelMode mode);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_RefLevel_UserDefined_Set(IntPtr handle, float value);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_RefLevel_UserDefined_Get(IntPtr handle, out float value);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_ChannelFilterType_Set(IntPtr handle, Spectrum2FilterType type);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_ChannelFilterType_Get(IntPtr handle, out Spectrum2FilterType type);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_ChannelFilterAlpha_Set(IntPtr handle, float alpha);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_ChannelFilterAlpha_Get(IntPtr handle, out float alpha);

        /// <summary>
        /// Four parallel arrays indexed together, with SizeParamIndex = 5 pointing at numPoints,
        /// since handle is index 0. For each i, maskFreqs[i], maskLevels[i], maskLevelUnits[i] and
        /// maskBWs[i] describe one point. Every array must hold at least numPoints elements, and
        /// the element types differ: double, float, the unit type and double.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_UserDefined_Set(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] float[] maskLevels, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] Spectrum2MaskLevelUnit[] maskLevelUnits, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskBWs, Int32 numPoints);

        /// <summary>
        /// Uses the same layout as the Set call. The count from Mask_NumUserDefinedPoints_Get gives
        /// numPoints and the size of all four arrays.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_UserDefined_Get(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] float[] maskLevels, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] Spectrum2MaskLevelUnit[] maskLevelUnits, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskBWs, Int32 numPoints);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_NumUserDefinedPoints_Get(IntPtr handle, out Int32 count);

        /// <summary>
        /// X and Y frequency scaling share the FreqUnits type, while time and phase use TimeUnits
        /// and PhaseUnits.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_FrequencyXAxisScaling_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.FreqUnits scaling);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_FrequencyXAxisScaling_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.FreqUnits scaling);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_FrequencyYAxisScaling_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.FreqUnits scaling);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_FrequencyYAxisScaling_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.FreqUnits scaling);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_TimeScaling_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.TimeUnits scaling);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_TimeScaling_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.TimeUnits scaling);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_PhaseUnits_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.PhaseUnits units);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_PhaseUnits_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.PhaseUnits units);

        /// <summary>
        /// Read-only: a double time with no setter.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_MinimumSpectrumTime_Get(IntPtr handle, out double time);

        /// <summary>
        /// IQ data mode has its own Set and Get pair.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_IQDataMode_Set(IntPtr handle, Spectrum2IQDataMode mode);

        [DllImport("afMeasureSpectrum2Dll.dll")]
		public static extern Int32 afMeasureSpectrum2Dll_IQDataMode_Get(IntPtr handle, out Spectrum2IQDataMode mode);

        /// <summary>
        /// Each trace below follows the same sequence: GetTraceLength, then allocate both arrays
        /// with that many elements, then GetTrace or GetTraceValue with the same count. Passing a
        /// larger count than the arrays hold lets native code write past the pinned arrays.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_PowerVsFreq_GetTraceLength(IntPtr handle, out Int32 length);

        /// <summary>
        /// SizeParamIndex = 3 is points, and freq[i] pairs with power[i].
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_PowerVsFreq_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] power, Int32 points);

        /// <summary>
        /// The ResultType argument moves the count to index 4, which the SizeParamIndex values
        /// reflect. Otherwise it matches GetTrace.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_PowerVsFreq_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] power, Int32 points);

        /// <summary>
        /// The plain Get and the GetValue that takes a ResultType both return one float.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_AverageSpectralPower_Get(IntPtr handle, out float averagePower);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_AverageSpectralPower_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float averagePower);

        /// <summary>
        /// freqOffset is passed in and one double power comes back.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_PowerAtFreq_Get(IntPtr handle, double freqOffset, out double power);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_NPeaks_NumPeaksFound_Get(IntPtr handle, out Int32 peaksFound);

        /// <summary>
        /// Sized by NPeaks_NumPeaksFound_Get. bufferSize at index 3 limits both arrays, and
        /// frequency[i] pairs with power[i].
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_NPeaks_GetFoundPeaks(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] frequency, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] power, Int32 bufferSize);

        /// <summary>
        /// The noise-marker trace follows the same length-then-fill pattern as PowerVsFreq.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_NoiseMarker_GetTraceLength(IntPtr handle, out Int32 length);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_NoiseMarker_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] power, Int32 points);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_NoiseMarker_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] power, Int32 points);

        /// <summary>
        /// A single float array, with SizeParamIndex = 2 pointing at numResults. It is sized from
        /// ACP_GetResultsLength.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_Get(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] acpResults, Int32 numResults);

        /// <summary>
        /// With ResultType inserted, the count moves to index 3.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_GetValues(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] acpResults, Int32 numResults);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ACP_GetResultsLength(IntPtr handle, out Int32 numResults);

        /// <summary>
        /// The OBW result and its lower and upper frequencies are separate double getters.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_OBW_Get(IntPtr handle, out double obwResult);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_OBW_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out double obwResult);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_OBW_LowerFreq_Get(IntPtr handle, out double obwLowerFreq);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_OBW_UpperFreq_Get(IntPtr handle, out double obwUpperFreq);

        /// <summary>
        /// Pass/fail is an Int32 flag, with the failing frequency (double) and level (float) read
        /// separately.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_PassFail_Get(IntPtr handle, out Int32 passFail);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_FailFreq_Get(IntPtr handle, out double freq);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_FailLevel_Get(IntPtr handle, out float level);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_RefLevel_Get(IntPtr handle, out float level);

        /// <summary>
        /// The mask power trace follows the length-then-fill pattern, with length at index 3, or at
        /// index 4 in the ResultType variant.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_PowerVsFreq_GetTraceLength(IntPtr handle, out Int32 length);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_PowerVsFreq_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] power, Int32 length);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_PowerVsFreq_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] power, Int32 length);

        /// <summary>
        /// The reference trace has its own length getter and may differ in size from the mask power
        /// trace, so each gets its own allocation.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_RefVsFreq_GetTraceLength(IntPtr handle, out Int32 length);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Mask_RefVsFreq_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] freq, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] maskRef, Int32 length);

        /// <summary>
        /// The time-domain traces from here (power, frequency, phase, zero span) put time in the
        /// first array. Each has its own length getter.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_PowerVsTime_GetTraceLength(IntPtr handle, out Int32 length);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_PowerVsTime_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] power, Int32 points);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_PowerVsTime_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] power, Int32 points);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_FreqVsTime_GetTraceLength(IntPtr handle, out Int32 length);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_FreqVsTime_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] freq, Int32 points);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_FreqVsTime_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] freq, Int32 points);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_PhaseVsTime_GetTraceLength(IntPtr handle, out Int32 length);

        /// <summary>
        /// The second array is named freq, but this is the phase trace. Its values are whatever
        /// PhaseVsTime returns, in units set by PhaseUnits_Set.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_PhaseVsTime_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] freq, Int32 points);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_PhaseVsTime_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] freq, Int32 points);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ZeroSpan_GetTraceLength(IntPtr handle, out Int32 length);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ZeroSpan_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] power, Int32 points);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_ZeroSpan_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] power, Int32 points);

        /// <summary>
        /// Unlike the other traces, the CCDF trace has no GetTraceValue variant, and it pairs power
        /// with probability.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Ccdf_GetTraceLength(IntPtr handle, out Int32 length);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_Ccdf_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] power, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] probability, Int32 length);

        /// <summary>
        /// The capture power trace has a length getter, a plain fill and a ResultType fill, like
        /// the others.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CapturePowerVsTime_GetTraceLength(IntPtr handle, out Int32 length);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CapturePowerVsTime_GetTrace(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Double[] power, Int32 length);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CapturePowerVsTime_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] power, Int32 length);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_IQData_Get(IntPtr handle, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] IData, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] QData, Int32 length);

        /// <summary>
        /// Gives the element count for both arrays in CaptureData_IQData_Get.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_IQData_GetLength(IntPtr handle, out Int32 length);

        /// <summary>
        /// The CaptureData getters from here report scalar settings as doubles, except
        /// CorrectionFactor, which is a float even though its parameter is named freq.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_CentreFrequency_Get(IntPtr handle, out double freq);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_SamplingFrequency_Get(IntPtr handle, out double freq);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_CorrectionFactor_Get(IntPtr handle, out float freq);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_FFTTime_Get(IntPtr handle, out double time);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_RBW_Get(IntPtr handle, out double rbw);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_Span_Get(IntPtr handle, out double span);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_CaptureTime_Get(IntPtr handle, out double time);

        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_VBW_Get(IntPtr handle, out double vbw);

        /// <summary>
        /// Configuration mode is read here in the same type used by ConfigurationMode_Set.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_ConfigurationMode_Get(IntPtr handle, out Spectrum2ConfigurationMode mode);

        /// <summary>
        /// Takes only the handle. The CaptureData getters above read from the object that this call
        /// acts on.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_Clear(IntPtr handle);

        /// <summary>
        /// filename is marshalled as an ANSI string under the default CharSet. A path with
        /// characters outside the system code page is best-fit mapped and may not point to the
        /// intended file.
        /// </summary>
        [DllImport("afMeasureSpectrum2Dll.dll")]
        public static extern Int32 afMeasureSpectrum2Dll_CaptureData_Save(IntPtr handle, String filename);

    }
}
