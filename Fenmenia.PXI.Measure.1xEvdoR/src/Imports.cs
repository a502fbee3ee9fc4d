/*
 * Binds the exports of the native measurement DLL named in each DllImport as static extern
 * methods, so managed code can drive one native measurement object through platform invoke.
 * CreateObject writes an IntPtr handle that becomes the first argument of every other entry except
 * GetVersion, and DestroyObject releases it. Each entry returns the native int status as is,
 * because PreserveSig keeps its default, so callers must check it themselves. Variable-size data
 * takes two steps: a count or length getter sizes caller-allocated arrays, which the matching
 * getter or setter then fills or reads, with SizeParamIndex naming the count argument.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// Having no access modifier, this class is internal to its assembly. No EntryPoint is given,
	/// so each method name must match an export name exactly; renaming a method breaks its binding,
	/// and the break only shows as EntryPointNotFoundException on that method's first call. The DLL
	/// is loaded on the first call to any of these methods, not when the class is first used, so a
	/// missing DLL also shows up at that first call, as DllNotFoundException. Every declaration
	/// uses the default Winapi calling convention, which the native exports must match.
	/// </summary>
	class Imports
	{
		/****** Main Interface Functions *******/
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
	    public static extern int afMeasure1xEvdoRDll_CreateObject( out IntPtr ptrID);
		/// <summary>
		/// Takes the handle that CreateObject wrote to its out parameter, the pointer-sized value
		/// every other entry here receives as its first argument. Once this returns, that handle
		/// must not be passed to any entry again. CreateObject and this call are the only entries
		/// whose parameter is named ptrID rather than handle, but it is the same value.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
	   public static extern int afMeasure1xEvdoRDll_DestroyObject( IntPtr ptrID);
		/// <summary>
		/// Besides CreateObject, the only entry with no handle input, so it can be called before
		/// any object exists. SizeConst = 4 declares a four-element array. Int32[] is blittable, so
		/// the marshaller pins it and the native side writes straight into the caller's array. The
		/// caller must therefore pass an array of at least four elements, because nothing on the
		/// managed side checks the length.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
	   public static extern int afMeasure1xEvdoRDll_GetVersion([MarshalAs(UnmanagedType.LPArray, SizeConst=4), Out()]Int32[] version);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
	   public static extern int afMeasure1xEvdoRDll_Reset( IntPtr handle);

		/// <summary>
		/// CharSet.Ansi makes both resource strings go out as null-terminated ANSI char pointers,
		/// so characters outside the system code page are replaced during conversion.
		/// freqStandardIsInternal is a plain int rather than bool, so the marshaller does not apply
		/// its default four-byte BOOL conversion to it, and the native side gets exactly the
		/// integer the caller passes.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AssignDigitizerByResource( IntPtr handle, string pLOResourceString ,
            string pRFResourceString, int freqStandardIsInternal);
		
		/// <summary>
		/// The by-instance alternative to the resource form. The digitizer handle passes through as
		/// a pointer-sized value, and the marshaller neither copies nor frees whatever it points
		/// to.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AssignDigitizerByInstance( IntPtr handle ,IntPtr digitizerHandle);
		/// <summary>
		/// The counterpart of AssignDigitizerByInstance: it writes a digitizer handle back through
		/// an out IntPtr, so the caller gets a raw pointer value with no managed wrapper around it.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_UnassignDigitizerByInstance( IntPtr handle, out IntPtr pDigitizerHandle);

		/// <summary>
		/// First half of a two-call text lookup. The length reported for errorCode sizes the
		/// StringBuilder passed to GetErrorMsg, which must be called with the same errorCode for
		/// the two to match.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_GetErrorMsgLength( IntPtr handle, int errorCode, out int pLength);
		
		/// <summary>
		/// With CharSet.Ansi the StringBuilder becomes a native char buffer sized from its
		/// Capacity, and the text is copied back up to the first null. Capacity must therefore be
		/// at least bufferLength. For example, a reported length of 40 calls for new
		/// StringBuilder(40) and bufferLength 40. A smaller capacity lets the native side write
		/// past the buffer the marshaller allocated.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_GetErrorMsg( IntPtr handle, int errorCode, StringBuilder pBuffer, int bufferLength);
		
		/// <summary>
		/// paramId is an enum passed by value as its underlying integer, so its member values must
		/// equal the identifiers the native side expects. The validity result comes back as an int,
		/// not a bool.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_GetParamValidity( IntPtr handle, _1xEvdoRParamId paramId, out int pValid);
		
		/// <summary>
		/// Its count sizes the int array passed to GetParamConflicts for the same paramId. Call it
		/// first, because GetParamConflicts does not grow the array.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_GetParamNumConflicts( IntPtr handle, _1xEvdoRParamId paramId, out int pNumConflicts);
		
		/// <summary>
		/// SizeParamIndex = 3 counts parameters from zero (handle 0, paramId 1, pConflictIds 2,
		/// length 3), so length states how many elements the array holds. With a count of 3 from
		/// GetParamNumConflicts, pass new int[3] and length 3. pNumConflicts reports a count back
		/// as well. length must not exceed the array size, because the blittable int[] is pinned
		/// and written in place.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_GetParamConflicts( IntPtr handle, _1xEvdoRParamId paramId, [Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)]int[] pConflictIds, int length, out int pNumConflicts);
		
		/// <summary>
		/// When handler is a delegate, the marshaller hands the native side a function pointer but
		/// keeps no reference to the delegate. The caller must hold the delegate in a field until
		/// RemoveParamConflictCallback returns, or the garbage collector may reclaim it while
		/// native code can still call through that pointer. userData passes through as an opaque
		/// pointer value.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_InstallParamConflictCallback( IntPtr handle, _1xEvdoRParamId paramId,  afMeasure_Conflict_Handler_t handler, IntPtr userData);
		
		/// <summary>
		/// Takes the same paramId, handler and userData shape as the install call. Pass the very
		/// delegate instance that was installed, not a new delegate wrapping the same method: each
		/// delegate instance is marshalled to its own function pointer, so a new one will not equal
		/// the pointer given at install.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RemoveParamConflictCallback( IntPtr handle, _1xEvdoRParamId paramId,  afMeasure_Conflict_Handler_t handler, IntPtr userData);
		
		/// <summary>
		/// The four calls from here through RemoveMeasConflictCallback mirror the parameter-id
		/// calls above, keyed by _1xEvdoRMeasID instead. They cover a validity flag, a conflict
		/// count, a conflict id array sized by that count, and callback install and remove, with
		/// the same delegate lifetime and same-instance rules.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_GetMeasValidity( IntPtr handle, _1xEvdoRMeasID measId, out int pValid);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_GetMeasNumConflicts( IntPtr handle, _1xEvdoRMeasID measId, out int pNumConflicts);
		
		/// <summary>
		/// The layout matches GetParamConflicts: SizeParamIndex = 3 names length. Size the array
		/// from GetMeasNumConflicts for the same measId before calling.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_GetMeasConflicts( IntPtr handle, _1xEvdoRMeasID measId, [Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)]int[] pConflictIds, int length, out int pNumConflicts);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_InstallMeasConflictCallback( IntPtr handle, _1xEvdoRMeasID measId,  afMeasure_Conflict_Handler_t handler, IntPtr userData);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RemoveMeasConflictCallback( IntPtr handle, _1xEvdoRMeasID measId,  afMeasure_Conflict_Handler_t handler, IntPtr userData);
		
		/// <summary>
		/// Works in the other direction from the conflict getters. It takes a conflict id that they
		/// returned and counts the parameter ids tied to it. That count sizes the array for
		/// GetParamsAssociatedWithConflict.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_GetNumParamsAssociatedWithConflict( IntPtr handle, int conflictId, out int pNumParams);
		
		/// <summary>
		/// Fills an array of _1xEvdoRParamId rather than int. An enum with an integral underlying
		/// type is blittable, so the array is pinned and written in place like an int array, and
		/// each element's size is the enum's underlying size. SizeParamIndex = 3 again names length
		/// (handle 0, conflictId 1, paramsIds 2, length 3).
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_GetParamsAssociatedWithConflict( IntPtr handle, int conflictId, [Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)]_1xEvdoRParamId[] paramsIds, int length , out int pNumParams);

		/// <summary>
		/// Start and Abort take only the handle. Progress can be polled afterwards through
		/// Measurement_CaptureState_Get, Measurement_RunState_Get and the results-available
		/// getters, or reported through the installed callbacks.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Measurement_Start( IntPtr handle);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Measurement_Abort( IntPtr handle);

		/// <summary>
		/// A per-measurement setting keyed by measId. Enabled_Get reads it back through an out int,
		/// and both sides use plain int rather than bool, so no BOOL conversion happens.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Measurement_Enabled_Set( IntPtr handle, _1xEvdoRMeasID measId, int state);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Measurement_Enabled_Get( IntPtr handle, _1xEvdoRMeasID measId, out int pState);
		
		/// <summary>
		/// global:: starts name lookup at the root namespace, so a nested namespace or type that
		/// shares the leading name segment cannot shadow the shared Common enums. ResultType
		/// crosses as its underlying integer value.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ResultTypes_Set( IntPtr handle, _1xEvdoRMeasID measId, global::Fenmenia.PXI.Measure.Common.ResultType resultTypes);
			
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ResultTypes_Get( IntPtr handle, _1xEvdoRMeasID measId, out global::Fenmenia.PXI.Measure.Common.ResultType resultTypes);

		/// <summary>
		/// Unlike ResultTypes_Set, this setting is addressed by a pair of keys, measId and a
		/// ResultType. MaxIterationCount_Get and the StatisticsOptions, Reset_IterationCount and
		/// IterationCount_Get calls below use the same pair, so a getter must be given the same
		/// pair its setter used.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_MaxIterationCount_Set( IntPtr handle, _1xEvdoRMeasID measId, global::Fenmenia.PXI.Measure.Common.ResultType resultTypes, Int32 value);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_MaxIterationCount_Get( IntPtr handle, _1xEvdoRMeasID measId, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out Int32 value);

		/// <summary>
		/// StatisticsOptions is a second Common enum passed by value. Its Get form writes it back
		/// through an out parameter keyed by the same measId and ResultType.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_StatisticsOptions_Set( IntPtr handle, _1xEvdoRMeasID measId, global::Fenmenia.PXI.Measure.Common.ResultType resultTypes, global::Fenmenia.PXI.Measure.Common.StatisticsOptions options);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_StatisticsOptions_Get( IntPtr handle, _1xEvdoRMeasID measId, global::Fenmenia.PXI.Measure.Common.ResultType resultTypes, out global::Fenmenia.PXI.Measure.Common.StatisticsOptions options);

		/// <summary>
		/// Reads a ResultType per measId through an out enum. The native integer is stored without
		/// any range check, so a value matching no declared member still reaches the caller
		/// unchanged.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ValidResultTypes_Get( IntPtr handle, _1xEvdoRMeasID measId, out global::Fenmenia.PXI.Measure.Common.ResultType resultTypes);

		/// <summary>
		/// Takes the same measId and ResultType keys as IterationCount_Get, which reads the count
		/// back as an out Int32.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Reset_IterationCount( IntPtr handle, _1xEvdoRMeasID measId, global::Fenmenia.PXI.Measure.Common.ResultType resultTypes);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_IterationCount_Get( IntPtr handle, _1xEvdoRMeasID measId, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out Int32 value);

		/// <summary>
		/// An out enum. As with every out enum here, the marshaller stores the native integer
		/// without validating it, so a switch over the returned CaptureState needs a default branch
		/// for values it does not list.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Measurement_CaptureState_Get( IntPtr handle, out global::Fenmenia.PXI.Measure.Common.CaptureState pState);

		/// <summary>
		/// Reports running through an out Int32 instead of a bool, so the caller compares the
		/// integer itself.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Measurement_RunState_Get( IntPtr handle, out Int32 pRunning);
		
		/// <summary>
		/// No remove entry for this callback exists in the class, so once installed the handler may
		/// be called for as long as the native object lives. If it is a delegate, keep a reference
		/// to it until DestroyObject has returned, or the collector may free it under the native
		/// function pointer.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_InstallMeasAbortedCallback( IntPtr handle, afMeasure_Aborted_Handler_t handler, IntPtr userData);

		/// <summary>
		/// RunMode comes from the shared Common enums and crosses as its underlying integer, like
		/// CaptureState above.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Measurement_RunMode_Set( IntPtr handle, global::Fenmenia.PXI.Measure.Common.RunMode runMode);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Measurement_RunMode_Get( IntPtr handle, out global::Fenmenia.PXI.Measure.Common.RunMode pRunMode);

		/// <summary>
		/// Writes a results-set handle through an out IntPtr. It is a raw pointer value, distinct
		/// from the object handle, and no entry in this class takes it as input.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ResultsSet_Get( IntPtr handle, out IntPtr pResultsSetHandle);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Measurement_ResultsAvailable_Get( IntPtr handle, out Int32 pAvailable);

		/// <summary>
		/// A separate flag from Measurement_ResultsAvailable_Get. Both report through an out Int32
		/// rather than a bool.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Measurement_NewResultsAvailable_Get( IntPtr handle, out Int32 pAvailable);
		
		/// <summary>
		/// The same delegate lifetime rule as the aborted callback applies, and there is likewise
		/// no matching remove entry, so the delegate must stay referenced until the object is
		/// destroyed.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Measurement_InstallResultsAvailableCallback( IntPtr handle, afMeasure_ResultsAvailable_Handler_t handler, IntPtr userData);
		
		/// <summary>
		/// The same shape as ResultsSet_Get, but the out IntPtr is a separate handle named as a
		/// duplicate. The caller gets both as plain pointer values with nothing managed holding
		/// them.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ResultsSetDuplicate_Get( IntPtr handle, out IntPtr pResultsSetDuplicateHandle);
		
		/// <summary>
		/// offsetAsLoss crosses as a 4-byte float. InputOffset_Get reads back the value set here.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_InputOffset_Set( IntPtr handle, float offsetAsLoss);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_InputOffset_Get( IntPtr handle, out float pOffsetAsLoss);
		
		/// <summary>
		/// Read-only: no Set form exists. It is kept apart from InputOffset_Get, which returns the
		/// value written by InputOffset_Set.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_TotalInputOffset_Get( IntPtr handle, out float pOffsetAsLoss);
		
		/// <summary>
		/// A third handler install with no remove entry. As with the other callbacks, if the
		/// handler is a delegate it must stay referenced for the object's whole life, because
		/// native code may call it at any later point.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_InstallGetInputLossHandler( IntPtr handle, afMeasure_GetLoss_Handler_t handler, IntPtr userData);

		/// <summary>
		/// Levels cross as 4-byte float, while frequencies, capture times and delays below use
		/// 8-byte double. Handing a double level to these entries needs an explicit cast, which can
		/// lose precision.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RefLevel_Set( IntPtr handle, float level);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RefLevel_Get( IntPtr handle, out float pLevel);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_HeadroomLevel_Set( IntPtr handle, float level);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_HeadroomLevel_Get( IntPtr handle, out float pLevel);

		/// <summary>
		/// AttenuatorMode and InputOptimizationMode come from the shared Common enums and cross by
		/// value. Their Get forms write the value back without range checks.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AttenuatorMode_Set( IntPtr handle, global::Fenmenia.PXI.Measure.Common.AttenuatorMode attenuatorMode);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AttenuatorMode_Get( IntPtr handle, out global::Fenmenia.PXI.Measure.Common.AttenuatorMode pAttenuatorMode);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_InputOptimization_Set( IntPtr handle, global::Fenmenia.PXI.Measure.Common.InputOptimizationMode optimizationMode);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_InputOptimization_Get( IntPtr handle, out global::Fenmenia.PXI.Measure.Common.InputOptimizationMode pOptimizationMode);

		/// <summary>
		/// The preamp setting travels as an int in both directions, so the caller decides how to
		/// interpret its value.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RFPreAmp_Enabled_Set( IntPtr handle, int state);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RFPreAmp_Enabled_Get( IntPtr handle, out int pState);
	
		/// <summary>
		/// Has no Set form. It is read separately from RFPreAmp_Enabled_Get, which returns the
		/// value set through RFPreAmp_Enabled_Set.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RFCurrentPreAmp_Enabled_Get( IntPtr handle, out int pState);

		/// <summary>
		/// Attenuation is an Int32, not a float. RFCurrentAttenuation_Get and RFAttenuationStep_Get
		/// further down report related integers with no Set form.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RFAttenuation_Set( IntPtr handle, Int32 attenuation);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RFAttenuation_Get( IntPtr handle, out Int32 pAttenuation);

		/// <summary>
		/// Double carries the full 8-byte precision of the caller's frequency value to the native
		/// side.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CentreFrequency_Set( IntPtr handle, Double frequency);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CentreFrequency_Get( IntPtr handle, out Double pFrequency);

		/// <summary>
		/// MinCaptureTime and Trigger_Delay both cross as double, in whatever units the native side
		/// uses.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_MinCaptureTime_Set( IntPtr handle, double captureTime);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_MinCaptureTime_Get( IntPtr handle, out double pCaptureTime);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Trigger_Delay_Set( IntPtr handle, double delay);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Trigger_Delay_Get( IntPtr handle, out double pDelay);

		/// <summary>
		/// The external trigger source and the polarity use the shared Common enums, while
		/// Trigger_Source below uses the local _1xEvdoRTriggerSource. They are distinct types, and
		/// one cannot be passed where the other is expected without a cast.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Trigger_ExternalSource_Set( IntPtr handle, global::Fenmenia.PXI.Measure.Common.TriggerExternalSource source);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Trigger_ExternalSource_Get( IntPtr handle, out global::Fenmenia.PXI.Measure.Common.TriggerExternalSource pSource);
	
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Trigger_Level_Set( IntPtr handle, float level);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Trigger_Level_Get( IntPtr handle, out float pLevel);

		/// <summary>
		/// The local trigger-source enum crosses as its underlying integer, so its member values
		/// must equal those the native side expects.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Trigger_Source_Set( IntPtr handle, _1xEvdoRTriggerSource triggerSource);
	
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Trigger_Source_Get( IntPtr handle, out _1xEvdoRTriggerSource pTriggerSource);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Trigger_Polarity_Set( IntPtr handle, global::Fenmenia.PXI.Measure.Common.TriggerPolarity triggerPolarity);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Trigger_Polarity_Get( IntPtr handle, out global::Fenmenia.PXI.Measure.Common.TriggerPolarity pTriggerPolarity);

		/// <summary>
		/// Read-only companion of RFAttenuation_Get, reported through an out Int32.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RFCurrentAttenuation_Get( IntPtr handle, out Int32 pAttenuation);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RFAttenuationStep_Get( IntPtr handle, out Int32 pAttenuationStep);
		
		/// <summary>
		/// These three status flags come back as Int32 rather than bool, so each caller compares
		/// the integer itself.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RFReferenceLocked_Get( IntPtr handle, out Int32 pLocked);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_DigitizerReferenceLocked_Get( IntPtr handle, out Int32 pLocked);
	
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ADCOverloaded_Get( IntPtr handle, out Int32 pIsOverloaded);

		/// <summary>
		/// The pointer value goes through unchanged. The marshaller neither copies nor frees the
		/// memory behind it, so whatever pData addresses stays entirely under the caller's control.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_FenmeniaPrivateData_Set( IntPtr handle, IntPtr pData);

		/// <summary>
		/// Returns a raw pointer through an out IntPtr with no type information attached.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_TestInterface_Get( IntPtr handle, out IntPtr pData);
	
		/// <summary>
		/// The slot number is an int here. AnalysedSlotNumber_Get, further down among the results,
		/// reads a separate Int32 value.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SlotNumber_Set( IntPtr handle, int slotNumber);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SlotNumber_Get( IntPtr handle, out int slotNumber);
		
		/// <summary>
		/// AnalysisMode, ModulationType, PhysicalLayerSubType and RriDecodeMode all use local enums
		/// passed by value. Each Get form writes its enum back without a range check.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AnalysisMode_Set( IntPtr handle, _1xEvdoRAnalysisMode analysisMode);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AnalysisMode_Get( IntPtr handle, out _1xEvdoRAnalysisMode analysisMode);
	
		/// <summary>
		/// Band class and channel number are plain Int32 values with matching Get forms.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_BandClass_Set( IntPtr handle, Int32 bandClass);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_BandClass_Get( IntPtr handle, out Int32 bandClass);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ChannelNum_Set( IntPtr handle, Int32 channelNum);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ChannelNum_Get( IntPtr handle, out Int32 channelNum);

		/// <summary>
		/// Gives the count that sizes all three arrays passed to ChannelSets_Get.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_NumChannelSets_Get( IntPtr handle, out Int32 numChannelSets);

		/// <summary>
		/// SizeParamIndex = 4 (handle 0, start 1, stop 2, step 3, numChannelSets 4) gives one count
		/// for all three arrays, so start, stop and step must each hold at least numChannelSets
		/// elements. With 2 sets, pass three new int[2] arrays and 2. In and Out make no copying
		/// difference on a blittable Int32[], because the array is pinned.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ChannelSets_Get( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out()]Int32[] start, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out()]Int32[] stop, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out()]Int32[] step, Int32 numChannelSets);
	
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModulationType_Set( IntPtr handle, _1xEvdoRModulationType modType);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModulationType_Get( IntPtr handle, out _1xEvdoRModulationType modType);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_PhysicalLayerSubType_Set( IntPtr handle, _1xEvdoRPhysicalLayerSubType subType);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_PhysicalLayerSubType_Get( IntPtr handle, out _1xEvdoRPhysicalLayerSubType subType);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RriDecodeMode_Set( IntPtr handle, _1xEvdoRRriDecodeMode decodeMode);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RriDecodeMode_Get( IntPtr handle, out _1xEvdoRRriDecodeMode decodeMode);

		/// <summary>
		/// FreqUnits is a shared Common enum and is the only axis-units setting declared here.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Spectrum_FreqAxis_Units_Set( IntPtr handle, global::Fenmenia.PXI.Measure.Common.FreqUnits units);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Spectrum_FreqAxis_Units_Get( IntPtr handle, out global::Fenmenia.PXI.Measure.Common.FreqUnits units);
	
		/// <summary>
		/// The single-carrier and multi-carrier mask types are separate enums with separate
		/// entries, so setting one does not go through the other's parameter type.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_Type_Set( IntPtr handle, _1xEvdoRSpectralMaskType maskType);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_Type_Get( IntPtr handle, out _1xEvdoRSpectralMaskType maskType);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_MultiCarrier_SpectralMask_Type_Set( IntPtr handle, _1xEvdoRMultiCarrierMaskType maskType);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_MultiCarrier_SpectralMask_Type_Get( IntPtr handle, out _1xEvdoRMultiCarrierMaskType maskType);

		/// <summary>
		/// Two parallel arrays, Double frequencies and float levels, share numMaskPoints through
		/// SizeParamIndex = 3 (handle 0, maskFreqs 1, maskLevels 2, numMaskPoints 3). Both must
		/// hold at least numMaskPoints elements. Because the arrays are pinned, any native writes
		/// to them would also reach the caller.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_UserDefined_Set( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out()]Double[] maskFreqs, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out()]float[] maskLevels, Int32 numMaskPoints);
	
		/// <summary>
		/// Size both arrays from SpectralMask_NumUserDefinedPoints_Get. For example, a count of 5
		/// calls for new double[5], new float[5] and 5 as numMaskPoints.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_UserDefined_Get( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out()]Double[] maskFreqs, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out()]float[] maskLevels, Int32 numMaskPoints);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_NumUserDefinedPoints_Get( IntPtr handle, out Int32 numPoints);
	
		/// <summary>
		/// The same layout as the user-defined getter, sized from
		/// SpectralMask_NumPreDefinedPoints_Get instead. No Set form exists for it.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_PreDefined_Get( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out()]Double[] maskFreqs, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out()]float[] maskLevels, Int32 numMaskPoints);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_NumPreDefinedPoints_Get( IntPtr handle, out Int32 numPoints);

		/// <summary>
		/// With only one array, the count is parameter 2 (handle 0, acprFreqs 1, numAcprFreqs 2),
		/// so SizeParamIndex = 2 here rather than 3.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AcprSpec_UserDefined_Set( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2), In(), Out()]Double[] acprFreqs, Int32 numAcprFreqs);

		/// <summary>
		/// Size the array from AcprSpec_NumUserDefinedPoints_Get. For example, 4 points calls for
		/// new double[4] and 4.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AcprSpec_UserDefined_Get( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2), In(), Out()]Double[] acprFreqs, Int32 numAcprFreqs);
	
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AcprSpec_NumUserDefinedPoints_Get( IntPtr handle, out Int32 numAcprFreqs);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AcprSpecMode_Set( IntPtr handle, _1xEvdoRAcprSpecMode acprSpecMode);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AcprSpecMode_Get( IntPtr handle, out _1xEvdoRAcprSpecMode acprSpecMode);

		/// <summary>
		/// The threshold crosses as a 4-byte float, like the other level values.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ChannelDetectThreshold_Set( IntPtr handle, float threshold);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ChannelDetectThreshold_Get( IntPtr handle, out float threshold);

		/// <summary>
		/// CodeMaskI and CodeMaskQ are set and read independently, each as a Double, with no shared
		/// call for both.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CodeMaskI_Set( IntPtr handle, Double codeMask);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CodeMaskI_Get( IntPtr handle, out Double codeMask);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CodeMaskQ_Set( IntPtr handle, Double codeMask);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CodeMaskQ_Get( IntPtr handle, out Double codeMask);

		/// <summary>
		/// The symbol count is an Int32 and is separate from any array length used below.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_NumSymbols_Set( IntPtr handle, Int32 QPSKNumSymbols);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_NumSymbols_Get( IntPtr handle, out Int32 QPSKNumSymbols);
		
		/// <summary>
		/// SizeParamIndex = 2 names count (handle 0, offsets 1, count 2), so offsets must hold at
		/// least count elements.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CarrierOffsets_Set( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2), In(), Out()]Double[] offsets, Int32 count);

		/// <summary>
		/// Size the array from NumCarrierOffsets_Get. For example, 3 offsets calls for new
		/// double[3] and 3.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CarrierOffsets_Get( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2), In(), Out()]Double[] offsets, Int32 count);
			
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_NumCarrierOffsets_Get( IntPtr handle, out Int32 offSetsCount);

		/// <summary>
		/// carrierIndex selects the carrier, and enable is an Int32 rather than a bool, in both the
		/// Set and Get forms.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Carrier_Measure_Set( IntPtr handle, Int32 carrierIndex, Int32 enable);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Carrier_Measure_Get( IntPtr handle, Int32 carrierIndex, out Int32 enable);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_IQDataMode_Set( IntPtr handle, _1xEvdoRIQDataMode mode);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_IQDataMode_Get( IntPtr handle, out _1xEvdoRIQDataMode mode);
		
		/// <summary>
		/// Returns a per-carrier results-set handle as a raw IntPtr, chosen by carrierIndex.
		/// NumCarriers_Get, just below, reports how many carriers there are.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Carrier_ResultsSet_Get( IntPtr handle, Int32 carrierIndex, out IntPtr resultsSetHandle);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_NumCarriers_Get( IntPtr handle, out Int32 count);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CarrierIndex_Get		( IntPtr handle, out Int32 index);
		/// <summary>
		/// From here most scalar results come in pairs. The plain _Get form takes no selector. The
		/// _GetValue form adds a ResultType as its second argument to choose which result to read.
		/// Both write a float through an out parameter.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AveragePower_Get		( IntPtr handle, out float power);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AveragePower_GetValue		( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float power);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ChannelPower_Get	( IntPtr handle, out float power);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ChannelPower_GetValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float power);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_AnalysedSlotNumber_Get		( IntPtr handle, out Int32 slotNumber);
		/// <summary>
		/// The ModAcc results keep the Get and GetValue pairing. For example, ModAcc_Rho_Get takes
		/// only the handle, while ModAcc_Rho_GetValue also needs a ResultType.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_Rho_Get		( IntPtr handle, out float rho);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_Rho_GetValue		( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float rho);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_EvmRms_Get		( IntPtr handle, out float evmRms);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_EvmRms_GetValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float evmRms);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_EvmPeak_Get	( IntPtr handle, out float evmPeak);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_EvmPeak_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float evmPeak);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_FreqError_Get		( IntPtr handle, out float freqError);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_FreqError_GetValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float freqError);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorIPeak_Get( IntPtr handle, out float peakCDE);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorIPeak_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float peakCDE);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorQPeak_Get( IntPtr handle, out float peakCDE);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorQPeak_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float peakCDE);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_PhaseErrorRms_Get( IntPtr handle, out float phaseErrorRms);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_PhaseErrorRms_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float phaseErrorRms);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_PhaseErrorPeak_Get( IntPtr handle, out float phaseErrorPeak);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_PhaseErrorPeak_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float phaseErrorPeak);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_MagnitudeErrorRms_Get( IntPtr handle, out float magnitudeErrorRms);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_MagnitudeErrorRms_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float magnitudeErrorRms);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CarrierLeak_Get( IntPtr handle, out float carrierLeak);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CarrierLeak_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float carrierLeak);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_MagnitudeErrorPeak_Get( IntPtr handle, out float magnitudeErrorPeak);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_MagnitudeErrorPeak_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float magnitudeErrorPeak);

		/// <summary>
		/// Ack, Aux, Data, Drc, Dsc and Rri each have a power and a pilot-ratio result, each as a
		/// Get/GetValue pair, which gives four entries per channel. Pilot has only the power pair.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_AckPower_Get( IntPtr handle, out float ackPower);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_AckPower_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float ackPower);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_AckPilotRatio_Get( IntPtr handle, out float ackPilotRatio);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_AckPilotRatio_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float ackPilotRatio);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_AuxPower_Get( IntPtr handle, out float auxPower);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_AuxPower_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float auxPower);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_AuxPilotRatio_Get( IntPtr handle, out float auxPilotRatio);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_AuxPilotRatio_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float auxPilotRatio);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_DataPower_Get( IntPtr handle, out float dataPower);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_DataPower_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float dataPower);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_DataPilotRatio_Get( IntPtr handle, out float dataPilotRatio);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_DataPilotRatio_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float dataPilotRatio);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_DrcPower_Get( IntPtr handle, out float drcPower);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_DrcPower_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float drcPower);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_DrcPilotRatio_Get( IntPtr handle, out float drcPilotRatio);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_DrcPilotRatio_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float drcPilotRatio);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_DscPower_Get( IntPtr handle, out float dscPower);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_DscPower_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float dscPower);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_DscPilotRatio_Get( IntPtr handle, out float dscPilotRatio);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_DscPilotRatio_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float dscPilotRatio);

		/// <summary>
		/// Pilot is the only channel in this group with no PilotRatio entries, just the power Get
		/// and GetValue.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_PilotPower_Get( IntPtr handle, out float pilotPower);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_PilotPower_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float pilotPower);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_RriPower_Get( IntPtr handle, out float rriPower);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_RriPower_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float rriPower);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_RriPilotRatio_Get( IntPtr handle, out float rriPilotRatio);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_RriPilotRatio_GetValue( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float rriPilotRatio);
			
		/// <summary>
		/// PayloadIndex and SubPacketIndex are Int32 results with no GetValue form, so no
		/// ResultType can be given for them.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_PayloadIndex_Get( IntPtr handle, out Int32 index);
			
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_SubPacketIndex_Get( IntPtr handle, out Int32 value);

		/// <summary>
		/// Unlike the neighbouring float results, both forms write a double, so the caller's out
		/// variable must be declared double.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_TransmitTimeError_Get	( IntPtr handle, out double timeError);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_TransmitTimeError_GetValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out double timeError);

		/// <summary>
		/// The QPSK scalar results use the same Get/GetValue pairing as the ModAcc results, all as
		/// floats.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_EvmRms_Get		( IntPtr handle, out float evmRms);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_EvmRms_GetValue		( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float evmRms);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_EvmPeak_Get	( IntPtr handle, out float evmPeak);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_EvmPeak_GetValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float evmPeak);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_FreqError_Get		( IntPtr handle, out float freqError);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_FreqError_GetValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float freqError);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_OriginOffset_Get		( IntPtr handle, out float originOffset);
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_OriginOffset_GetValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, out float originOffset);
		
		/// <summary>
		/// Pass/fail comes back as an Int32. The fail frequency that follows is a double and the
		/// fail level and level error are floats, so each needs an out variable of its own type.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_PassFail_Get( IntPtr handle, out Int32 passFail);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_FailFreq_Get( IntPtr handle, out double freq);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_FailLevel_Get( IntPtr handle, out float level);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_FailLevelError_Get( IntPtr handle, out float levelError);
		
		/// <summary>
		/// A count reported as Int32. SpectralMask_FailPoints_GetTraceLength, further down, is a
		/// separate entry for sizing the fail-point trace arrays.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_NumFailPoints_Get( IntPtr handle, out Int32 failPoints);

		/// <summary>
		/// Its length sizes both arrays for Acpr_GetTrace.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Acpr_GetTraceLength		( IntPtr handle, out Int32 length);
		
		/// <summary>
		/// SizeParamIndex = 3 names length (handle 0, freq 1, power 2, length 3). With 200 from
		/// Acpr_GetTraceLength, pass two new double[200] arrays and 200. length must not exceed
		/// either array, because they are pinned and written in place.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Acpr_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] freq, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] power, Int32 length);

		/// <summary>
		/// The ResultType argument moves each array one place right, so SizeParamIndex becomes 4.
		/// If a parameter is ever inserted or moved, the index must move with it, or the marshaller
		/// reads the wrong argument as the size.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Acpr_GetTraceValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] freq, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] power, Int32 length);
		
		/// <summary>
		/// SpectrumForMask, PowerVsFreq, RawSpectrum and CapturePowerVsTime each repeat the Acpr
		/// pattern of three entries: a length getter, a plain trace getter with SizeParamIndex 3,
		/// and a ResultType trace getter with SizeParamIndex 4.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectrumForMask_GetTraceLength		( IntPtr handle,out Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectrumForMask_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] freq, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] power,  Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectrumForMask_GetTraceValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] freq, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] power, Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_PowerVsFreq_GetTraceLength		( IntPtr handle,out Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_PowerVsFreq_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] freq, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] power,  Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_PowerVsFreq_GetTraceValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] freq, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] power, Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RawSpectrum_GetTraceLength		( IntPtr handle,out Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RawSpectrum_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] freq, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] power,  Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_RawSpectrum_GetTraceValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] freq, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] power, Int32 length);

		/// <summary>
		/// The first array here is a time axis rather than frequency, but it has the same Double
		/// type and sizing rule as the spectrum traces.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CapturePowerVsTime_GetTraceLength		( IntPtr handle,out Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CapturePowerVsTime_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] time, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] power,  Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CapturePowerVsTime_GetTraceValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] time, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] power, Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerI_GetTraceLength		( IntPtr handle,out Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerI_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] channel, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] idata, Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerI_GetTraceValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType,[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] channel, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] idata, Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerQ_GetTraceLength		( IntPtr handle,out Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerQ_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] channel, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] qdata, Int32 length);
		
		/// <summary>
		/// The Q form with a ResultType, again with SizeParamIndex 4 because the ResultType sits at
		/// index 1.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerQ_GetTraceValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType,[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] channel, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] qdata,  Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorI_GetTraceLength		( IntPtr handle,out Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorI_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] channel, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] idata, Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorI_GetTraceValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType,[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] channel, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] idata, Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorQ_GetTraceLength		( IntPtr handle,out Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorQ_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] channel, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] qdata, Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorQ_GetTraceValue	( IntPtr handle, global::Fenmenia.PXI.Measure.Common.ResultType resultType,[MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] channel, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4), In(), Out]Double[] qdata, Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CompositeMeasuredIQ_GetTraceLength		( IntPtr handle, out Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CompositeMeasuredIQ_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] idata, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] qdata, Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CompositeReferenceIQ_GetTraceLength		( IntPtr handle, out Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_ModAcc_CompositeReferenceIQ_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] idata, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] qdata, Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_MeasuredIQ_GetTraceLength		( IntPtr handle, out Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_MeasuredIQ_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] idata, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] qdata, Int32 length);
		
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_ReferenceIQ_GetTraceLength		( IntPtr handle, out Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_QPSK_ReferenceIQ_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] idata, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] qdata, Int32 length);

		/// <summary>
		/// SpectralMaskVsFreq and the fail-point trace have no ResultType form either. Each takes
		/// two Double arrays sized from its own length getter.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMaskVsFreq_GetTraceLength		( IntPtr handle,out Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMaskVsFreq_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] freq, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] power,  Int32 length);
			
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_FailPoints_GetTraceLength		( IntPtr handle,out Int32 length);

		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_SpectralMask_FailPoints_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] freq, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] power,  Int32 length);
		
		/// <summary>
		/// The length sizes the power and probability arrays for Ccdf_GetTrace.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Ccdf_GetTraceLength		( IntPtr handle, out Int32 length);
			
		/// <summary>
		/// The count parameter is named points here, but it is still argument 3, so SizeParamIndex
		/// = 3 covers both Double arrays.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_Ccdf_GetTrace		( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] power, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]Double[] probability, Int32 points);
			
		/// <summary>
		/// Unlike the Double traces, the capture IQ arrays are float, so double arrays will not
		/// match this signature. Size both from CaptureData_IQData_GetLength, declared just below.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CaptureData_IQData_Get( IntPtr handle, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]float[] IData, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3), In(), Out]float[] QData, Int32 length);
			
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CaptureData_IQData_GetLength( IntPtr handle, out Int32 length);
			
		/// <summary>
		/// The centre and sampling frequencies of the capture are doubles, read separately from the
		/// CentreFrequency_Get setting above.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CaptureData_CentreFrequency_Get( IntPtr handle, out Double freq);
			
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CaptureData_SamplingFrequency_Get( IntPtr handle, out Double freq);
			
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CaptureData_CorrectionFactor_Get( IntPtr handle, out float freq);
	
		/// <summary>
		/// Takes only the handle and returns just the status int.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CaptureData_Clear( IntPtr handle);
		
		/// <summary>
		/// CharSet.Ansi sends filename as a null-terminated ANSI string, so path characters outside
		/// the system code page are replaced during conversion, and the native side may then
		/// receive a different path than the caller gave.
		/// </summary>
		[DllImport("afMeasure1xEvdoRDll.dll", CharSet=CharSet.Ansi)]
		public static extern int afMeasure1xEvdoRDll_CaptureData_Save( IntPtr handle, string filename);
	}
}
/* end of file */
