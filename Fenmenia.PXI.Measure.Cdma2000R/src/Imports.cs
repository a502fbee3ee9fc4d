/*
 * Declares the platform-invoke entry points through which managed code drives a native measurement
 * library. Each one is a static extern method using the Winapi calling convention and returning an
 * Int32. Apart from CreateObject and GetVersion, every entry point takes an IntPtr as its first
 * argument. CreateObject is where that handle comes from, so it is the one piece of state the
 * calls share, and DestroyObject takes it back. Variable-size results follow a two-call order: a
 * length or count query fills an Int32, the caller allocates arrays of that size, and a matching
 * getter fills them in place. Callbacks cross as delegates paired with an IntPtr userData, and
 * keeping those delegates alive is left to the caller.
 */
using System;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Being internal, the class is reachable only from its own assembly. As extern declarations,
    /// these methods check no arguments, so every value reaches native code exactly as passed.
    /// Winapi selects the platform default convention, which on Windows is StdCall. Each
    /// declaration's parameter order, types and count must mirror the native export, because the
    /// marshaller cannot verify them: a mismatch shows up as corrupted arguments or results at run
    /// time rather than as a compile error.
    /// </summary>
    internal class Imports
    {
        // **********************************************************************
        // Library management interface                                         *
        // **********************************************************************

        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_CreateObject(out IntPtr ptrID);

        /// <summary>
        /// Takes the IntPtr that CreateObject wrote to its out parameter. IntPtr carries no
        /// ownership or lifetime tracking, so pairing each create with exactly one destroy is left
        /// entirely to the caller.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_DestroyObject(IntPtr ptrID);

        /// <summary>
        /// Takes no handle, so the signature lets it be called before any object is created. The
        /// array is marshalled as a C array with SizeConst 4, so pass an Int32[] of at least four
        /// elements; Int32 is blittable, so the native side writes straight into the pinned managed
        /// array.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_GetVersion([Out]
            [ MarshalAs(UnmanagedType.LPArray, SizeConst=4) ] Int32[] version);

        // ***********************************
        // Instrument control and configuration  *
        // ***********************************

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Reset(IntPtr handle);

        /// <summary>
        /// Both resource strings are marshalled as LPStr, meaning they are copied into
        /// null-terminated ANSI buffers for the duration of the call. Characters outside the active
        /// ANSI code page do not survive that conversion, and a null string arrives as a null
        /// pointer.
        /// </summary>
        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_AssignDigitizerByResource(
                                                     IntPtr handle,                      
                                                     [MarshalAs(UnmanagedType.LPStr)] 
                                                     String pLOResourceString, 
                                                     [MarshalAs(UnmanagedType.LPStr)] 
                                                     String pRFResourceString, 
                                                     Int32 freqStandardIsInternal);	// Internal == 1, External == 0

        /// <summary>
        /// Passes an already existing digitizer handle as an opaque IntPtr, which the marshaller
        /// forwards unchanged, as the alternative to naming the digitizer by resource strings.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_AssignDigitizerByInstance(
            IntPtr handle,
            IntPtr digitizerHandle);

        /// <summary>
        /// Counterpart of AssignDigitizerByInstance. The digitizer IntPtr comes back through the
        /// out parameter as a raw pointer value, with nothing on the managed side tying its
        /// validity to either handle.
        /// </summary>
        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_UnassignDigitizerByInstance(
            IntPtr handle, out IntPtr pDigitizerHandle);

        // *********************
        // Errors and conflicts
        // *********************

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_GetErrorMsgLength(
            IntPtr handle,
            Int32 errorCode,
            out Int32 pLength);

        /// <summary>
        /// Second half of a two-call pattern: GetErrorMsgLength reports a length for an errorCode,
        /// then the caller creates a StringBuilder with at least that capacity and passes the same
        /// capacity as bufferLength. The builder is marshalled as an ANSI buffer sized from its
        /// capacity and converted back into the builder on return. For a reported length of 40, new
        /// StringBuilder(41) with bufferLength 41 leaves room for a terminator whether or not the
        /// 40 counts one.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_GetErrorMsg(
            IntPtr handle,
            Int32 errorCode,
            [MarshalAs(UnmanagedType.LPStr)] System.Text.StringBuilder pBuffer,
            Int32 bufferLength);

        /// <summary>
        /// Validity arrives as a plain Int32 flag rather than a bool. The Cdma2000RParamId enum
        /// crosses as its underlying integer, so its member values must match the native
        /// identifiers one for one.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_GetParamValidity(
            IntPtr handle,
            Cdma2000RParamId paramId,
            [Out] out Int32 pValid);

        /// <summary>
        /// Count step for GetParamConflicts: the number written to pNumConflicts is what sizes the
        /// Int32[] passed to that call.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_GetParamNumConflicts(
            IntPtr handle,
            Cdma2000RParamId paramId,
            [Out] out Int32 pNumConflicts);

        /// <summary>
        /// SizeParamIndex 3 points at length (handle is 0, paramId 1, pConflictIds 2, length 3), so
        /// the marshaller takes length as the array's element count, and the array must hold at
        /// least that many elements. pNumConflicts is a separate output. Reading only min(length,
        /// pNumConflicts) entries stays inside both limits: with length 8 and pNumConflicts 3, that
        /// is entries 0 to 2. These ids are the Int32 conflict ids that
        /// GetNumParamsAssociatedWithConflict accepts.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_GetParamConflicts(
            IntPtr handle,
            Cdma2000RParamId paramId,
            [Out][ MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3) ] Int32[] pConflictIds,
            Int32 length,
            [Out] out Int32 pNumConflicts);

        /// <summary>
        /// The marshaller turns the delegate into an unmanaged function pointer that stays valid
        /// only while the delegate object is reachable. Keep a managed reference to this exact
        /// delegate instance for as long as it is installed; otherwise the garbage collector may
        /// reclaim it while native code can still call it. userData crosses as an opaque IntPtr and
        /// is not interpreted here.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_InstallParamConflictCallback(
            IntPtr handle,
            Cdma2000RParamId paramId,
            afMeasure_Conflict_Handler_t handler,
            IntPtr userData);

        /// <summary>
        /// Takes the same paramId, handler and userData as the install call. Reuse the very
        /// delegate instance that was installed: a new delegate over the same method is marshalled
        /// to a different function pointer.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RemoveParamConflictCallback(
            IntPtr handle,
            Cdma2000RParamId paramId,
            afMeasure_Conflict_Handler_t handler,
            IntPtr userData);

        // ***********
        // Measurement
        // ***********

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_GetMeasValidity(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [Out] out Int32 pValid);

        /// <summary>
        /// Measurement-level counterpart of GetParamNumConflicts, keyed by Cdma2000RMeasID instead
        /// of Cdma2000RParamId. The count it writes sizes the array for GetMeasConflicts.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_GetMeasNumConflicts(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [Out] out Int32 pNumConflicts);

        /// <summary>
        /// Same layout as GetParamConflicts. SizeParamIndex 3 is length, and pNumConflicts comes
        /// back separately, so bound reads by the smaller of the two counts.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_GetMeasConflicts(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [Out][ MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3) ] Int32[] pConflictIds,
            Int32 length,
            [Out] out Int32 pNumConflicts);

        /// <summary>
        /// The same delegate lifetime rule as for parameter conflicts applies: hold the
        /// afMeasure_Conflict_Handler_t instance from managed code until it is removed.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_InstallMeasConflictCallback(
            IntPtr handle,
            Cdma2000RMeasID measId,
            afMeasure_Conflict_Handler_t handler,
            IntPtr userData);

        /// <summary>
        /// Undo InstallMeasConflictCallback by passing the identical measId, delegate instance and
        /// userData.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RemoveMeasConflictCallback(
            IntPtr handle,
            Cdma2000RMeasID measId,
            afMeasure_Conflict_Handler_t handler,
            IntPtr userData);

        /// <summary>
        /// Turns a conflict id taken from GetParamConflicts or GetMeasConflicts into a count. That
        /// count sizes the Cdma2000RParamId[] passed to GetParamsAssociatedWithConflict.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_GetNumParamsAssociatedWithConflict(
            IntPtr handle,
            Int32 conflictId,
            [Out] out Int32 pNumParams);

        /// <summary>
        /// The array element type is the Cdma2000RParamId enum, so native code writes integers
        /// directly into it, and the enum's underlying size must match the native element size for
        /// the entries to line up. SizeParamIndex 3 is length, and pNumParams is reported
        /// separately; for length 4 and pNumParams 2, read entries 0 and 1.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_GetParamsAssociatedWithConflict(
            IntPtr handle,
            Int32 conflictId,
            [Out][ MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3) ] Cdma2000RParamId[] paramsIds,
            Int32 length,
            [Out] out Int32 pNumParams);

        /// <summary>
        /// Takes only the handle. Everything a run depends on, such as enabled measurements, result
        /// types and instrument and signal settings, has to be applied to that handle through the
        /// other entry points beforehand.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Measurement_Start(
            IntPtr handle);

        /// <summary>
        /// Also takes only the handle. The afMeasure_Aborted_Handler_t delegate registered through
        /// InstallMeasAbortedCallback is the callback type tied to the abort path.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Measurement_Abort(
            IntPtr handle);

        /// <summary>
        /// state is a plain Int32, so the caller picks the integer encoding. The only encoding
        /// spelled out in this class is the 1 and 0 pair noted on freqStandardIsInternal.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Measurement_Enabled_Set(
            IntPtr handle,
            Cdma2000RMeasID measId,
            Int32 state);

        /// <summary>
        /// The marshaller hands the native Int32 through unchanged, so nothing here narrows it to 0
        /// or 1 before a caller converts it to bool.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Measurement_Enabled_Get(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [Out] out Int32 pState);

        /// <summary>
        /// ResultType is an enum passed by value as its underlying integer. The parameter is named
        /// in the plural here, while IterationCount_Get and MaxIterationCount_Get name theirs in
        /// the singular, so whether values can be combined depends on the enum's definition, not on
        /// this declaration.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ResultTypes_Set(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [In] ResultType resultTypes);

        /// <summary>
        /// The out enum is filled from the native integer with no check that it names a defined
        /// ResultType member.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ResultTypes_Get(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [Out] out ResultType resultTypes);

        /// <summary>
        /// Keyed by both measId and a ResultType value. value is a raw Int32 with no managed-side
        /// range check, so zero or negative counts reach the native function exactly as given.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_MaxIterationCount_Set(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [In] ResultType resultTypes,
            [In] Int32 value);

        /// <summary>
        /// Reads the Int32 for one measId and ResultType pair back out. Its parameter is named
        /// resultType in the singular, unlike the setter's.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_MaxIterationCount_Get(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [In] ResultType resultType,
            [Out] out Int32 value);

        /// <summary>
        /// StatisticsOptions is another enum passed by value, keyed by measId and ResultType in the
        /// same way as MaxIterationCount_Set.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_StatisticsOptions_Set(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [In] ResultType resultTypes,
            [In] StatisticsOptions options);

        /// <summary>
        /// Reads the StatisticsOptions enum through an out parameter. As with every out enum here,
        /// the value is not validated against the enum's defined members.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_StatisticsOptions_Get(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [In] ResultType resultTypes,
            [Out] out StatisticsOptions options);

        /// <summary>
        /// Has exactly the same parameter shape as ResultTypes_Get, so only the entry point name
        /// tells the two apart. Calling one in place of the other still compiles and runs.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ValidResultTypes_Get(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [Out] out ResultType resultTypes);

        /// <summary>
        /// Writes nothing back. It takes the same measId and ResultType pair that
        /// IterationCount_Get reads, which is where its effect can be observed.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Reset_IterationCount(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [In] ResultType resultTypes);

        /// <summary>
        /// Mirrors MaxIterationCount_Get in shape: one measId, one ResultType and an Int32 out
        /// value.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_IterationCount_Get(
            IntPtr handle,
            Cdma2000RMeasID measId,
            [In] ResultType resultType,
            [Out] out Int32 value);

        /// <summary>
        /// CaptureState arrives as an enum through an out parameter. The marshaller does not check
        /// that the native integer names a defined member, so a switch over it needs a default
        /// branch.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Measurement_CaptureState_Get(
            IntPtr handle,
            [Out] out CaptureState pState);

        /// <summary>
        /// pRunning is an Int32 flag, not a bool, and can be polled between Measurement_Start and
        /// Measurement_Abort calls on the same handle.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Measurement_RunState_Get(
            IntPtr handle,
            [Out] out Int32 pRunning);


        /// <summary>
        /// This class declares only an install call for this callback, with no remove call. Keep
        /// the delegate referenced from managed code for as long as the handle exists, so its
        /// function pointer stays valid.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_InstallMeasAbortedCallback(
            IntPtr handle,
            afMeasure_Aborted_Handler_t handler,
            IntPtr userData);

        /// <summary>
        /// RunMode crosses as its underlying integer, and RunMode_Get reads it back through an out
        /// enum.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Measurement_RunMode_Set(
            IntPtr handle,
            [In] RunMode runMode);

        /// <summary>
        /// Like the other out enums, the value is taken from native code without a check against
        /// RunMode's defined members.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Measurement_RunMode_Get(
            IntPtr handle,
            [Out] out RunMode pRunMode);

        /// <summary>
        /// Writes a raw IntPtr. The marshaller copies only the pointer value, so nothing on the
        /// managed side tracks what it points to, how long it stays valid, or who frees it.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ResultsSet_Get(
            IntPtr handle,
            [Out] out IntPtr pResultsSetHandle);

        /// <summary>
        /// Shares its exact signature with NewResultsAvailable_Get: both write an Int32 flag, and
        /// only the entry point name distinguishes them.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Measurement_ResultsAvailable_Get(
            IntPtr handle,
            [Out] out Int32 pAvailable);

        /// <summary>
        /// A second Int32 flag query with the same shape as ResultsAvailable_Get; keep the two
        /// names distinct when wrapping them.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Measurement_NewResultsAvailable_Get(
            IntPtr handle,
            [Out] out Int32 pAvailable);

        /// <summary>
        /// The afMeasure_ResultsAvailable_Handler_t delegate must stay reachable from managed code
        /// for as long as native code may invoke it. This class declares only an install call for
        /// it, so that means the lifetime of the handle.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Measurement_InstallResultsAvailableCallback(
            IntPtr handle,
            afMeasure_ResultsAvailable_Handler_t handler,
            IntPtr userData);

        /// <summary>
        /// Returns a second raw IntPtr alongside ResultsSet_Get. As with that call, the pointer is
        /// untracked on the managed side.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ResultsSetDuplicate_Get(
            IntPtr handle,
            [Out] out IntPtr pResultsSetDuplicateHandle);

        // **********
        // Instrument
        // **********

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_InputOffset_Set(
            IntPtr handle,
            [In] Single offsetAsLoss);

        /// <summary>
        /// InputOffset_Set and InputOffset_Get carry a Single named offsetAsLoss. Single holds
        /// about seven significant decimal digits, so a value of 0.1 round-trips as the nearest
        /// float, about 0.100000001.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_InputOffset_Get(
            IntPtr handle,
            [Out] out Single pOffsetAsLoss);

        /// <summary>
        /// Same Single shape as InputOffset_Get but with no setter here. Its value comes from the
        /// native side, and it can differ from the value passed to InputOffset_Set.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_TotalInputOffset_Get(
            IntPtr handle,
            [Out] out Single pOffsetAsLoss);

        /// <summary>
        /// Installs an afMeasure_GetLoss_Handler_t that native code calls back. The delegate must
        /// stay referenced from managed code for as long as it is installed, and userData is
        /// forwarded as an opaque IntPtr.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_InstallGetInputLossHandler(
            IntPtr handle,
            afMeasure_GetLoss_Handler_t handler,
            IntPtr userData);

        /// <summary>
        /// level is a Single passed by value. As with every setter here, no range check happens
        /// before the native call.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RefLevel_Set(
            IntPtr handle,
            [In] Single level);

        /// <summary>
        /// Reads the level back as a Single, so a value set earlier returns at float precision.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RefLevel_Get(
            IntPtr handle,
            [Out] out Single pLevel);

        /// <summary>
        /// Same Single setter shape as RefLevel_Set, so swapping the two calls compiles without
        /// complaint.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_HeadroomLevel_Set(
            IntPtr handle,
            [In] Single level);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_HeadroomLevel_Get(
            IntPtr handle,
            [Out] out Single pLevel);

        /// <summary>
        /// AttenuatorMode is an enum passed as its underlying integer.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_AttenuatorMode_Set(
            IntPtr handle,
            [In] AttenuatorMode attenuatorMode);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_AttenuatorMode_Get(
            IntPtr handle,
            [Out] out AttenuatorMode pAttenuatorMode);

        /// <summary>
        /// InputOptimizationMode crosses by value as its underlying integer, like the other mode
        /// enums.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_InputOptimization_Set(
            IntPtr handle,
            [In] InputOptimizationMode optimizationMode);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_InputOptimization_Get(
            IntPtr handle,
            [Out] out InputOptimizationMode pOptimizationMode);

		/// <summary>
		/// state is an Int32 flag, like the other enabled setters, so the caller chooses its
		/// integer encoding.
		/// </summary>
		[ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RFPreAmp_Enabled_Set(
            IntPtr handle,
            [In] Int32 state);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RFPreAmp_Enabled_Get(
            IntPtr handle,
            [Out] out Int32 pState);

        /// <summary>
        /// Getter only, with the same signature as RFPreAmp_Enabled_Get. The entry point names are
        /// all that separate the requested setting from the one this call reports.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RFCurrentPreAmp_Enabled_Get(
            IntPtr handle,
            [Out] out Int32 pState);

        /// <summary>
        /// attenuation is an Int32, while RFAttenuationStep_Get reports an Int32 step and
        /// RFCurrentAttenuation_Get reports an Int32 value. Together these three calls let a caller
        /// compare what was set with what is reported.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RFAttenuation_Set(
            IntPtr handle,
            [In] Int32 attenuation);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RFAttenuation_Get(
            IntPtr handle,
            [Out] out Int32 pAttenuation);

        /// <summary>
        /// frequency is a Double, which keeps about 15 to 16 significant digits. Near 1.9e9 the
        /// spacing between adjacent Double values is about 2.4e-7, so a whole-number frequency
        /// round-trips exactly.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CentreFrequency_Set(
            IntPtr handle,
            [In] Double frequency);

        /// <summary>
        /// Reads the Double back through an out parameter.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CentreFrequency_Get(
            IntPtr handle,
            [Out] out Double pFrequency);

        /// <summary>
        /// captureTime is a Double passed by value. Zero and negative values are not filtered on
        /// the managed side.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_MinCaptureTime_Set(
            IntPtr handle,
            [In] Double captureTime);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_MinCaptureTime_Get(
            IntPtr handle,
            [Out] out Double pCaptureTime);

        /// <summary>
        /// delay is a Double, so it keeps far finer resolution than the Single values used for
        /// levels.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Trigger_Delay_Set(
            IntPtr handle,
            [In] Double delay);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Trigger_Delay_Get(
            IntPtr handle,
            [Out] out Double pDelay);

        /// <summary>
        /// TriggerExternalSource is an enum passed as its underlying integer.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Trigger_ExternalSource_Set(
            IntPtr handle,
            [In] TriggerExternalSource source);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Trigger_ExternalSource_Get(
            IntPtr handle,
            [Out] out TriggerExternalSource pSource);

        /// <summary>
        /// The trigger level is a Single, matching the other level setters.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Trigger_Level_Set(
            IntPtr handle,
            [In] Single level);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Trigger_Level_Get(
            IntPtr handle,
            [Out] out Single pLevel);

        /// <summary>
        /// Takes Cdma2000RTriggerSource, a different enum from the TriggerExternalSource and
        /// TriggerPolarity types used by the neighbouring trigger calls. Passing a value of the
        /// wrong enum type needs an explicit cast, so the compiler catches it.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Trigger_Source_Set(
            IntPtr handle,
            [In] Cdma2000RTriggerSource triggerSource);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Trigger_Source_Get(
            IntPtr handle,
            [Out] out Cdma2000RTriggerSource pTriggerSource);

        /// <summary>
        /// TriggerPolarity crosses by value as its underlying integer.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Trigger_Polarity_Set(
            IntPtr handle,
            [In] TriggerPolarity triggerPolarity);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Trigger_Polarity_Get(
            IntPtr handle,
            [Out] out TriggerPolarity pTriggerPolarity);

        /// <summary>
        /// Int32 out value with the same shape as RFAttenuation_Get. Only the entry point names
        /// distinguish the setting from the value named as current.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RFCurrentAttenuation_Get(
            IntPtr handle,
            [Out] out Int32 pAttenuation);

        /// <summary>
        /// Writes an Int32 step value that can be used to relate RFAttenuation_Set requests to
        /// RFCurrentAttenuation_Get readings.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RFAttenuationStep_Get(
            IntPtr handle,
            [Out] out Int32 pAttenuationStep);

        /// <summary>
        /// pLocked is an Int32 flag, as in DigitizerReferenceLocked_Get, which has the same
        /// signature.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RFReferenceLocked_Get(
            IntPtr handle,
            [Out] out Int32 pLocked);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_DigitizerReferenceLocked_Get(
            IntPtr handle,
            [Out] out Int32 pLocked);

        /// <summary>
        /// pIsOverloaded is an Int32 flag written by native code.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ADCOverloaded_Get(
            IntPtr handle,
            [Out] out Int32 pIsOverloaded);

        /* internal parameters */

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_FenmeniaPrivateData_Set(
            IntPtr handle,
            IntPtr pData);

        /// <summary>
        /// Writes an untyped IntPtr, just as the private-data setter above takes one. The
        /// marshaller passes raw pointer values in both directions, so the layout behind them is
        /// defined only by native code.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_TestInterface_Get(
            IntPtr handle,
            [Out] out IntPtr pData);
        
        /* *********** */
        /* * Signal * */
        /* *********** */

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_BandClass_Set(
            IntPtr handle,
            [In] Int32 bandClass);

        /// <summary>
        /// bandClass is a plain Int32 in both directions, with no enum restricting its values on
        /// the managed side.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_BandClass_Get(
            IntPtr handle,
            [Out] out Int32 bandClass);

        /// <summary>
        /// channelNum is a raw Int32 with no managed-side range check.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ChannelNum_Set(
            IntPtr handle,
            [In] Int32 channelNum);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ChannelNum_Get(
            IntPtr handle,
            [Out] out Int32 channelNum);

        /// <summary>
        /// The count written here sizes all three arrays passed to ChannelSets_Get.
        /// </summary>
        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_NumChannelSets_Get(
            IntPtr handle,
            [Out] out Int32 numChannelSets);
			
        /// <summary>
        /// Three parallel Int32 arrays share numChannelSets as their element count (SizeParamIndex
        /// 4: handle 0, start 1, stop 2, step 3, numChannelSets 4), so index i refers to the same
        /// set in each. If NumChannelSets_Get reports 2, allocate three Int32[2] arrays and pass 2.
        /// </summary>
        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_ChannelSets_Get(
            IntPtr handle,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Int32[] start,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Int32[] stop,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Int32[] step,
            Int32 numChannelSets);
			
        /* ************************* */
        /* * Spectral Mask Setup * */
        /* ************************* */
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Spectrum_FreqAxis_Units_Set(
            IntPtr handle,
            [In] FreqUnits units);

        /// <summary>
        /// FreqUnits comes back through an out enum, which is not validated against its defined
        /// members.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Spectrum_FreqAxis_Units_Get(
            IntPtr handle,
            [Out] out FreqUnits units);

        /// <summary>
        /// Cdma2000RSpectralMaskType crosses by value as its underlying integer.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_Type_Set(
            IntPtr handle,
            [In] Cdma2000RSpectralMaskType maskType);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_Type_Get(
            IntPtr handle,
            [Out] out Cdma2000RSpectralMaskType maskType);

        /// <summary>
        /// Parallel arrays with different element types, Double for maskFreqs and Single for
        /// maskLevels, both numMaskPoints long (SizeParamIndex 3). Both types are blittable, so the
        /// marshaller pins the arrays and native code reads the managed storage directly. For three
        /// points, pass a Double[3], a Single[3] and 3.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_UserDefined_Set(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] maskFreqs,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Single[] maskLevels,
            Int32 numMaskPoints);

        /// <summary>
        /// Size the arrays from SpectralMask_NumUserDefinedPoints_Get: for 5 points, pass a
        /// Double[5], a Single[5] and numMaskPoints 5.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_UserDefined_Get(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] maskFreqs,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Single[] maskLevels,
            Int32 numMaskPoints);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_NumUserDefinedPoints_Get(
            IntPtr handle,
            [Out] out Int32 numPoints);

        /// <summary>
        /// Same parallel-array shape as the user-defined getter, but sized from
        /// SpectralMask_NumPreDefinedPoints_Get instead.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_PreDefined_Get(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] maskFreqs,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Single[] maskLevels,
            Int32 numMaskPoints);

        /// <summary>
        /// The count written here sizes both arrays for SpectralMask_PreDefined_Get.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_NumPreDefinedPoints_Get(
            IntPtr handle,
            [Out] out Int32 numPoints);

		/// <summary>
		/// A single Double array. SizeParamIndex is 2 here because only handle precedes the array,
		/// leaving numAcprFreqs at index 2.
		/// </summary>
		[ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_AcprSpec_UserDefined_Set(
            IntPtr handle,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Double[] acprFreqs,
            Int32 numAcprFreqs);

        /// <summary>
        /// Sized from AcprSpec_NumUserDefinedPoints_Get: for 4 frequencies, pass a Double[4] and
        /// numAcprFreqs 4.
        /// </summary>
        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_AcprSpec_UserDefined_Get(
            IntPtr handle,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Double[] acprFreqs,
            Int32 numAcprFreqs);

        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_AcprSpec_NumUserDefinedPoints_Get(
            IntPtr handle,
            [Out] out Int32 numAcprFreqs);

        /// <summary>
        /// Cdma2000RAcprSpecMode is an enum passed as its underlying integer.
        /// </summary>
        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_AcprSpecMode_Set(
            IntPtr handle,
            [In] Cdma2000RAcprSpecMode acprSpecMode);

        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_AcprSpecMode_Get(
            IntPtr handle,
            [Out] out Cdma2000RAcprSpecMode acprSpecMode);

        /* ************* */
        /* * Measurement * */
        /* ************* */

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RadioConfig_Set(
            IntPtr handle,
            [In] Cdma2000RRadioConfig rcMode);

        /// <summary>
        /// Reads Cdma2000RRadioConfig back through an out enum, without validation against its
        /// defined members.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_RadioConfig_Get(
            IntPtr handle,
            [Out] out Cdma2000RRadioConfig rcMode);
        
        /// <summary>
        /// threshold is a Single, so it holds about seven significant digits.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ChannelDetectThreshold_Set(
            IntPtr handle,
            [In] Single threshold);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ChannelDetectThreshold_Get(
            IntPtr handle,
            [Out] out Single threshold);

        /// <summary>
        /// codeMask crosses as a Double. A Double represents every integer exactly only up to 2^53,
        /// which is 9007199254740992, so whole numbers above that reach native code rounded.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CodeMask_Set(
            IntPtr handle,
            [In] Double codeMask);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CodeMask_Get(
            IntPtr handle,
            [Out] out Double codeMask);
    
        /// <summary>
        /// longCodeMask is also a Double, so the same 2^53 exact-integer limit applies to it.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_LongCodeMask_Set(
            IntPtr handle,
            [In] Double longCodeMask);
    
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_LongCodeMask_Get(
            IntPtr handle,
            [Out] out Double longCodeMask);
    
        /// <summary>
        /// longCodeState is a Double as well, with the same exactness limit as the two masks above.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_LongCodeState_Set(
            IntPtr handle,
            [In] Double longCodeState);
    
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_LongCodeState_Get(
            IntPtr handle,
            [Out] out Double longCodeState);

        /// <summary>
        /// QPSKNumSymbols is a raw Int32 with no managed-side range check.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_NumSymbols_Set(
            IntPtr handle,
            [In] Int32 QPSKNumSymbols);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_NumSymbols_Get(
            IntPtr handle,
            [Out] out Int32 QPSKNumSymbols);
			
		/// <summary>
		/// Cdma2000RIQDataMode crosses by value as its underlying integer.
		/// </summary>
		[ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_IQDataMode_Set(
            IntPtr handle,
            [In] Cdma2000RIQDataMode mode);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_IQDataMode_Get(
            IntPtr handle,
            [Out] out Cdma2000RIQDataMode mode);

        /* ************ */
        /* * Results  * */
        /* ************ */

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_AveragePower_Get(
            IntPtr handle,
            [Out] out Single power);

        /// <summary>
        /// Each scalar result comes in two forms: a _Get that takes only the handle, and a
        /// _GetValue that adds a ResultType to choose which value to read. Every scalar in this
        /// group is a Single except TransmitTimeError, which is a Double.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_AveragePower_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single power);

        /// <summary>
        /// Single out value, paired with ChannelPower_GetValue below, which adds a ResultType.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ChannelPower_Get(
            IntPtr handle,
            [Out] out Single power);

        /// <summary>
        /// The ResultType is passed by value before the out Single, the same order every _GetValue
        /// here uses.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ChannelPower_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single power);

        /// <summary>
        /// Handle-only form of the rho result, written as a Single.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_Rho_Get(
            IntPtr handle,
            [Out] out Single rho);
        
        /// <summary>
        /// Like every _GetValue, the ResultType passed here is not checked on the managed side
        /// against ValidResultTypes_Get.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_Rho_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single rho);

        /// <summary>
        /// EvmRms and EvmPeak have identical Single out shapes, so only the entry point name
        /// separates them.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_EvmRms_Get(
            IntPtr handle,
            [Out] out Single evmRms);
        
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_EvmRms_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single evmRms);

        /// <summary>
        /// Handle-only peak form, a Single out value.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_EvmPeak_Get(
            IntPtr handle,
            [Out] out Single evmPeak);
        
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_EvmPeak_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single evmPeak);

        /// <summary>
        /// FreqError is a Single here, and the QPSK group declares a separate FreqError pair with
        /// the same shapes.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_FreqError_Get(
            IntPtr handle,
            [Out] out Single freqError);
        
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_FreqError_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single freqError);

        /// <summary>
        /// Handle-only form returning a Single through the out parameter.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CarrierLeak_Get(
            IntPtr handle,
            [Out] out Single carrierLeak);
        
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CarrierLeak_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single carrierLeak);

        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainErrorIPeak_Get(
            IntPtr handle,
            [Out] out Single peakCDE);

        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainErrorIPeak_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single peakCDE);

        /// <summary>
        /// Q-branch counterpart of CodeDomainErrorIPeak_Get, with the same Single out shape.
        /// </summary>
        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainErrorQPeak_Get(
            IntPtr handle,
            [Out] out Single peakCDE);

        [DllImport("afMeasureCdma2000RDll.dll", CallingConvention = CallingConvention.Winapi)]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainErrorQPeak_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single peakCDE);

        /// <summary>
        /// PhaseErrorRms and PhaseErrorPeak differ only in entry point name.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_PhaseErrorRms_Get(
            IntPtr handle,
            [Out] out Single phaseErrorRms);
        
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_PhaseErrorRms_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single phaseErrorRms);

        /// <summary>
        /// Handle-only peak form, written as a Single.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_PhaseErrorPeak_Get(
            IntPtr handle,
            [Out] out Single phaseErrorPeak);
        
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_PhaseErrorPeak_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single phaseErrorPeak);

        /// <summary>
        /// MagnitudeErrorRms and MagnitudeErrorPeak mirror the phase error pair in shape.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_MagnitudeErrorRms_Get(
            IntPtr handle,
            [Out] out Single magnitudeErrorRms);
        
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_MagnitudeErrorRms_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single magnitudeErrorRms);

        /// <summary>
        /// Handle-only peak magnitude form, a Single out value.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_MagnitudeErrorPeak_Get(
            IntPtr handle,
            [Out] out Single magnitudeErrorPeak);
        
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_MagnitudeErrorPeak_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single magnitudeErrorPeak);

        /// <summary>
        /// The only Double among these scalar results. A Single here would keep only about seven
        /// significant digits.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_TransmitTimeError_Get(
            IntPtr handle,
            [Out] out Double timeError);
        
        /// <summary>
        /// ResultType form of the Double time error result.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_TransmitTimeError_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Double timeError);

        /// <summary>
        /// QPSK results form their own family next to the ModAcc results, set up through
        /// QPSK_NumSymbols_Set, with the same _Get and _GetValue pairing.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_EvmRms_Get(
            IntPtr handle,
            [Out] out Single evmRms);
        
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_EvmRms_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single evmRms);

        /// <summary>
        /// Handle-only QPSK peak value, a Single.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_EvmPeak_Get(
            IntPtr handle,
            [Out] out Single evmPeak);
        
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_EvmPeak_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single evmPeak);

        /// <summary>
        /// Has the same shape as ModAcc_FreqError_Get; the QPSK prefix in the entry point name is
        /// the only difference.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_FreqError_Get(
            IntPtr handle,
            [Out] out Single freqError);
        
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_FreqError_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single freqError);

        /// <summary>
        /// originOffset is a Single, with a ResultType form declared just below.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_OriginOffset_Get(
            IntPtr handle,
            [Out] out Single originOffset);
        
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_OriginOffset_GetValue(
            IntPtr handle,
            [In] ResultType resultType,
            [Out] out Single originOffset);

        /* ****************************************************************** */
        /* * SpectralMask                                             * */
        /* ****************************************************************** */
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_PassFail_Get(
            IntPtr handle,
            [Out] out Int32 passFail);
        
        /// <summary>
        /// FailFreq is a Double while FailLevel and FailLevelError are Singles, matching the Double
        /// frequencies and Single levels of the mask arrays.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_FailFreq_Get(
            IntPtr handle,
            [Out] out Double freq);
        
        /// <summary>
        /// The level comes back as a Single.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_FailLevel_Get(
            IntPtr handle,
            [Out] out Single level);
        
        /// <summary>
        /// levelError is a Single written by native code.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_FailLevelError_Get(
            IntPtr handle,
            [Out] out Single levelError);
        
        /// <summary>
        /// An Int32 count that is separate from SpectralMask_FailPoints_GetTraceLength. Size the
        /// fail-point arrays from the trace-length call, since that is the one paired with the
        /// trace getter.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_NumFailPoints_Get(
            IntPtr handle,
            [Out] out Int32 failPoints);

        /* ********************** */
        /* * Trace scalars     *  */
        /* ********************** */

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Acpr_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        /// <summary>
        /// Two parallel Double arrays of length elements (SizeParamIndex 3: handle 0, freq 1, power
        /// 2, length 3), sized from Acpr_GetTraceLength. A reported length of 200 means two
        /// Double[200] arrays and length 200.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Acpr_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] freq,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] power,
            Int32 length);

        /// <summary>
        /// The extra ResultType at index 1 shifts the count to index 4. Any edit that inserts or
        /// removes a parameter must move SizeParamIndex with it, or the marshaller reads the count
        /// from the wrong argument.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Acpr_GetTraceValue(
            IntPtr handle,
            [In] ResultType resultType,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] freq,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] power,
            Int32 length);

        /// <summary>
        /// The length written here sizes the two arrays for PowerVsFreq_GetTrace and
        /// PowerVsFreq_GetTraceValue.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_PowerVsFreq_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        /// <summary>
        /// Same two-Double-array layout as Acpr_GetTrace, with SizeParamIndex 3.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_PowerVsFreq_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] freq,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] power,
            Int32 length);

        /// <summary>
        /// ResultType form of the trace; SizeParamIndex is 4 for the same reason as in
        /// Acpr_GetTraceValue.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_PowerVsFreq_GetTraceValue(
            IntPtr handle,
            [In] ResultType resultType,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] freq,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] power,
            Int32 length);

        /// <summary>
        /// Sizes the time and power arrays for the CapturePowerVsTime trace getters.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CapturePowerVsTime_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        /// <summary>
        /// The first array holds time rather than frequency, but the marshalling is identical: two
        /// Doubles per point, length points.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CapturePowerVsTime_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] time,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] power,
            Int32 length);

        /// <summary>
        /// The ResultType form; the count sits at index 4.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CapturePowerVsTime_GetTraceValue(
            IntPtr handle,
            [In] ResultType resultType,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] time,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] power,
            Int32 length);

        /// <summary>
        /// Length query for the I-branch code-domain power trace; the Q branch has its own separate
        /// length query.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainPowerI_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        /// <summary>
        /// channel is a Double array even though it is paired with per-channel data, so any integer
        /// channel values arrive as Doubles.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainPowerI_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] channel,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] idata,
            Int32 length);

        /// <summary>
        /// ResultType form with SizeParamIndex 4, like the other _GetTraceValue declarations.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainPowerI_GetTraceValue(
            IntPtr handle,
            [In] ResultType resultType,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] channel,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] idata,
            Int32 length);

        /// <summary>
        /// The Q-branch length is queried separately; do not reuse the I-branch length for Q
        /// arrays.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainPowerQ_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        /// <summary>
        /// Same shape as the I-branch trace, with qdata in place of idata.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainPowerQ_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] channel,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] qdata,
            Int32 length);

        /// <summary>
        /// ResultType form of the Q-branch power trace.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainPowerQ_GetTraceValue(
            IntPtr handle,
            [In] ResultType resultType,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] channel,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] qdata,
            Int32 length);

        /// <summary>
        /// Sizes the channel and idata arrays for the I-branch code-domain error traces.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainErrorI_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        /// <summary>
        /// Two Double arrays of length elements, with SizeParamIndex 3.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainErrorI_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] channel,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] idata,
            Int32 length);

        /// <summary>
        /// The count sits at index 4 because resultType precedes the arrays.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainErrorI_GetTraceValue(
            IntPtr handle,
            [In] ResultType resultType,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] channel,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] idata,
            Int32 length);

        /// <summary>
        /// The Q-branch error length is queried separately from the I-branch one.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainErrorQ_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        /// <summary>
        /// qdata pairs with channel index by index over length points.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainErrorQ_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] channel,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] qdata,
            Int32 length);

        /// <summary>
        /// ResultType form of the Q-branch error trace.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CodeDomainErrorQ_GetTraceValue(
            IntPtr handle,
            [In] ResultType resultType,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] channel,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Double[] qdata,
            Int32 length);

        /// <summary>
        /// Sizes the idata and qdata arrays for CompositeMeasuredIQ_GetTrace.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CompositeMeasuredIQ_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CompositeMeasuredIQ_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] idata,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] qdata,
            Int32 length);

        /// <summary>
        /// The length for the reference trace is queried on its own rather than copied from the
        /// measured one.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CompositeReferenceIQ_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        /// <summary>
        /// Same idata and qdata layout as the measured trace.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_ModAcc_CompositeReferenceIQ_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] idata,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] qdata,
            Int32 length);

        /// <summary>
        /// Sizes the two arrays for QPSK_MeasuredIQ_GetTrace.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_MeasuredIQ_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_MeasuredIQ_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] idata,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] qdata,
            Int32 length);

        /// <summary>
        /// Separate length query for the QPSK reference trace.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_ReferenceIQ_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        /// <summary>
        /// Same layout as QPSK_MeasuredIQ_GetTrace.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_QPSK_ReferenceIQ_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] idata,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] qdata,
            Int32 length);

        /* ****************************************************************** */
        /* * SpectralMask                                             * */
        /* ****************************************************************** */
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMaskVsFreq_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        /// <summary>
        /// Arrays sized from the SpectralMaskVsFreq_GetTraceLength call just above; freq and power
        /// share index positions.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMaskVsFreq_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] freq,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] power,
            Int32 length);

        /// <summary>
        /// Sizes the fail-point arrays. It is a different entry point from
        /// SpectralMask_NumFailPoints_Get, although both report an Int32.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_FailPoints_GetTraceLength(
            IntPtr handle,
            [Out] out Int32 length);

        /// <summary>
        /// Two Double arrays of length elements with SizeParamIndex 3; for a length of 0, empty
        /// arrays and 0 keep the declared shape.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_SpectralMask_FailPoints_GetTrace(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] freq,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Double[] power,
            Int32 length);

        // **********************************************************************
        // CCDF Trace Results Access                                            *
        // **********************************************************************

        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Ccdf_GetTraceLength(IntPtr handle, 
                                                                                [Out] out Int32 length);

        /// <summary>
        /// Here the count parameter is named points, still at index 3. The power and probability
        /// arrays are sized from Ccdf_GetTraceLength.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_Ccdf_GetTrace(IntPtr handle, 
                                                                          [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)]Double[] power,
                                                                          [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)]Double[] probability,
                                                                          Int32 points);

        /// <summary>
        /// Unlike the Double traces, the captured data uses Single arrays, sized from
        /// CaptureData_IQData_GetLength, which is declared next. For 4096 samples, each
        /// Single[4096] takes 16384 bytes.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CaptureData_IQData_Get(
            IntPtr handle,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Single[] IData,
            [In,Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] Single[] QData,
            Int32 length);

        /// <summary>
        /// Reports the element count for both arrays of CaptureData_IQData_Get.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CaptureData_IQData_GetLength(IntPtr handle,
                                                                        [Out] out Int32 length);

        /// <summary>
        /// A Double out value from the captured data, separate from the CentreFrequency_Get
        /// setting.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CaptureData_CentreFrequency_Get(IntPtr handle,
                                                                                          [Out] out Double freq);

        /// <summary>
        /// Sampling frequency of the capture as a Double. Together with the IQ length it gives the
        /// capture duration: 4096 samples at 1e6 span 4.096e-3.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CaptureData_SamplingFrequency_Get(IntPtr handle,
                                                                                            [Out] out Double freq);

        /// <summary>
        /// The correction factor is a Single, unlike the Double frequency values next to it.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CaptureData_CorrectionFactor_Get(IntPtr handle,
                                                                                            [Out] out Single freq);

        /// <summary>
        /// Takes only the handle; the CaptureData getters above all read from that same handle.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CaptureData_Clear(IntPtr handle);
        
        /// <summary>
        /// filename is marshalled as an ANSI LPStr, so characters outside the active code page are
        /// not preserved, and such a path may not name the intended file.
        /// </summary>
        [ DllImport("afMeasureCdma2000RDll.dll", CallingConvention=CallingConvention.Winapi) ]
        public static extern Int32 afMeasureCdma2000RDll_CaptureData_Save(IntPtr handle, [MarshalAs(UnmanagedType.LPStr)] String filename);
    }
}
