/*
 * Declares the native entry points of a TD-SCDMA measurement DLL, which a wrapper calls to
 * configure an instance, run measurements and read back results and traces. Each instance is an
 * IntPtr that CreateObject writes out and DestroyObject ends. Every other call takes that handle
 * first. The class keeps no managed fields, so every setting and result lives behind the handle
 * inside the DLL. Variable-size data takes two calls in order: a count or length getter, then a
 * fill call whose arrays the caller allocates to that size. Callback installers pass native code a
 * delegate plus an opaque userData pointer, which makes the delegate's lifetime the caller's
 * concern.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Security;
using Fenmenia.PXI.Components;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Every entry point in this class is a static extern bound to afMeasureTdscdmaDll.dll by name.
    /// The DLL is located through the normal Windows search order at the first call, not when the
    /// assembly loads. A missing DLL therefore shows up as DllNotFoundException on first use, and a
    /// missing export as EntryPointNotFoundException. No SetLastError is requested, so
    /// Marshal.GetLastWin32Error says nothing about these calls; the int each one returns is the
    /// only status. The class has no access modifier, so it is internal to this assembly.
    /// </summary>
    class Imports
    {
        // ***********************************************
        // *********** GLOBAL METHODS ********************
        // ***********************************************

        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CreateObject (out IntPtr ptrID);

        /// <summary>
        /// After this returns, the handle is invalid for all entry points, including callbacks that
        /// were installed on it.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_DestroyObject (IntPtr ptrID);

        /// <summary>
        /// SizeConst = 4 makes the marshaller treat the buffer as exactly four ints. Pass an array
        /// of at least four elements, or the callee writes past its end.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_GetVersion([Out, MarshalAs (UnmanagedType.LPArray, SizeConst = 4)] int [] version);

        /// <summary>
        /// Takes the handle by value and writes nothing back, so the caller's IntPtr is not changed
        /// by the call; only the DLL-side state behind it can be affected, and the int result says
        /// whether that worked.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Reset (IntPtr handle);

        /// <summary>
        /// Both resource strings cross as ANSI. freqStandardIsInternal is a C-style flag: 0 for
        /// false and any other value for true.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AssignDigitizerByResource (IntPtr handle, string pLOResourceString, string pRFResourceString, int freqStandardIsInternal);

        /// <summary>
        /// digitizerHandle is an instance opened elsewhere. The matching
        /// UnassignDigitizerByInstance call hands it back.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AssignDigitizerByInstance (IntPtr handle, IntPtr digitizerHandle);

        /// <summary>
        /// pDigitizerHandle receives the instance that was assigned, so the caller can reuse it or
        /// release it. The measurement no longer holds it after this call.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_UnassignDigitizerByInstance (IntPtr handle, out IntPtr pDigitizerHandle);

        /// <summary>
        /// The same string and flag conventions apply as for AssignDigitizerByResource.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AssignSigGenByResource (IntPtr handle, string pLOResourceString, string pRFResourceString, int freqStandardIsInternal);

        /// <summary>
        /// sigGenHandle is an instance opened elsewhere. UnassignSigGenByInstance returns it to the
        /// caller.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AssignSigGenByInstance (IntPtr handle, IntPtr sigGenHandle);

        /// <summary>
        /// pSigGenHandle receives the signal generator instance that this measurement gives up.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_UnassignSigGenByInstance (IntPtr handle, out IntPtr pSigGenHandle);

        /// <summary>
        /// Call this before GetErrorMsg with the int returned by the failing call, so the buffer
        /// can be sized.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_GetErrorMsgLength (IntPtr handle, int errorCode, out int pLength);

        /// <summary>
        /// StringBuilder is marshalled as an ANSI char buffer, because CharSet defaults to Ansi.
        /// Create it with a capacity of at least bufferLength. Use GetErrorMsgLength with the same
        /// errorCode to size it, then pass that capacity here.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_GetErrorMsg (IntPtr handle, int errorCode, StringBuilder pBuffer, int bufferLength);

        /// <summary>
        /// paramId crosses as the underlying integer of TdscdmaParamId. pValid is declared as int
        /// rather than bool, so no Boolean marshalling happens and the caller sees exactly the
        /// value the DLL writes.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_GetParamValidity (IntPtr handle, TdscdmaParamId paramId, out  int pValid);

        /// <summary>
        /// The count read here is the length to allocate for GetParamConflicts. For example, a
        /// count of 3 means an int[3] with 3 passed as length. A count of 0 leaves nothing to
        /// fetch, so the fill call can be skipped.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_GetParamNumConflicts (IntPtr handle, TdscdmaParamId paramId, out int pNumConflicts);

        /// <summary>
        /// SizeParamIndex is zero-based over the whole parameter list, so 3 names length here. The
        /// marshaller pins this int array and the callee writes into it in place. The array must
        /// hold at least length elements. Sizing it from GetParamNumConflicts first keeps the two
        /// in step.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_GetParamConflicts (IntPtr handle, TdscdmaParamId paramId,
            [Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] int [] pConflictIds, int length, out int pNumConflicts);

        /// <summary>
        /// Marshalling a delegate creates a native thunk that lives only as long as the managed
        /// delegate. The caller must hold a reference to handler for as long as it stays installed.
        /// If the delegate is collected, the next native call into it faults. userData is an opaque
        /// pointer handed back unchanged; a GCHandle turned into an IntPtr is the usual way to
        /// carry a managed object through it.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_InstallParamConflictCallback (IntPtr handle, TdscdmaParamId paramId, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// Pass the same paramId, handler and userData that were given to
        /// InstallParamConflictCallback, so the pair can be matched. Keep the delegate alive until
        /// this call has returned.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RemoveParamConflictCallback (IntPtr handle, TdscdmaParamId paramId, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// Same shape as GetParamValidity, keyed by TdscdmaMeasId instead of a parameter id. pValid
        /// is again a raw int with no Boolean conversion.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_GetMeasValidity (IntPtr handle, TdscdmaMeasId measId, out  int pValid);

        /// <summary>
        /// Sizes the array for GetMeasConflicts. Because the fill call also returns pNumConflicts,
        /// a caller can compare that value with the length it passed and notice if the count
        /// changed between the two calls.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_GetMeasNumConflicts (IntPtr handle, TdscdmaMeasId measId, out int pNumConflicts);

        /// <summary>
        /// Same layout as GetParamConflicts: index 3 is length, and the buffer should be sized from
        /// GetMeasNumConflicts.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_GetMeasConflicts (IntPtr handle, TdscdmaMeasId measId,
            [Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] int [] pConflictIds, int length, out int pNumConflicts);

        /// <summary>
        /// As with the parameter version, the managed handler must stay referenced while it is
        /// installed, or its native thunk is freed underneath the DLL.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_InstallMeasConflictCallback (IntPtr handle, TdscdmaMeasId measId, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// Pass the same measId, handler and userData used at install, and keep the delegate alive
        /// until removal completes.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RemoveMeasConflictCallback (IntPtr handle, TdscdmaMeasId measId, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// conflictId is a plain int, the same type as the entries that GetParamConflicts and
        /// GetMeasConflicts write. This makes a chain possible: parameter or measurement, then its
        /// conflict ids, then this count, then GetParamsAssociatedWithConflict.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_GetNumParamsAssociatedWithConflict (IntPtr handle, int conflictId, out int pNumParams);

        /// <summary>
        /// SizeParamIndex 3 is length. A TdscdmaParamId array crosses the boundary as its
        /// underlying integers, so the array must hold at least length elements. Take the count
        /// from GetNumParamsAssociatedWithConflict first.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_GetParamsAssociatedWithConflict (IntPtr handle, int conflictId,
            [Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] TdscdmaParamId [] paramsIds, int length, out int pNumParams);


        // ***********************************************
        // *********** GENERAL METHODS *******************
        // ***********************************************

        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Measurement_Start (IntPtr handle);

        /// <summary>
        /// Takes only the handle, so it acts on the instance's run as a whole.
        /// Measurement_Enabled_Set, by contrast, selects one measurement through measId.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Measurement_Abort (IntPtr handle);

        /// <summary>
        /// state is an int flag, 0 for off and non-zero for on, as in every *_Enabled_Set and
        /// auto-detect setter here.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Measurement_Enabled_Set (IntPtr handle, TdscdmaMeasId measId, int state);

        /// <summary>
        /// Reads back the same int encoding that Measurement_Enabled_Set takes. Because any
        /// non-zero value means on, test the result against 0 rather than against 1.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Measurement_Enabled_Get (IntPtr handle, TdscdmaMeasId measId, out int pState);

        /// <summary>
        /// ResultType is passed as its underlying integer. The Get/Set pairs that take it per
        /// result type use it to select which result the value applies to.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ResultTypes_Set (IntPtr handle, TdscdmaMeasId measId, ResultType resultTypes);

        /// <summary>
        /// An out enum is written as its underlying integer with no range check. A value that
        /// matches no named ResultType member still arrives unchanged, so a switch over the result
        /// needs a default branch.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ResultTypes_Get (IntPtr handle, TdscdmaMeasId measId, out ResultType resultTypes);

        /// <summary>
        /// resultTypes selects which result the iteration limit applies to. The parameter is named
        /// plurally but is a single enum value.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_MaxIterationCount_Set (IntPtr handle, TdscdmaMeasId measId, ResultType resultTypes, int value);

        /// <summary>
        /// Takes the same measId and ResultType selectors as MaxIterationCount_Set. The parameter
        /// name differs only in number, and marshalling goes by position, not name.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_MaxIterationCount_Get (IntPtr handle, TdscdmaMeasId measId, ResultType resultType, out int value);

        /// <summary>
        /// Addressed by the same measId and ResultType pair as MaxIterationCount_Set. Read it back
        /// with StatisticsOptions_Get using identical selectors, or the value read may belong to a
        /// different result.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_StatisticsOptions_Set (IntPtr handle, TdscdmaMeasId measId, ResultType resultTypes, StatisticsOptions options);

        /// <summary>
        /// The getter for StatisticsOptions_Set. options is written as the underlying integer of
        /// StatisticsOptions, selected by measId and resultTypes.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_StatisticsOptions_Get (IntPtr handle, TdscdmaMeasId measId, ResultType resultTypes, out StatisticsOptions options);

        /// <summary>
        /// Reports a ResultType value for one measId, marshalled the same way as ResultTypes_Get.
        /// It has no setter.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ValidResultTypes_Get (IntPtr handle, TdscdmaMeasId measId, out ResultType resultTypes);

        /// <summary>
        /// Uses the same measId and ResultType selectors as IterationCount_Get, so a reset and a
        /// later read stay aligned only if both pass the same pair.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Reset_IterationCount (IntPtr handle, TdscdmaMeasId measId, ResultType resultTypes);

        /// <summary>
        /// value is an int the callee writes. It is read under the same selectors as
        /// MaxIterationCount_Get, so the two can be fetched as a pair for one measId and
        /// ResultType.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_IterationCount_Get (IntPtr handle, TdscdmaMeasId measId, ResultType resultType, out int value);

        /// <summary>
        /// Instance-wide: unlike the measId-keyed calls above, it takes only the handle. pState
        /// arrives as the underlying integer of CaptureState.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Measurement_CaptureState_Get (IntPtr handle, out CaptureState pState);

        /// <summary>
        /// pRunning is an int flag, 0 when no measurement is running.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Measurement_RunState_Get (IntPtr handle, out int pRunning);

        /// <summary>
        /// The handler is only a marshalled delegate. It must be kept referenced by the caller for
        /// as long as the instance may abort a measurement.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_InstallMeasAbortedCallback (IntPtr handle, afMeasure_Aborted_Handler_t handler, IntPtr userData);

        /// <summary>
        /// runMode is passed by value as the underlying integer of RunMode and applies to the whole
        /// instance, not to one measId.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Measurement_RunMode_Set (IntPtr handle, RunMode runMode);

        /// <summary>
        /// Reads back the RunMode given to Measurement_RunMode_Set. Any unnamed integer the DLL
        /// writes is kept as is.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Measurement_RunMode_Get (IntPtr handle, out RunMode pRunMode);

        /// <summary>
        /// pResultsSetHandle is a native pointer. Its lifetime is tied to this instance, not to the
        /// GC.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ResultsSet_Get (IntPtr handle, out IntPtr pResultsSetHandle);

        /// <summary>
        /// pAvailable is declared as int, so the raw value is returned without Boolean marshalling.
        /// This flag and Measurement_NewResultsAvailable_Get are separate entry points and are read
        /// independently.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Measurement_ResultsAvailable_Get (IntPtr handle, out int pAvailable);

        /// <summary>
        /// A separate flag from Measurement_ResultsAvailable_Get, read through its own entry point.
        /// Reading one tells nothing about the other.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Measurement_NewResultsAvailable_Get (IntPtr handle, out int pAvailable);

        /// <summary>
        /// The delegate behind handler must outlive its installation. Only the native side holds
        /// the thunk, and the GC does not see that reference.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Measurement_InstallResultsAvailableCallback (IntPtr handle, afMeasure_ResultsAvailable_Handler_t handler, IntPtr userData);

        /// <summary>
        /// This returns a separate native handle, distinct from the one ResultsSet_Get yields.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ResultsSetDuplicate_Get (IntPtr handle, out IntPtr pResultsSetDuplicateHandle);

        /// <summary>
        /// offsetAsLoss is a single-precision float. TotalInputOffset_Get reports the overall
        /// offset, which may differ from the value set here.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_InputOffset_Set (IntPtr handle, float offsetAsLoss);

        /// <summary>
        /// Reads back the value given to InputOffset_Set as a 4-byte float. Float precision rounds
        /// some inputs: 0.1 is held as about 0.10000000149.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_InputOffset_Get (IntPtr handle, out float pOffsetAsLoss);

        /// <summary>
        /// Read-only: no matching setter is declared. Its float output is separate from
        /// InputOffset_Get.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TotalInputOffset_Get (IntPtr handle, out float pOffsetAsLoss);

        /// <summary>
        /// The loss handler is called back from native code. Keep the delegate rooted for as long
        /// as the instance exists or until another handler replaces it.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_InstallGetInputLossHandler (IntPtr handle, afMeasure_GetLoss_Handler_t handler, IntPtr userData);

        /// <summary>
        /// Output counterpart of InputOffset_Set. The value is again a single-precision float
        /// passed by value.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_OutputOffset_Set (IntPtr handle, float offsetAsLoss);

        /// <summary>
        /// Reads back the float given to OutputOffset_Set, with the same float rounding as the
        /// input offset.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_OutputOffset_Get (IntPtr handle, out float pOffsetAsLoss);

        /// <summary>
        /// Read-only overall output offset. Like TotalInputOffset_Get, it has no setter and is read
        /// separately from OutputOffset_Get.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TotalOutputOffset_Get (IntPtr handle, out float pOffsetAsLoss);

        /// <summary>
        /// Same lifetime rule as InstallGetInputLossHandler: the delegate must stay referenced
        /// while installed.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_InstallGetOutputLossHandler (IntPtr handle, afMeasure_GetLoss_Handler_t handler, IntPtr userData);

        /// <summary>
        /// Use this to size the StringBuilder passed to ARBFilePath_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ARBFilePath_GetLength (IntPtr handle, out int pLength);

        /// <summary>
        /// The buffer is an ANSI char buffer. Create the StringBuilder with a capacity of at least
        /// bufferLength, taken from ARBFilePath_GetLength.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ARBFilePath_Get(IntPtr handle, StringBuilder pBuffer, int bufferLength);
        /// <summary>
        /// The string is marshalled as a null-terminated ANSI copy, which is valid only for the
        /// duration of the call. Characters outside the current ANSI code page are replaced during
        /// conversion.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ARBFilePath_Set (IntPtr handle, string buffer);
        
        /// <summary>
        /// The ARB file handler must stay referenced by managed code while installed; otherwise its
        /// native thunk can be collected.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_InstallARBFileHandler (IntPtr handle, afMeasure_ARBFile_Handler_t handler, IntPtr userData);

        /// <summary>
        /// level is a float passed by value. HeadroomLevel_Get reads it back in the same 4-byte
        /// form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_HeadroomLevel_Set (IntPtr handle, float level);

        /// <summary>
        /// pLevel is written by the callee into a managed float.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_HeadroomLevel_Get (IntPtr handle, out float pLevel);

        /// <summary>
        /// attenuatorMode crosses as the underlying integer of AttenuatorMode.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AttenuatorMode_Set (IntPtr handle, AttenuatorMode attenuatorMode);

        /// <summary>
        /// Reads back the mode set by AttenuatorMode_Set. An integer the enum does not name arrives
        /// unchanged.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AttenuatorMode_Get (IntPtr handle, out AttenuatorMode pAttenuatorMode);

        /// <summary>
        /// optimizationMode crosses as the underlying integer of InputOptimizationMode.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_InputOptimization_Set (IntPtr handle, InputOptimizationMode optimizationMode);

        /// <summary>
        /// Getter for InputOptimization_Set, written through an out enum.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_InputOptimization_Get (IntPtr handle, out InputOptimizationMode pOptimizationMode);

        /// <summary>
        /// state follows the int flag rule for every *_Enabled_Set here, so passing 2 has the same
        /// meaning as passing 1.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RFPreAmp_Enabled_Set (IntPtr handle, int state);

        /// <summary>
        /// Returns the flag set by RFPreAmp_Enabled_Set as a raw int. Test it against 0.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RFPreAmp_Enabled_Get (IntPtr handle, out int pState);

        /// <summary>
        /// Has no setter, so it only reports. Reading it next to RFPreAmp_Enabled_Get shows whether
        /// the value set and the current value agree.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RFCurrentPreAmp_Enabled_Get (IntPtr handle, out int pState);

        /// <summary>
        /// attenuation is a whole-number int. RFAttenuationStep_Get reports a step size in the same
        /// int units.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RFAttenuation_Set (IntPtr handle, int attenuation);

        /// <summary>
        /// Returns the value given to RFAttenuation_Set, which can differ from what
        /// RFCurrentAttenuation_Get reports.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RFAttenuation_Get (IntPtr handle, out int pAttenuation);

        /// <summary>
        /// frequency is an 8-byte double. A whole number such as 2,010,000,000 is well under 2^53
        /// and therefore crosses exactly.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CentreFrequency_Set (IntPtr handle, double frequency);

        /// <summary>
        /// pFrequency is written by the callee into a managed double.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CentreFrequency_Get (IntPtr handle, out double pFrequency);

        /// <summary>
        /// captureTime is a double passed by value. MinCaptureTime_Get reads it back.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_MinCaptureTime_Set (IntPtr handle, double captureTime);

        /// <summary>
        /// Getter for MinCaptureTime_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_MinCaptureTime_Get (IntPtr handle, out double pCaptureTime);

        /// <summary>
        /// delay is a double passed by value.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Trigger_Delay_Set (IntPtr handle, double delay);

        /// <summary>
        /// Getter for Trigger_Delay_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Trigger_Delay_Get (IntPtr handle, out double pDelay);

        /// <summary>
        /// source crosses as the underlying integer of TriggerExternalSource, a different enum from
        /// the TdscdmaTriggerSource used by Trigger_Source_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Trigger_ExternalSource_Set (IntPtr handle, TriggerExternalSource source);

        /// <summary>
        /// Getter for Trigger_ExternalSource_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Trigger_ExternalSource_Get (IntPtr handle, out TriggerExternalSource pSource);

        /// <summary>
        /// The trigger level is a float, unlike the double trigger delay, so each needs its own
        /// type in the caller.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Trigger_Level_Set (IntPtr handle, float level);

        /// <summary>
        /// Getter for Trigger_Level_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Trigger_Level_Get (IntPtr handle, out float pLevel);

        /// <summary>
        /// triggerSource uses the TdscdmaTriggerSource enum, not TriggerExternalSource. Mixing the
        /// two values would not be caught by the compiler once either is cast to int.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Trigger_Source_Set (IntPtr handle, TdscdmaTriggerSource triggerSource);

        /// <summary>
        /// Getter for Trigger_Source_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Trigger_Source_Get (IntPtr handle, out TdscdmaTriggerSource pTriggerSource);

        /// <summary>
        /// triggerPolarity crosses as the underlying integer of TriggerPolarity.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Trigger_Polarity_Set (IntPtr handle, TriggerPolarity triggerPolarity);

        /// <summary>
        /// Getter for Trigger_Polarity_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Trigger_Polarity_Get (IntPtr handle, out TriggerPolarity pTriggerPolarity);

        /// <summary>
        /// Read-only counterpart to RFAttenuation_Get. It reports the current value in the same int
        /// units.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RFCurrentAttenuation_Get (IntPtr handle, out int pAttenuation);

        /// <summary>
        /// The step is an int in the same units as RFAttenuation_Set, so it can be used to check a
        /// requested value before setting it.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RFAttenuationStep_Get (IntPtr handle, out int pAttenuationStep);

        /// <summary>
        /// pLocked is a raw int flag written by the callee, with no Boolean conversion.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RFReferenceLocked_Get (IntPtr handle, out int pLocked);

        /// <summary>
        /// Same int flag form as RFReferenceLocked_Get, read through a separate entry point.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_DigitizerReferenceLocked_Get (IntPtr handle, out int pLocked);

        /// <summary>
        /// pIsOverloaded is an int flag, 0 when the converter is not overloaded.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ADCOverloaded_Get (IntPtr handle, out int pIsOverloaded);

        /// <summary>
        /// pData is passed as a raw pointer. Any memory behind it must stay valid for as long as
        /// the DLL may use it.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_FenmeniaPrivateData_Set (IntPtr handle, IntPtr pData);

        /// <summary>
        /// pData is an opaque native pointer. Nothing on the managed side interprets it.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TestInterface_Get (IntPtr handle, out IntPtr pData);

        // ***********************************************
        // *********** TDSCDMA SPECIFIC METHODS **********
        // ***********************************************

        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_FrequencyChannel_Set (IntPtr handle, int channelNumber);

        /// <summary>
        /// channelNumber is an out int here, while FrequencyChannel_Set takes it by value.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_FrequencyChannel_Get (IntPtr handle, out int channelNumber);

        /// <summary>
        /// mode crosses as the underlying integer of TdscdmaPowerControlMode.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_PowerControl_Mode_Set (IntPtr handle, TdscdmaPowerControlMode  mode);

        /// <summary>
        /// Getter for PowerControl_Mode_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_PowerControl_Mode_Get (IntPtr handle, out TdscdmaPowerControlMode  mode);

        /// <summary>
        /// Sizes the three arrays for UarfcnSets_Get. With 2 sets, starts, stops and steps are each
        /// an int[2] and bufferSize is 2. Entry i of each array forms one set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_NumberOfUarfcnSets_Get (IntPtr handle, out int numberOfSets);

        /// <summary>
        /// SizeParamIndex 4 is bufferSize, and it governs all three arrays at once. starts, stops
        /// and steps must each hold at least bufferSize elements, even though only one count is
        /// passed. Take bufferSize from NumberOfUarfcnSets_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_UarfcnSets_Get (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] int [] starts,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] int [] stops,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] int [] steps, int bufferSize);

        /// <summary>
        /// channelThreshold is a float. DetectedChannelThreshold_Get reports a separate detected
        /// value in the same type.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelThreshold_Set (IntPtr handle, float channelThreshold);

        /// <summary>
        /// Getter for ChannelThreshold_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelThreshold_Get (IntPtr handle, out float channelThreshold);

        /// <summary>
        /// slotThreshold is a float passed by value.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SlotThreshold_Set (IntPtr handle, float slotThreshold);

        /// <summary>
        /// Getter for SlotThreshold_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SlotThreshold_Get (IntPtr handle, out float slotThreshold);

        /// <summary>
        /// timeSlot uses TdscdmaTimeSlot, the same enum that Slot_MaxUsersK_Set and
        /// UplinkSwitchPoint_Set take.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SlotToAnalyse_Set (IntPtr handle, TdscdmaTimeSlot timeSlot);

        /// <summary>
        /// Getter for SlotToAnalyse_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SlotToAnalyse_Get (IntPtr handle, out TdscdmaTimeSlot timeSlot);

        /// <summary>
        /// index is a TdscdmaTimeSlot value, so maxUsers is stored per slot. Setting one slot
        /// leaves the others to their own calls.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Slot_MaxUsersK_Set (IntPtr handle, TdscdmaTimeSlot index, int maxUsers);

        /// <summary>
        /// Reads maxUsers for the one slot named by index. Use the same enum value as the matching
        /// set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Slot_MaxUsersK_Get (IntPtr handle, TdscdmaTimeSlot index, out int maxUsers);

        /// <summary>
        /// autoDetect is an int flag, 0 for off and non-zero for on, as for the other auto-detect
        /// setters.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AutoDetectBasicMidambleCode_Set (IntPtr handle, int autoDetect);

        /// <summary>
        /// Returns the raw int flag. Test it against 0.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AutoDetectBasicMidambleCode_Get (IntPtr handle, out int autoDetect);

        /// <summary>
        /// The same int flag convention as AutoDetectBasicMidambleCode_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AutoDetectChannelConfig_Set (IntPtr handle, int autoDetect);

        /// <summary>
        /// Getter for AutoDetectChannelConfig_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AutoDetectChannelConfig_Get (IntPtr handle, out int autoDetect);

        /// <summary>
        /// The same int flag convention as the other auto-detect setters.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AutoDetectChannelThreshold_Set (IntPtr handle, int autoDetect);

        /// <summary>
        /// Getter for AutoDetectChannelThreshold_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AutoDetectChannelThreshold_Get (IntPtr handle, out int autoDetect);

        /// <summary>
        /// slotFreqRef crosses as the underlying integer of TdscdmaSlotFrequencyRef.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SlotFreqRef_Set (IntPtr handle, TdscdmaSlotFrequencyRef slotFreqRef);

        /// <summary>
        /// Getter for SlotFreqRef_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SlotFreqRef_Get (IntPtr handle, out TdscdmaSlotFrequencyRef slotFreqRef);

        /// <summary>
        /// slotTimeRef crosses as the underlying integer of TdscdmaSlotTimeRef.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SlotTimeRef_Set (IntPtr handle, TdscdmaSlotTimeRef slotTimeRef);

        /// <summary>
        /// Getter for SlotTimeRef_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SlotTimeRef_Get (IntPtr handle, out TdscdmaSlotTimeRef slotTimeRef);

        /// <summary>
        /// forceCodeGroup crosses as the underlying integer of TdscdmaForceCodeGroup.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ForceCodeGroup_Set (IntPtr handle, TdscdmaForceCodeGroup forceCodeGroup);

        /// <summary>
        /// Getter for ForceCodeGroup_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ForceCodeGroup_Get (IntPtr handle, out TdscdmaForceCodeGroup forceCodeGroup);

        /// <summary>
        /// syncDLCode is a plain int. SyncDLCodeRange_Get supplies the min and max to check it
        /// against before the call.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SyncDLCode_Set (IntPtr handle, int syncDLCode);

        /// <summary>
        /// Getter for SyncDLCode_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SyncDLCode_Get (IntPtr handle, out int syncDLCode);

        /// <summary>
        /// syncULCode is a plain int. SyncULCodeRange_Get returns a min and max pair in the same
        /// form as SyncDLCodeRange_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SyncULCode_Set (IntPtr handle, int syncULCode);

        /// <summary>
        /// Getter for SyncULCode_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SyncULCode_Get (IntPtr handle, out int syncULCode);

        /// <summary>
        /// scrambleCode is a plain int. Check it against ScrambleCodeRange_Get first.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ScrambleCode_Set (IntPtr handle, int scrambleCode);

        /// <summary>
        /// Returns the configured value. DetectedScrambleCode_Get reports a separate detected
        /// value.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ScrambleCode_Get (IntPtr handle, out int scrambleCode);

        /// <summary>
        /// basicMidambleCode is a plain int. Check it against BasicMidambleCodeRange_Get first.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_BasicMidambleCode_Set (IntPtr handle, int basicMidambleCode);

        /// <summary>
        /// Returns the configured value. DetectedBasicMidambleCode_Get is the separate detected
        /// counterpart.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_BasicMidambleCode_Get (IntPtr handle, out int basicMidambleCode);

        /// <summary>
        /// bitPattern crosses as the underlying integer of TdscdmaRefDataPatternType.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RefDataPatternType_Set (IntPtr handle, TdscdmaRefDataPatternType bitPattern);

        /// <summary>
        /// Getter for RefDataPatternType_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RefDataPatternType_Get (IntPtr handle, out TdscdmaRefDataPatternType bitPattern);

        /// <summary>
        /// numBits is a 32-bit int, so the largest count it can carry is 2,147,483,647.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_BER_NumBitsToAnalyse_Set (IntPtr handle, int numBits);

        /// <summary>
        /// Getter for BER_NumBitsToAnalyse_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_BER_NumBitsToAnalyse_Get (IntPtr handle, out int numBits);

        /// <summary>
        /// steps crosses as the underlying integer of TdscdmaClosedLoopPowerControlSteps.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcSteps_Set (IntPtr handle, TdscdmaClosedLoopPowerControlSteps steps);

        /// <summary>
        /// Getter for ClpcSteps_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcSteps_Get (IntPtr handle, out TdscdmaClosedLoopPowerControlSteps steps);

        /// <summary>
        /// state is an int flag, 0 for off and non-zero for on.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcAutoMaxPowerThreshold_Set (IntPtr handle, int state);

        /// <summary>
        /// Returns the raw int flag set by ClpcAutoMaxPowerThreshold_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcAutoMaxPowerThreshold_Get (IntPtr handle, out int state);

        /// <summary>
        /// powerThreshold is a double, unlike most levels here, which are float.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcMaxPowerThreshold_Set (IntPtr handle, double powerThreshold);

        /// <summary>
        /// Getter for ClpcMaxPowerThreshold_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcMaxPowerThreshold_Get (IntPtr handle, out double powerThreshold);

        /// <summary>
        /// Double threshold, paired with ClpcMaxPowerThreshold_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcMinPowerThreshold_Set (IntPtr handle, double powerThreshold);

        /// <summary>
        /// Getter for ClpcMinPowerThreshold_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcMinPowerThreshold_Get (IntPtr handle, out double powerThreshold);

        /// <summary>
        /// transientDuration is a double passed by value.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcStartTransientDuration_Set (IntPtr handle, double transientDuration);

        /// <summary>
        /// Getter for ClpcStartTransientDuration_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcStartTransientDuration_Get (IntPtr handle, out double transientDuration);

        /// <summary>
        /// The end counterpart of ClpcStartTransientDuration_Set, also a double.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcEndTransientDuration_Set (IntPtr handle, double transientDuration);

        /// <summary>
        /// Getter for ClpcEndTransientDuration_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcEndTransientDuration_Get (IntPtr handle, out double transientDuration);

        /// <summary>
        /// min and max come back together in one call. Use them to bound the matching
        /// SyncDLCode_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SyncDLCodeRange_Get (IntPtr handle, out int min, out int max);

        /// <summary>
        /// Both outputs are int and are matched by position, min first and max second. A caller
        /// that swaps the arguments gets the two values swapped with no compiler error.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SyncULCodeRange_Get (IntPtr handle, out int min, out int max);

        /// <summary>
        /// The range returned here bounds the values accepted by ScrambleCode_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ScrambleCodeRange_Get (IntPtr handle, out int min, out int max);

        /// <summary>
        /// The range returned here bounds BasicMidambleCode_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_BasicMidambleCodeRange_Get (IntPtr handle, out int min, out int max);

        /// <summary>
        /// syncMode crosses as the underlying integer of TdscdmaSyncMode.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SyncMode_Set (IntPtr handle, TdscdmaSyncMode syncMode);

        /// <summary>
        /// Getter for SyncMode_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SyncMode_Get (IntPtr handle, out TdscdmaSyncMode syncMode);

        /// <summary>
        /// ulSwitchPoint uses the same TdscdmaTimeSlot enum as SlotToAnalyse_Set, so the same named
        /// values apply.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_UplinkSwitchPoint_Set (IntPtr handle, TdscdmaTimeSlot ulSwitchPoint);

        /// <summary>
        /// Getter for UplinkSwitchPoint_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_UplinkSwitchPoint_Get (IntPtr handle, out TdscdmaTimeSlot ulSwitchPoint);

        /// <summary>
        /// scaleUnits crosses as the underlying integer of FreqUnits.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Spectrum_FreqAxis_ScaleUnits_Set (IntPtr handle, FreqUnits scaleUnits);

        /// <summary>
        /// Getter for Spectrum_FreqAxis_ScaleUnits_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Spectrum_FreqAxis_ScaleUnits_Get (IntPtr handle, out FreqUnits scaleUnits);

        /// <summary>
        /// maskType crosses as the underlying integer of TdscdmaSpectrumMaskType.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumMask_Type_Set (IntPtr handle, TdscdmaSpectrumMaskType maskType);

        /// <summary>
        /// Getter for SpectrumMask_Type_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumMask_Type_Get (IntPtr handle, out TdscdmaSpectrumMaskType maskType);

        /// <summary>
        /// SizeParamIndex 2 is numAclrFreqs. The array is read by the callee, and because double[]
        /// is pinned rather than copied, [Out] does not create a second copy.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AclrUserFreqs_Set (IntPtr handle,  [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 2)] double[] aclrFreqs, int numAclrFreqs);

        /// <summary>
        /// Size aclrFreqs from NumberOfAclrUserFreqs_Get. The callee fills at most numAclrFreqs
        /// entries in place.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AclrUserFreqs_Get (IntPtr handle,  [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 2)] double[] aclrFreqs, int numAclrFreqs);

        /// <summary>
        /// Sizes the array for AclrUserFreqs_Get. A count of 4 means a double[4], which is 32
        /// bytes, with 4 passed as numAclrFreqs.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_NumberOfAclrUserFreqs_Get (IntPtr handle, out int numAclrFreqs);

        /// <summary>
        /// aclrMode crosses as the underlying integer of TdscdmaAclrMode.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AclrMode_Set (IntPtr handle, TdscdmaAclrMode aclrMode);

        /// <summary>
        /// Getter for AclrMode_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_AclrMode_Get (IntPtr handle, out TdscdmaAclrMode aclrMode);

        /// <summary>
        /// The threshold is a float passed by value.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Burst_RisingEdgeThreshold_Set (IntPtr handle, float burstRisingEdgeThreshold);

        /// <summary>
        /// Getter for Burst_RisingEdgeThreshold_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Burst_RisingEdgeThreshold_Get (IntPtr handle, out float burstRisingEdgeThreshold);

        /// <summary>
        /// The falling-edge counterpart of Burst_RisingEdgeThreshold_Set, also a float.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Burst_FallingEdgeThreshold_Set (IntPtr handle, float burstFallingEdgeThreshold);

        /// <summary>
        /// Getter for Burst_FallingEdgeThreshold_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Burst_FallingEdgeThreshold_Get (IntPtr handle, out float burstFallingEdgeThreshold);

        /// <summary>
        /// mode crosses as the underlying integer of TdscdmaIQDataMode.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_IQDataMode_Set (IntPtr handle, TdscdmaIQDataMode mode);

        /// <summary>
        /// Getter for IQDataMode_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_IQDataMode_Get (IntPtr handle, out TdscdmaIQDataMode mode);

        /// <summary>
        /// level is a float passed by value.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_UplinkLevel_Set (IntPtr handle, float level);

        /// <summary>
        /// Getter for UplinkLevel_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_UplinkLevel_Get (IntPtr handle, out float level);

        /// <summary>
        /// numAverages is a plain int passed by value.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_NumberOfTransmitMaskAverages_Set (IntPtr handle, int numAverages);

        /// <summary>
        /// Getter for NumberOfTransmitMaskAverages_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_NumberOfTransmitMaskAverages_Get (IntPtr handle, out int numAverages);

        /// <summary>
        /// The downlink counterpart of UplinkLevel_Set, also a float.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_DownlinkLevel_Set (IntPtr handle, float level);

        /// <summary>
        /// Getter for DownlinkLevel_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_DownlinkLevel_Get (IntPtr handle, out float level);

        /// <summary>
        /// channelIndex is a plain int, not an enum. The same index addresses the status,
        /// modulation, spreading factor and code setters, so configuring one channel takes four
        /// calls with one index.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelStatus_Set (IntPtr handle, int channelIndex, TdscdmaChannelStatus status);

        /// <summary>
        /// Reads the status for one channelIndex as the underlying integer of TdscdmaChannelStatus.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelStatus_Get (IntPtr handle, int channelIndex, out TdscdmaChannelStatus status);

        /// <summary>
        /// Uses the same channelIndex numbering as ChannelStatus_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelModulationType_Set (IntPtr handle, int channelIndex, TdscdmaModulationType modulationType);

        /// <summary>
        /// Getter for ChannelModulationType_Set at one channelIndex.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelModulationType_Get (IntPtr handle, int channelIndex, out TdscdmaModulationType modulationType);

        /// <summary>
        /// Uses the same channelIndex numbering. ChannelIsInCodeSpreadingFactorConflict_Get and
        /// ChannelIsInSpreadingFactorModulationConflict_Get report on combinations at that index.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelSpreadingFactor_Set (IntPtr handle, int channelIndex, TdscdmaSpreadingFactor spreadingFactor);

        /// <summary>
        /// Getter for ChannelSpreadingFactor_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelSpreadingFactor_Get (IntPtr handle, int channelIndex, out TdscdmaSpreadingFactor spreadingFactor);

        /// <summary>
        /// code crosses as the underlying integer of TdscdmaCodeChannel, at the same channelIndex
        /// as the other channel setters.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelCode_Set (IntPtr handle, int channelIndex, TdscdmaCodeChannel code);

        /// <summary>
        /// Getter for ChannelCode_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelCode_Get (IntPtr handle, int channelIndex, out TdscdmaCodeChannel code);

        /// <summary>
        /// inConflict is an int flag, 0 when the channel has no conflict.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelIsInCodeSpreadingFactorConflict_Get (IntPtr handle, int channelIndex, out int inConflict);

        /// <summary>
        /// Same int flag form as ChannelIsInCodeSpreadingFactorConflict_Get, for the same
        /// channelIndex numbering.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelIsInSpreadingFactorModulationConflict_Get (IntPtr handle, int channelIndex, out int inConflict);

        /// <summary>
        /// Same int flag form as the other per-channel conflict getters.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ChannelIsInOverlapConflict_Get (IntPtr handle, int channelIndex, out int inConflict);

        /// <summary>
        /// The plain getter with no ResultType selector. DwPtsPhaseCoding_GetValue is the
        /// selectable form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_DwPtsPhaseCoding_Get (IntPtr handle, out float phaseCoding);

        /// <summary>
        /// The *_GetValue calls add resultType to choose which result to read. The plain *_Get
        /// counterparts take no such selector.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_DwPtsPhaseCoding_GetValue (IntPtr handle, ResultType resultType, out float phaseCoding);

        /// <summary>
        /// Plain float result. TimingError_GetValue adds the ResultType selector.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TimingError_Get (IntPtr handle, out float timingError);

        /// <summary>
        /// resultType sits at index 1 and the float output moves to index 2.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TimingError_GetValue (IntPtr handle, ResultType resultType, out float timingError);

        /// <summary>
        /// Plain form. PeakCde_GetValue selects by ResultType.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_PeakCde_Get (IntPtr handle, out float cde);

        /// <summary>
        /// Selectable form of PeakCde_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_PeakCde_GetValue (IntPtr handle, ResultType resultType, out float cde);

        /// <summary>
        /// Plain form. PeakActiveCde_GetValue selects by ResultType.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_PeakActiveCde_Get (IntPtr handle, out float activeCde);

        /// <summary>
        /// Selectable form of PeakActiveCde_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_PeakActiveCde_GetValue (IntPtr handle, ResultType resultType, out float activeCde);

        /// <summary>
        /// Plain float form of the midamble power result.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_MidamblePower_Get (IntPtr handle, out float power);

        /// <summary>
        /// Selectable form of MidamblePower_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_MidamblePower_GetValue (IntPtr handle, ResultType resultType, out float power);

        /// <summary>
        /// Plain float form of the total power result.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TotalPower_Get (IntPtr handle, out float power);

        /// <summary>
        /// Selectable form of TotalPower_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TotalPower_GetValue (IntPtr handle, ResultType resultType, out float power);

        /// <summary>
        /// Plain float form of the data power result.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_DataPower_Get (IntPtr handle, out float power);

        /// <summary>
        /// Selectable form of DataPower_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_DataPower_GetValue (IntPtr handle, ResultType resultType, out float power);

        /// <summary>
        /// Plain float form. LeftDataPower and RightDataPower are read through separate entry
        /// points.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_LeftDataPower_Get (IntPtr handle, out float power);

        /// <summary>
        /// Selectable form of LeftDataPower_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_LeftDataPower_GetValue (IntPtr handle, ResultType resultType, out float power);

        /// <summary>
        /// Plain float form of the right data power.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RightDataPower_Get (IntPtr handle, out float power);

        /// <summary>
        /// Selectable form of RightDataPower_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RightDataPower_GetValue (IntPtr handle, ResultType resultType, out float power);

        /// <summary>
        /// SizeParamIndex 2 is numAclrFreqs. Size aclr from NumberOfAclrFreqsResults_Get.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Aclr_Get (IntPtr handle, [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 2)] double[] aclr, int numAclrFreqs);

        /// <summary>
        /// Sizes the array for Aclr_Get. This count comes from a different entry point than
        /// NumberOfAclrUserFreqs_Get, so the two must not be used in place of each other.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_NumberOfAclrFreqsResults_Get (IntPtr handle, out int numAclrFreqs);

        /// <summary>
        /// Plain float form. FrequencyError_GetValue selects by ResultType.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_FrequencyError_Get (IntPtr handle, out float frequencyError);

        /// <summary>
        /// Selectable form of FrequencyError_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_FrequencyError_GetValue (IntPtr handle, ResultType resultType, out float frequencyError);

        /// <summary>
        /// The Data_* results below come in plain and ResultType-selected pairs, except the
        /// *PeakPosition getters, which have no GetValue form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_IQGainImbalance_Get (IntPtr handle, out float iqGainImbalance);

        /// <summary>
        /// Selectable form of Data_IQGainImbalance_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_IQGainImbalance_GetValue (IntPtr handle, ResultType resultType, out float iqGainImbalance);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_IQOriginOffset_Get (IntPtr handle, out float iqOriginOffset);

        /// <summary>
        /// Selectable form of Data_IQOriginOffset_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_IQOriginOffset_GetValue (IntPtr handle, ResultType resultType, out float iqOriginOffset);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_IQSkew_Get (IntPtr handle, out float iqSkew);

        /// <summary>
        /// Selectable form of Data_IQSkew_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_IQSkew_GetValue (IntPtr handle, ResultType resultType, out float iqSkew);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_Rho_Get (IntPtr handle, out float rho);

        /// <summary>
        /// Selectable form of Data_Rho_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_Rho_GetValue (IntPtr handle, ResultType resultType, out float rho);

        /// <summary>
        /// Plain float form. The position of the peak comes from Data_EvmPeakPosition_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_EvmPeak_Get (IntPtr handle, out float evmPeak);

        /// <summary>
        /// Selectable form of Data_EvmPeak_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_EvmPeak_GetValue (IntPtr handle, ResultType resultType, out float evmPeak);

        /// <summary>
        /// Returns an int rather than a float, and no ResultType-selected variant is declared for
        /// it.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_EvmPeakPosition_Get (IntPtr handle, out int evmPeakPosition);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_EvmRms_Get (IntPtr handle, out float evmRms);

        /// <summary>
        /// Selectable form of Data_EvmRms_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_EvmRms_GetValue (IntPtr handle, ResultType resultType, out float evmRms);

        /// <summary>
        /// Plain float form. Its position is read through Data_MagnitudeErrorPeakPosition_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_MagnitudeErrorPeak_Get (IntPtr handle, out float magnitudeErrorPeak);

        /// <summary>
        /// Selectable form of Data_MagnitudeErrorPeak_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_MagnitudeErrorPeak_GetValue (IntPtr handle, ResultType resultType, out float magnitudeErrorPeak);

        /// <summary>
        /// An int position with no GetValue counterpart, like Data_EvmPeakPosition_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_MagnitudeErrorPeakPosition_Get (IntPtr handle, out int magnitudeErrorPeakPosition);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_MagnitudeErrorRms_Get (IntPtr handle, out float magnitudeErrorRms);

        /// <summary>
        /// Selectable form of Data_MagnitudeErrorRms_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_MagnitudeErrorRms_GetValue (IntPtr handle, ResultType resultType, out float magnitudeErrorRms);

        /// <summary>
        /// Plain float form. Its position is read through Data_PhaseErrorPeakPosition_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_PhaseErrorPeak_Get (IntPtr handle, out float phaseErrorPeak);

        /// <summary>
        /// Selectable form of Data_PhaseErrorPeak_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_PhaseErrorPeak_GetValue (IntPtr handle, ResultType resultType, out float phaseErrorPeak);

        /// <summary>
        /// An int position with no GetValue counterpart.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_PhaseErrorPeakPosition_Get (IntPtr handle, out int phaseErrorPeakPosition);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_PhaseErrorRms_Get (IntPtr handle, out float phaseErrorRms);

        /// <summary>
        /// Selectable form of Data_PhaseErrorRms_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Data_PhaseErrorRms_GetValue (IntPtr handle, ResultType resultType, out float phaseErrorRms);

        /// <summary>
        /// The Midamble_* group mirrors the Data_* group call for call. Only the prefix differs, so
        /// a caller can switch between them by name alone.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_IQGainImbalance_Get (IntPtr handle, out float iqGainImbalance);

        /// <summary>
        /// Selectable form of Midamble_IQGainImbalance_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_IQGainImbalance_GetValue (IntPtr handle, ResultType resultType, out float iqGainImbalance);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_IQOriginOffset_Get (IntPtr handle, out float iqOriginOffset);

        /// <summary>
        /// Selectable form of Midamble_IQOriginOffset_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_IQOriginOffset_GetValue (IntPtr handle, ResultType resultType, out float iqOriginOffset);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_IQSkew_Get (IntPtr handle, out float iqSkew);

        /// <summary>
        /// Selectable form of Midamble_IQSkew_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_IQSkew_GetValue (IntPtr handle, ResultType resultType, out float iqSkew);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_Rho_Get (IntPtr handle, out float rho);

        /// <summary>
        /// Selectable form of Midamble_Rho_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_Rho_GetValue (IntPtr handle, ResultType resultType, out float rho);

        /// <summary>
        /// Plain float form, with its position in Midamble_EvmPeakPosition_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_EvmPeak_Get (IntPtr handle, out float evmPeak);

        /// <summary>
        /// Selectable form of Midamble_EvmPeak_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_EvmPeak_GetValue (IntPtr handle, ResultType resultType, out float evmPeak);

        /// <summary>
        /// An int position with no GetValue counterpart.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_EvmPeakPosition_Get (IntPtr handle, out int evmPeakPosition);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_EvmRms_Get (IntPtr handle, out float evmRms);

        /// <summary>
        /// Selectable form of Midamble_EvmRms_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_EvmRms_GetValue (IntPtr handle, ResultType resultType, out float evmRms);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_MagnitudeErrorPeak_Get (IntPtr handle, out float magnitudeErrorPeak);

        /// <summary>
        /// Selectable form of Midamble_MagnitudeErrorPeak_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_MagnitudeErrorPeak_GetValue (IntPtr handle, ResultType resultType, out float magnitudeErrorPeak);

        /// <summary>
        /// An int position with no GetValue counterpart.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_MagnitudeErrorPeakPosition_Get (IntPtr handle, out int magnitudeErrorPeakPosition);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_MagnitudeErrorRms_Get (IntPtr handle, out float magnitudeErrorRms);

        /// <summary>
        /// Selectable form of Midamble_MagnitudeErrorRms_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_MagnitudeErrorRms_GetValue (IntPtr handle, ResultType resultType, out float magnitudeErrorRms);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_PhaseErrorPeak_Get (IntPtr handle, out float phaseErrorPeak);

        /// <summary>
        /// Selectable form of Midamble_PhaseErrorPeak_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_PhaseErrorPeak_GetValue (IntPtr handle, ResultType resultType, out float phaseErrorPeak);

        /// <summary>
        /// An int position with no GetValue counterpart.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_PhaseErrorPeakPosition_Get (IntPtr handle, out int phaseErrorPeakPosition);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_PhaseErrorRms_Get (IntPtr handle, out float phaseErrorRms);

        /// <summary>
        /// Selectable form of Midamble_PhaseErrorRms_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_PhaseErrorRms_GetValue (IntPtr handle, ResultType resultType, out float phaseErrorRms);

        /// <summary>
        /// SizeParamIndex 2 is numMidShifts. Take it from Midamble_NumMidShiftsDetected_Get so that
        /// the array covers every detected shift.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_MidShifts_Get (IntPtr handle, [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 2)] int[] midShifts, int numMidShifts);

        /// <summary>
        /// Sizes the int array for Midamble_MidShifts_Get. A count of 0 leaves nothing to fetch.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Midamble_NumMidShiftsDetected_Get (IntPtr handle, out int numMidShifts);

        /// <summary>
        /// The detected counterpart of ChannelThreshold_Get, returned in the same float type.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_DetectedChannelThreshold_Get (IntPtr handle, out float channelThreshold);

        /// <summary>
        /// The detected counterpart of BasicMidambleCode_Get, as a plain int.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_DetectedBasicMidambleCode_Get (IntPtr handle, out int basicMidambleCode);

        /// <summary>
        /// The detected counterpart of ScrambleCode_Get, as a plain int.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_DetectedScrambleCode_Get (IntPtr handle, out int scrambleCode);

        /// <summary>
        /// Sizes the three parallel arrays for DetectedCodeChannelResults_Get. A count of 5 means
        /// three int[5] arrays and 5 passed as numDetectedCodeChannels.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_NumberOfDetectedCodeChannelResults_Get (IntPtr handle, out int numDetectedCodeChannelResults);

        /// <summary>
        /// SizeParamIndex 4 is numDetectedCodeChannels, shared by all three parallel arrays. Each
        /// array must be at least that long, and entry i of each describes the same channel. Size
        /// them from NumberOfDetectedCodeChannelResults_Get.
        /// </summary>
        [DllImport ("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_DetectedCodeChannelResults_Get (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] int[] codeChannels,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] int[] spreadingFactors,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] int[] modulationTypes,
            int numDetectedCodeChannels);

        /// <summary>
        /// A double, unlike most scalar results here, which are float. Declare the caller's
        /// variable to match.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_OccupiedBandwidth_Get (IntPtr handle, out double obw);

        /// <summary>
        /// Selectable form of OccupiedBandwidth_Get, also a double.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_OccupiedBandwidth_GetValue (IntPtr handle, ResultType resultType, out double obw);

        /// <summary>
        /// failFreq is a double, while the matching SpectrumMask_FailLevel_Get returns a float.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumMask_FailFreq_Get (IntPtr handle, out double failFreq);

        /// <summary>
        /// A float, read alongside the double SpectrumMask_FailFreq_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumMask_FailLevel_Get (IntPtr handle, out float failLevel);

        /// <summary>
        /// status is an int verdict. The other *_PassFail_Get calls return their verdicts in the
        /// same form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumMask_PassFail_Get (IntPtr handle, out int status);

        /// <summary>
        /// Float result with no GetValue counterpart.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumMask_RefLevel_Get (IntPtr handle, out float refLevel);

        /// <summary>
        /// The same int verdict form as SpectrumMask_PassFail_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMask_PassFail_Get (IntPtr handle, out int status);

        /// <summary>
        /// time is returned as an int, unlike the float and double results around it.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMask_FailTime_Get (IntPtr handle, out int time);

        /// <summary>
        /// A float level, paired with the int time from TransmitMask_FailTime_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMask_FailLevel_Get (IntPtr handle, out float level);

        /// <summary>
        /// Plain float form. TransmitMask_OnPower_GetValue selects by ResultType.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMask_OnPower_Get (IntPtr handle, out float onPower);

        /// <summary>
        /// Selectable form of TransmitMask_OnPower_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMask_OnPower_GetValue (IntPtr handle, ResultType resultType, out float onPower);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMask_OffPower_Get (IntPtr handle, out float offPower);

        /// <summary>
        /// Selectable form of TransmitMask_OffPower_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMask_OffPower_GetValue (IntPtr handle, ResultType resultType, out float offPower);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMask_LeadingOffPower_Get (IntPtr handle, out float leadingOffPower);

        /// <summary>
        /// Selectable form of TransmitMask_LeadingOffPower_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMask_LeadingOffPower_GetValue (IntPtr handle, ResultType resultType, out float leadingOffPower);

        /// <summary>
        /// Plain float form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMask_TrailingOffPower_Get (IntPtr handle, out float trailingOffPower);

        /// <summary>
        /// Selectable form of TransmitMask_TrailingOffPower_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMask_TrailingOffPower_GetValue (IntPtr handle, ResultType resultType, out float trailingOffPower);

        /// <summary>
        /// The rate is a float, while the counts around it are int.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_BER_BitErrorRate_Get (IntPtr handle, out float bitErrorRate);

        /// <summary>
        /// A 32-bit int count, so the largest value it can carry is 2,147,483,647.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_BER_NumBitsAnalysed_Get (IntPtr handle, out int numBitsExamined);

        /// <summary>
        /// An int count in the same form as BER_NumBitsAnalysed_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_BER_NumBitsInError_Get (IntPtr handle, out int numBitsInError);

        /// <summary>
        /// The block rate is a float, like BER_BitErrorRate_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_BER_BlockErrorRate_Get (IntPtr handle, out float blockErrorRate);

        /// <summary>
        /// An int count of blocks.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_BER_NumBlocksAnalysed_Get (IntPtr handle, out int numBlocksExamined);

        /// <summary>
        /// An int count in the same form as BER_NumBlocksAnalysed_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_BER_NumBlocksInError_Get (IntPtr handle, out int numBlocksInError);

        /// <summary>
        /// passFail is an int verdict in the same form as the *_PassFail_Get calls.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcPassFail_Get (IntPtr handle, out int passFail);

        /// <summary>
        /// A double, matching the double type of ClpcMaxPowerThreshold_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcMaxPower_Get (IntPtr handle, out double maxPower);

        /// <summary>
        /// A double, matching ClpcMinPowerThreshold_Set.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcMinPower_Get (IntPtr handle, out double minPower);

        /// <summary>
        /// failReason crosses as the underlying integer of TdscdmaClpcFailReason. An unnamed value
        /// arrives unchanged.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcFailReason_Get (IntPtr handle, out TdscdmaClpcFailReason failReason);


        // *********************************************************
        // ************* RESULT TRACE METHODS **********************
        // *********************************************************

        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CompositeReferenceIQ_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// SizeParamIndex 3 is points. idata and qdata are parallel, so element i of each forms one
        /// IQ point, and both need at least points elements.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CompositeReferenceIQ_GetTrace (IntPtr handle,
                [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] idata,
                [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] qdata, int points);

        /// <summary>
        /// Sizes both arrays for CompositeMeasuredIQ_GetTrace. A length of 1024 means two
        /// double[1024], which is 16,384 bytes together.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CompositeMeasuredIQ_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Same layout as CompositeReferenceIQ_GetTrace: handle at 0, idata at 1, qdata at 2,
        /// points at 3.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CompositeMeasuredIQ_GetTrace (IntPtr handle,
                [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] idata,
                [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] qdata, int points);

        /// <summary>
        /// Sizes channels and channelPower for both CodeDomainPower_GetTrace and
        /// CodeDomainPower_GetTraceValue.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CodeDomainPower_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// channels and channelPower are parallel arrays of length points, with the x value in the
        /// first array and the y value in the second. The other GetTrace calls use the same
        /// pattern.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CodeDomainPower_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] channels,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] channelPower, int points);

        /// <summary>
        /// Unlike GetTrace, resultType sits at index 1 here, so both arrays and points move up one
        /// place. Check the SizeParamIndex of each of these overloads against the actual position
        /// of points before changing either.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CodeDomainPower_GetTraceValue (IntPtr handle, ResultType resultType,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] channels,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] channelPower, int points);

        /// <summary>
        /// Sizes both arrays for CodeDomainError_GetTrace and its GetTraceValue form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CodeDomainError_GetTraceLength (IntPtr handle, out  int length);

        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CodeDomainError_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] codeDomainErrorI,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] codeDomainErrorQ, int points);

        /// <summary>
        /// resultType is inserted at index 1, which shifts the arrays and the point count one place
        /// to the right compared with CodeDomainError_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CodeDomainError_GetTraceValue (IntPtr handle, ResultType resultType,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] codeDomainErrorI,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] codeDomainErrorQ, int points);

        /// <summary>
        /// Sizes freq and power for RawSpectrum_GetTrace and RawSpectrum_GetTraceValue.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RawSpectrum_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Here the count parameter is named length rather than points, but it sits at the same
        /// index 3.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RawSpectrum_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int length);

        /// <summary>
        /// resultType is inserted at index 1, which shifts freq, power and length one place
        /// compared with RawSpectrum_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_RawSpectrum_GetTraceValue (IntPtr handle, ResultType resultType,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] freq,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power, int length);

        /// <summary>
        /// Sizes freq and power for both SpectrumForMask trace calls.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumForMask_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// The same layout as RawSpectrum_GetTrace, with length at index 3.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumForMask_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int length);

        /// <summary>
        /// The parameter layout matches RawSpectrum_GetTraceValue, with resultType at index 1 ahead
        /// of the two arrays.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumForMask_GetTraceValue (IntPtr handle, ResultType resultType,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] freq,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power, int length);

        /// <summary>
        /// Sizes the arrays for SpectrumMaskVsFreq_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumMaskVsFreq_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// freq and power are parallel, with points at index 3. No GetTraceValue form is declared
        /// for it.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumMaskVsFreq_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        /// <summary>
        /// Sizes the arrays for SpectrumMaskFailVsFreq_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumMaskFailVsFreq_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// The same layout as SpectrumMaskVsFreq_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_SpectrumMaskFailVsFreq_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        /// <summary>
        /// A trace length, separate from the count given by NumberOfAclrFreqsResults_Get for
        /// Aclr_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Aclr_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// freq and power are parallel, with points at index 3.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Aclr_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        /// <summary>
        /// resultType sits at index 1 ahead of freq, power and points.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Aclr_GetTraceValue (IntPtr handle, ResultType resultType,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] freq,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power, int points);

        /// <summary>
        /// Sizes power and probability for Ccdf_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Ccdf_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Here the x array is power and the y array is probability, so their order differs from
        /// the freq-then-power traces.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_Ccdf_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] probability, int points);

        /// <summary>
        /// Sizes chipNumber and evm for both EvmVsChip trace calls.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_EvmVsChip_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Chip numbers come back as double, not int, in the first array.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_EvmVsChip_GetTrace (IntPtr handle,
             [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] chipNumber,
             [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] evm, int length);

        /// <summary>
        /// resultType sits at index 1 ahead of chipNumber, evm and length.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_EvmVsChip_GetTraceValue (IntPtr handle, ResultType resultType,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] chipNumber,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] evm, int length);

        /// <summary>
        /// Sizes time and power for both PowerForTransmitMask trace calls.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_PowerForTransmitMask_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// time and power are parallel, with length at index 3.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_PowerForTransmitMask_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] time,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int length);

        /// <summary>
        /// resultType sits at index 1 ahead of time, power and length.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_PowerForTransmitMask_GetTraceValue (IntPtr handle, ResultType resultType,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] time,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power, int length);

        /// <summary>
        /// Sizes the arrays for TransmitMaskVsTime_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMaskVsTime_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// The time values are double here, though TransmitMask_FailTime_Get returns an int.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMaskVsTime_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] time,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        /// <summary>
        /// Sizes the arrays for TransmitMaskFailVsTime_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMaskFailVsTime_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// The same layout as TransmitMaskVsTime_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_TransmitMaskFailVsTime_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] time,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        /// <summary>
        /// Sizes time and power for both CapturePowerVsTime trace calls.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CapturePowerVsTime_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// time and power are parallel, with length at index 3.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CapturePowerVsTime_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] time,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int length);

        /// <summary>
        /// resultType sits at index 1 ahead of time, power and length.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CapturePowerVsTime_GetTraceValue (IntPtr handle, ResultType resultType,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] time,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power, int length);

        /// <summary>
        /// The Clpc*_GetTraceLength and Clpc*_GetTrace pairs below each take their own length call.
        /// Do not reuse one trace's length for another.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcAbsolutePowerVsSlot_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// slot values come back as double in the first array, with power in the second.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcAbsolutePowerVsSlot_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        /// <summary>
        /// Sizes slot and limit for ClpcAbsolutePowerUpperLimit_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcAbsolutePowerUpperLimit_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Same slot-then-value layout, with points at index 3.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcAbsolutePowerUpperLimit_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] limit, int points);

        /// <summary>
        /// Sizes slot and limit for the absolute lower limit trace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcAbsolutePowerLowerLimit_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Same layout as ClpcAbsolutePowerUpperLimit_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcAbsolutePowerLowerLimit_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] limit, int points);

        /// <summary>
        /// A separate length from ClpcAbsolutePowerUpperLimit_GetTraceLength, for the TenSlots
        /// form.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcAbsolutePowerUpperLimitTenSlots_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Same slot-then-limit layout.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcAbsolutePowerUpperLimitTenSlots_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] limit, int points);

        /// <summary>
        /// A separate length for the TenSlots lower limit trace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcAbsolutePowerLowerLimitTenSlots_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Same slot-then-limit layout.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcAbsolutePowerLowerLimitTenSlots_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] limit, int points);

        /// <summary>
        /// Sizes slot and power for the relative power trace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcRelativePowerVsSlot_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Same slot-then-power layout as ClpcAbsolutePowerVsSlot_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcRelativePowerVsSlot_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        /// <summary>
        /// A separate length for the TenSlots relative power trace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcRelativePowerVsTenSlots_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Same slot-then-power layout.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcRelativePowerVsTenSlots_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        /// <summary>
        /// Sizes slot and limit for the relative upper limit trace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcRelativePowerUpperLimit_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Same slot-then-limit layout.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcRelativePowerUpperLimit_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] limit, int points);

        /// <summary>
        /// Sizes slot and limit for the relative lower limit trace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcRelativePowerLowerLimit_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Same slot-then-limit layout.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcRelativePowerLowerLimit_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] limit, int points);

        /// <summary>
        /// A separate length for the TenSlots relative upper limit.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcRelativePowerUpperLimitTenSlots_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Same slot-then-limit layout.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcRelativePowerUpperLimitTenSlots_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] limit, int points);

        /// <summary>
        /// A separate length for the TenSlots relative lower limit.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcRelativePowerLowerLimitTenSlots_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Same slot-then-limit layout.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcRelativePowerLowerLimitTenSlots_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] limit, int points);

        /// <summary>
        /// Sizes slot and passFail for ClpcPassFailVsSlot_GetTrace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcPassFailVsSlot_GetTraceLength (IntPtr handle, out  int length);

        /// <summary>
        /// Per-slot verdicts come back in a double array. The scalar ClpcPassFail_Get uses an int,
        /// so convert before comparing the two.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcPassFailVsSlot_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] passFail, int points);

        /// <summary>
        /// A separate length for the TenSlots verdict trace.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcPassFailVsTenSlots_GetTraceLength (IntPtr handle, out int length);

        /// <summary>
        /// As in ClpcPassFailVsSlot_GetTrace, the verdicts arrive as doubles.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_ClpcPassFailVsTenSlots_GetTrace (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] slot,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] double[] passFail, int points);


        // ***********************************************
        // *********** CAPTURE DATA **********************
        // ***********************************************
        
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CaptureData_IQData_Get (IntPtr handle,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] float[] IData,
            [In, Out, MarshalAs (UnmanagedType.LPArray, SizeParamIndex = 3)] float[] QData, int length);

        /// <summary>
        /// Call this before CaptureData_IQData_Get to size both float arrays.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CaptureData_IQData_GetLength (IntPtr handle, out int length);

        /// <summary>
        /// A double frequency describing the stored capture, separate from the configured
        /// CentreFrequency_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CaptureData_CentreFrequency_Get (IntPtr handle, out double freq);

        /// <summary>
        /// A double, returned in the same form as CaptureData_CentreFrequency_Get.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CaptureData_SamplingFrequency_Get (IntPtr handle, out double freq);

        /// <summary>
        /// Although the out parameter is named freq, it is a float correction factor, unlike the
        /// two double frequency getters above.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CaptureData_CorrectionFactor_Get (IntPtr handle, out float freq);

        /// <summary>
        /// Once the capture is cleared, the CaptureData getters describe no capture, so read
        /// lengths again before fetching data.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CaptureData_Clear (IntPtr handle);

        /// <summary>
        /// filename is marshalled as ANSI, so a path containing characters outside the current code
        /// page can be altered on the way to the DLL.
        /// </summary>
        [DllImport("afMeasureTdscdmaDll.dll")]
        public static extern int afMeasureTdscdmaDll_CaptureData_Save (IntPtr handle, string filename);
    }
}
