/*
 * Declares the platform-invoke entry points into a native LTE TDD measurement library, one static
 * extern per native function. CreateObject yields an opaque IntPtr, and every other entry point
 * except GetVersion takes such a pointer as its first argument, DestroyObject included. Between
 * those calls, settings go through Set/Get pairs, and Measurement_Start and Measurement_Abort
 * drive a run. Results are read either as scalars or as traces, where a length getter sizes the
 * arrays passed to the matching fill call. Each function returns an int status that nothing here
 * checks, and GetErrorMsgLength with GetErrorMsg turns a code into text.
 */
namespace Fenmenia.PXI.Measure
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;

	using Fenmenia.PXI.Measure.Common;

	/// <summary>
	/// Holds the raw declarations; being internal, they are reachable only from inside this
	/// assembly. Each attribute names only the DLL, so the DllImport defaults apply: strings
	/// marshal as ANSI, the calling convention is the platform default, and SetLastError is false.
	/// Marshal.GetLastWin32Error therefore says nothing about these calls, and the returned int is
	/// the only status a caller gets.
	/// </summary>
	internal class Imports
	{
		/// <summary>
		/// Fills ptrID through an out parameter, so the caller supplies no value. The IntPtr it
		/// produces is opaque to managed code and is the kind of pointer every other entry point
		/// except GetVersion takes as its handle. Check the returned int before using ptrID,
		/// because a failed call gives no assurance about what was written there.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CreateObject(out IntPtr ptrID);
		/// <summary>
		/// Takes the IntPtr that CreateObject produced. Nothing on the managed side tracks or
		/// clears that pointer, so callers holding copies of it must decide for themselves when to
		/// stop passing it to the other entry points.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_DestroyObject(IntPtr ptrID);
		/// <summary>
		/// Takes no handle, so it does not depend on an object from CreateObject. The int array
		/// reaches native code as a pointer to its first element with no length argument, so the
		/// caller must size it for every element the native side writes. The [Out] marking brings
		/// those values back into the array.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetVersion([MarshalAs(UnmanagedType.LPArray)][Out] int[] version);
		/// <summary>
		/// Takes only the handle, so whatever it resets lives in the native object behind that
		/// pointer and not in any managed field.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Reset(IntPtr handle);
		/// <summary>
		/// Both resource strings are marshalled as null-terminated ANSI strings by the DllImport
		/// default. freqStandardIsInternal is declared as int rather than bool, so the caller
		/// passes the integer directly and no bool marshalling conversion is involved.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_AssignDigitizerByResource(IntPtr handle, string pLOResourceString, string pRFResourceString, int freqStandardIsInternal);
		/// <summary>
		/// Hands over a digitizer as an existing IntPtr instead of by resource strings.
		/// UnassignDigitizerByInstance returns an IntPtr through its out parameter, so the two
		/// calls form a pair in which a digitizer pointer goes in and one comes back out.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_AssignDigitizerByInstance(IntPtr handle, IntPtr digitizerHandle);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_UnassignDigitizerByInstance(IntPtr handle, out IntPtr pDigitizerHandle);
		/// <summary>
		/// First half of a two-step message lookup. errorCode has the same int type that every
		/// entry point here returns, and pLength reports the size to reserve before calling
		/// GetErrorMsg.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetErrorMsgLength(IntPtr handle, int errorCode, out int pLength);
		/// <summary>
		/// The StringBuilder is marshalled as a writable character buffer, and bufferLength is the
		/// only size the native side is told. For example, if GetErrorMsgLength reports 40, build
		/// new StringBuilder(40) and pass 40, and the text is converted back from ANSI when the
		/// call returns. A builder whose capacity is below bufferLength would tell the native side
		/// it has more room than the buffer really holds.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetErrorMsg(IntPtr handle, int errorCode, StringBuilder pBuffer, int bufferLength);
		/// <summary>
		/// Reports validity through an out int. LteTddParamId crosses the boundary as its
		/// underlying integer, so the numeric values of its members, not their names, select the
		/// parameter on the native side.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetParamValidity(IntPtr handle, LteTddParamId paramId, out int pValid);
		/// <summary>
		/// Returns the number of conflicts for one parameter, which is the figure used to size the
		/// array given to GetParamConflicts.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetParamNumConflicts(IntPtr handle, LteTddParamId paramId, out int pNumConflicts);
		/// <summary>
		/// Fills pConflictIds, takes length as that array's capacity, and also reports a count
		/// through pNumConflicts. For example, when GetParamNumConflicts gives 3, allocate new
		/// int[3] and pass 3. Compare pNumConflicts with the capacity before reading entries, since
		/// only the array's first elements up to that bound are meaningful.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetParamConflicts(IntPtr handle, LteTddParamId paramId, [MarshalAs(UnmanagedType.LPArray)][Out] int[] pConflictIds, int length, out int pNumConflicts);
		/// <summary>
		/// The handler is a delegate that is marshalled as an unmanaged function pointer, and that
		/// pointer does not keep the delegate alive. The caller must keep a reference to the same
		/// delegate instance, for example in a field, for as long as it stays installed, or the
		/// garbage collector may reclaim it while native code can still call it. userData is an
		/// opaque IntPtr that managed code does not interpret here.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_InstallParamConflictCallback(IntPtr handle, LteTddParamId paramId, afMeasure_Conflict_Handler_t handler, IntPtr userData);
		/// <summary>
		/// Takes the same parameter id, handler and userData as the install call. Pass the very
		/// delegate instance kept from the install, since a new delegate over the same method may
		/// marshal to a different function pointer.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_RemoveParamConflictCallback(IntPtr handle, LteTddParamId paramId, afMeasure_Conflict_Handler_t handler, IntPtr userData);
		/// <summary>
		/// Mirrors the parameter validity query but is keyed by LteTddMeasID, a separate enum. A
		/// measurement id therefore cannot be passed where a parameter id is expected without an
		/// explicit cast.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetMeasValidity(IntPtr handle, LteTddMeasID measId, out int pValid);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetMeasNumConflicts(IntPtr handle, LteTddMeasID measId, out int pNumConflicts);
		/// <summary>
		/// Follows the same sizing rule as GetParamConflicts. Get the count from
		/// GetMeasNumConflicts, allocate that many ints, and pass the same number as length.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetMeasConflicts(IntPtr handle, LteTddMeasID measId, [MarshalAs(UnmanagedType.LPArray)][Out] int[] pConflictIds, int length, out int pNumConflicts);
		/// <summary>
		/// The same delegate lifetime rule applies as for the parameter conflict callback. Both
		/// install calls take the same afMeasure_Conflict_Handler_t delegate type, and the matching
		/// remove call again needs the kept instance.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_InstallMeasConflictCallback(IntPtr handle, LteTddMeasID measId, afMeasure_Conflict_Handler_t handler, IntPtr userData);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_RemoveMeasConflictCallback(IntPtr handle, LteTddMeasID measId, afMeasure_Conflict_Handler_t handler, IntPtr userData);
		/// <summary>
		/// Goes the other way from the conflict queries. conflictId is a plain int, such as one
		/// read out of the array filled by GetParamConflicts or GetMeasConflicts, and the call
		/// reports how many parameters are associated with it.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetNumParamsAssociatedWithConflict(IntPtr handle, int conflictId, out int pNumParams);
		/// <summary>
		/// Fills an array of LteTddParamId values. Because the enum is marshalled as its underlying
		/// integer, the native side writes raw numbers into the array, and a number that matches no
		/// declared member still lands there as an unnamed enum value.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetParamsAssociatedWithConflict(IntPtr handle, int conflictId, [MarshalAs(UnmanagedType.LPArray)][Out] LteTddParamId[] paramsIds, int length, out int pNumParams);
		/// <summary>
		/// Start and Abort take only the handle. Progress of a run is read back through the
		/// capture-state and run-state getters below, not from these calls.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Measurement_Start(IntPtr handle);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Measurement_Abort(IntPtr handle);
		/// <summary>
		/// The enabled state crosses as an int in both directions and is keyed by LteTddMeasID, so
		/// each measurement is addressed on its own. The Get form reads the state back through
		/// pState.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Measurement_Enabled_Set(IntPtr handle, LteTddMeasID measId, int state);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Measurement_Enabled_Get(IntPtr handle, LteTddMeasID measId, out int pState);
		/// <summary>
		/// ResultType is a Common enum marshalled as its integer. The Set form passes one value in,
		/// while ResultTypes_Get and ValidResultTypes_Get each return one through an out parameter.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ResultTypes_Set(IntPtr handle, LteTddMeasID measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ResultTypes_Get(IntPtr handle, LteTddMeasID measId, out Fenmenia.PXI.Measure.Common.ResultType resultTypes);
		/// <summary>
		/// The Set form names its ResultType argument resultTypes and the Get form names it
		/// resultType. Both have the same enum type and are passed by value, so the marshalling is
		/// identical whatever the names suggest.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MaxIterationCount_Set(IntPtr handle, LteTddMeasID measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes, int value);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MaxIterationCount_Get(IntPtr handle, LteTddMeasID measId, Fenmenia.PXI.Measure.Common.ResultType resultType, out int value);
		/// <summary>
		/// StatisticsOptions is addressed by a measurement id together with a ResultType, so
		/// options are held per pair of the two. The Get form returns the options through an out
		/// parameter.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_StatisticsOptions_Set(IntPtr handle, LteTddMeasID measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes, Fenmenia.PXI.Measure.Common.StatisticsOptions options);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_StatisticsOptions_Get(IntPtr handle, LteTddMeasID measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes, out Fenmenia.PXI.Measure.Common.StatisticsOptions options);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ValidResultTypes_Get(IntPtr handle, LteTddMeasID measId, out Fenmenia.PXI.Measure.Common.ResultType resultTypes);
		/// <summary>
		/// Reset_IterationCount and IterationCount_Get use the same measurement id and ResultType
		/// addressing as MaxIterationCount. A count read here can therefore be compared with
		/// MaxIterationCount_Get for the same pair.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Reset_IterationCount(IntPtr handle, LteTddMeasID measId, Fenmenia.PXI.Measure.Common.ResultType resultTypes);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_IterationCount_Get(IntPtr handle, LteTddMeasID measId, Fenmenia.PXI.Measure.Common.ResultType resultType, out int value);
		/// <summary>
		/// These two status reads have different shapes. The capture state comes back as the Common
		/// CaptureState enum, while the run state comes back as a plain int through pRunning.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Measurement_CaptureState_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.CaptureState pState);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Measurement_RunState_Get(IntPtr handle, out int pRunning);
		/// <summary>
		/// Installs a handler of the aborted-handler delegate type. Only a function pointer reaches
		/// the native side, so the delegate must stay referenced by managed code for as long as it
		/// is installed.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_InstallMeasAbortedCallback(IntPtr handle, afMeasure_Aborted_Handler_t handler, IntPtr userData);
		/// <summary>
		/// The run mode uses the Common RunMode enum in both directions.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Measurement_RunMode_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.RunMode runMode);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Measurement_RunMode_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.RunMode pRunMode);
		/// <summary>
		/// Returns an opaque IntPtr to a results set. ResultsSetDuplicate_Get returns a second
		/// IntPtr in the same out shape, and nothing here reads or releases either pointer.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ResultsSet_Get(IntPtr handle, out IntPtr pResultsSetHandle);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Measurement_ResultsAvailable_Get(IntPtr handle, out int pAvailable);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Measurement_NewResultsAvailable_Get(IntPtr handle, out int pAvailable);
		/// <summary>
		/// Another callback install that takes a delegate and an opaque userData pointer. Keep the
		/// delegate referenced for as long as native code may call it.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Measurement_InstallResultsAvailableCallback(IntPtr handle, afMeasure_ResultsAvailable_Handler_t handler, IntPtr userData);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ResultsSetDuplicate_Get(IntPtr handle, out IntPtr pResultsSetDuplicateHandle);
		/// <summary>
		/// The offset crosses as a 32-bit float named offsetAsLoss in both directions.
		/// TotalInputOffset_Get takes only the handle and an out float, and is declared without a
		/// setter.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_InputOffset_Set(IntPtr handle, float offsetAsLoss);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_InputOffset_Get(IntPtr handle, out float pOffsetAsLoss);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TotalInputOffset_Get(IntPtr handle, out float pOffsetAsLoss);
		/// <summary>
		/// Installs an input-loss handler delegate together with userData, and the same lifetime
		/// rule applies as for the other callbacks.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_InstallGetInputLossHandler(IntPtr handle, afMeasure_GetLoss_Handler_t handler, IntPtr userData);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_HeadroomLevel_Set(IntPtr handle, float level);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_HeadroomLevel_Get(IntPtr handle, out float pLevel);
		/// <summary>
		/// AttenuatorMode and InputOptimizationMode are Common enums, so their integer values are
		/// what cross the boundary.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_AttenuatorMode_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.AttenuatorMode attenuatorMode);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_AttenuatorMode_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.AttenuatorMode pAttenuatorMode);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_InputOptimization_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.InputOptimizationMode optimizationMode);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_InputOptimization_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.InputOptimizationMode pOptimizationMode);
		/// <summary>
		/// The preamp setting is written and read as an int. RFCurrentPreAmp_Enabled_Get is
		/// declared only as a getter, so that value is read and never set from managed code.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_RFPreAmp_Enabled_Set(IntPtr handle, int state);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_RFPreAmp_Enabled_Get(IntPtr handle, out int pState);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_RFCurrentPreAmp_Enabled_Get(IntPtr handle, out int pState);
		/// <summary>
		/// Attenuation crosses as an int in both directions. RFCurrentAttenuation_Get and
		/// RFAttenuationStep_Get further down are getter-only companions that return ints the same
		/// way.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_RFAttenuation_Set(IntPtr handle, int attenuation);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_RFAttenuation_Get(IntPtr handle, out int pAttenuation);
		/// <summary>
		/// Frequency crosses as a 64-bit double, unlike the 32-bit float levels used elsewhere, so
		/// large frequency values keep double precision through the call.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CentreFrequency_Set(IntPtr handle, double frequency);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CentreFrequency_Get(IntPtr handle, out double pFrequency);
		/// <summary>
		/// MinCaptureTime and the trigger delay also cross as doubles, while the trigger level,
		/// like the other levels here, is a float.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MinCaptureTime_Set(IntPtr handle, double captureTime);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MinCaptureTime_Get(IntPtr handle, out double pCaptureTime);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Trigger_Delay_Set(IntPtr handle, double delay);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Trigger_Delay_Get(IntPtr handle, out double pDelay);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Trigger_ExternalSource_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.TriggerExternalSource source);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Trigger_ExternalSource_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.TriggerExternalSource pSource);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Trigger_Level_Set(IntPtr handle, float level);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Trigger_Level_Get(IntPtr handle, out float pLevel);
		/// <summary>
		/// The external trigger source and the polarity use Common enums, whereas the trigger
		/// source takes the LteTdd-specific LteTddTriggerSource. The two source settings are
		/// therefore distinct types and cannot be swapped without a cast.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Trigger_Source_Set(IntPtr handle, LteTddTriggerSource triggerSource);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Trigger_Source_Get(IntPtr handle, out LteTddTriggerSource pTriggerSource);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Trigger_Polarity_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.TriggerPolarity triggerPolarity);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Trigger_Polarity_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.TriggerPolarity pTriggerPolarity);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_RFCurrentAttenuation_Get(IntPtr handle, out int pAttenuation);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_RFAttenuationStep_Get(IntPtr handle, out int pAttenuationStep);
		/// <summary>
		/// The reference-lock and ADC overload reads each take only the handle and return an int
		/// through an out parameter.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_RFReferenceLocked_Get(IntPtr handle, out int pLocked);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_DigitizerReferenceLocked_Get(IntPtr handle, out int pLocked);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ADCOverloaded_Get(IntPtr handle, out int pIsOverloaded);
		/// <summary>
		/// Both of these calls pass raw IntPtr values, which the marshaller hands over unchanged.
		/// Nothing here allocates, reads or frees the memory they point at.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_FenmeniaPrivateData_Set(IntPtr handle, IntPtr pData);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TestInterface_Get(IntPtr handle, out IntPtr pData);
		/// <summary>
		/// The DUT output channel and the operating band are plain ints. The band-list calls below
		/// report which band numbers are supported or valid.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_DUTOutputChannel_Set(IntPtr handle, int channel);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_DUTOutputChannel_Get(IntPtr handle, out int channel);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_OperatingBand_Set(IntPtr handle, int band);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_OperatingBand_Get(IntPtr handle, out int band);
		/// <summary>
		/// Uses a count-then-fill pattern: read the count here, allocate an int array of that size,
		/// and pass both to GetSupportedOperatingBands.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_NumberOfSupportedOperatingBands_Get(IntPtr handle, out int bands);
		/// <summary>
		/// For example, a count of 5 leads to new int[5] passed with numBands 5. The [In, Out]
		/// marking makes the values the native side writes show up in that array.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetSupportedOperatingBands(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] bands, int numBands);
		/// <summary>
		/// The valid bands follow the same pattern with their own count getter. Size each array
		/// from its own count rather than reusing the supported-band count.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_NumberOfValidOperatingBands_Get(IntPtr handle, out int bands);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetValidOperatingBands(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] bands, int numBands);
		/// <summary>
		/// Returns two ints, lower and upper, through out parameters for the band number passed in,
		/// so one call gives both.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetOperatingBandChannels(IntPtr handle, int band, out int lower, out int upper);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_DUTOutputLevel_Set(IntPtr handle, float level);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_DUTOutputLevel_Get(IntPtr handle, out float level);
		/// <summary>
		/// The IQ data mode, analysis mode, bandwidth and cyclic prefix each use an LteTdd enum,
		/// which marshals as its underlying integer.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_IQDataMode_Set(IntPtr handle, LteTddIQDataMode mode);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_IQDataMode_Get(IntPtr handle, out LteTddIQDataMode mode);
		/// <summary>
		/// The uplink-downlink and special subframe configurations are plain ints, so no enum
		/// limits the values a caller can pass.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_UplinkDownlinkConfiguration_Set(IntPtr handle, int configuration);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_UplinkDownlinkConfiguration_Get(IntPtr handle, out int configuration);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpecialSubframeConfiguration_Set(IntPtr handle, int configuration);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpecialSubframeConfiguration_Get(IntPtr handle, out int configuration);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_AnalysisMode_Set(IntPtr handle, LteTddAnalysisMode mode);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_AnalysisMode_Get(IntPtr handle, out LteTddAnalysisMode mode);
		/// <summary>
		/// LteTddBandwidth is also the argument of GetMaxNumResourceBlocks and
		/// AclrConfig_MeasBandwidth_Get. Those two can therefore be queried for any bandwidth value
		/// passed to them, not only the one set here.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Bandwidth_Set(IntPtr handle, LteTddBandwidth bandwidth);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Bandwidth_Get(IntPtr handle, out LteTddBandwidth bandwidth);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CellID_Set(IntPtr handle, int cellID);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CellID_Get(IntPtr handle, out int cellID);
		/// <summary>
		/// Two cyclic prefix settings use the same LteTddCyclicPrefixType: CyclicPrefix here and
		/// Downlink_CyclicPrefix further on. Each has its own Set and Get.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CyclicPrefix_Set(IntPtr handle, LteTddCyclicPrefixType prefix);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CyclicPrefix_Get(IntPtr handle, out LteTddCyclicPrefixType prefix);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_NumberOfSymbolsPerSlot_Get(IntPtr handle, out int numSymbols);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmWindowPosition_Set(IntPtr handle, LteTddEvmWindowPosition position);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmWindowPosition_Get(IntPtr handle, out LteTddEvmWindowPosition position);
		/// <summary>
		/// The sync slot and the number of slots are ints. NumberOfSlots_IncludeAll is a separate
		/// int setting next to the slot count.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SyncSlot_Set(IntPtr handle, int slot);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SyncSlot_Get(IntPtr handle, out int slot);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_NumberOfSlots_Set(IntPtr handle, int numSlots);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_NumberOfSlots_Get(IntPtr handle, out int numSlots);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_NumberOfSlots_IncludeAll_Set(IntPtr handle, int includeAll);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_NumberOfSlots_IncludeAll_Get(IntPtr handle, out int includeAll);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_ConformanceMode_Set(IntPtr handle, int conformanceMode);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_ConformanceMode_Get(IntPtr handle, out int conformanceMode);
		/// <summary>
		/// Resource block auto-detection and the EVM conformance mode are ints in both directions.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ResourceBlock_AutoDetect_Set(IntPtr handle, int autoDetect);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ResourceBlock_AutoDetect_Get(IntPtr handle, out int autoDetect);
		/// <summary>
		/// MaxNumberOfResourceBlocks_Get takes only the handle, whereas GetMaxNumResourceBlocks
		/// takes a bandwidth argument, so the second gives an answer for whatever bandwidth is
		/// passed in.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MaxNumberOfResourceBlocks_Get(IntPtr handle, out int numBlocks);
		/// <summary>
		/// Looks up one slot by its int index and returns that slot's conflict state as an int.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Slot_Conflict_State_Get(IntPtr handle, int slotIndex, out int conflictState);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_GetMaxNumResourceBlocks(IntPtr handle, LteTddBandwidth bandwidth, out int maxNumRBs);
		/// <summary>
		/// The frequency-axis units for the spectrum use the Common FreqUnits enum.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Spectrum_FreqAxis_Units_Set(IntPtr handle, Fenmenia.PXI.Measure.Common.FreqUnits units);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Spectrum_FreqAxis_Units_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.FreqUnits units);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_HalfSubcarrierShift_Set(IntPtr handle, int halfSubcarrierShift);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_HalfSubcarrierShift_Get(IntPtr handle, out int halfSubcarrierShift);
		/// <summary>
		/// The burst rising-edge and falling-edge thresholds are two independent floats, each with
		/// its own Set and Get.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Burst_RisingEdge_Threshold_Set(IntPtr handle, float risingEdgeThreshold);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Burst_RisingEdge_Threshold_Get(IntPtr handle, out float risingEdgeThreshold);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Burst_FallingEdge_Threshold_Set(IntPtr handle, float fallingEdgeThreshold);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Burst_FallingEdge_Threshold_Get(IntPtr handle, out float fallingEdgeThreshold);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SignalComposition_Set(IntPtr handle, LteTddSignalComposition composition);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SignalComposition_Get(IntPtr handle, out LteTddSignalComposition composition);
		/// <summary>
		/// Extended frequency lock, the EVM exclusion-period setting and the three tracking
		/// settings are all ints in both directions.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ExtendedFrequencyLock_Set(IntPtr handle, int extendedFreqLockEnabled);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ExtendedFrequencyLock_Get(IntPtr handle, out int extendedFreqLockEnabled);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmExcludeExclusionPeriod_Set(IntPtr handle, int evmExcludeExclusionPeriod);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmExcludeExclusionPeriod_Get(IntPtr handle, out int evmExcludeExclusionPeriod);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Tracking_Amplitude_Set(IntPtr handle, int trackingAmplitude);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Tracking_Amplitude_Get(IntPtr handle, out int trackingAmplitude);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Tracking_Phase_Set(IntPtr handle, int trackingPhase);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Tracking_Phase_Get(IntPtr handle, out int trackingPhase);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Tracking_Timing_Set(IntPtr handle, int trackingTiming);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Tracking_Timing_Get(IntPtr handle, out int trackingTiming);
		/// <summary>
		/// The spectrum mask and the time mask use separate LteTdd enums for their types, and the
		/// time mask also has an int slot offset.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumMask_Type_Set(IntPtr handle, LteTddSpectrumMaskType maskType);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumMask_Type_Get(IntPtr handle, out LteTddSpectrumMaskType maskType);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMask_Type_Set(IntPtr handle, LteTddTimeMaskType type);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMask_Type_Get(IntPtr handle, out LteTddTimeMaskType type);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMask_SlotOffset_Set(IntPtr handle, int slotOffset);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMask_SlotOffset_Get(IntPtr handle, out int slotOffset);
		/// <summary>
		/// The four arrays share one count, numPoints, and each must hold at least that many
		/// elements, because only pointers reach the native side. For example, three points mean
		/// maskFreqs and maskMeasBWs as double[3], maskLevels as float[3] and maskLevelUnits as
		/// LteTddSpectrumMaskLevelUnit[3], all passed with numPoints 3.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumMask_UserDefined_Set(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] maskFreqs, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] maskLevels, [MarshalAs(UnmanagedType.LPArray), In, Out] LteTddSpectrumMaskLevelUnit[] maskLevelUnits, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] maskMeasBWs, int numPoints);
		/// <summary>
		/// Reading back uses the same four-array shape. Take numPoints from
		/// SpectrumMask_NumUserDefinedPoints_Get and allocate each array to that size before the
		/// call.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumMask_UserDefined_Get(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] maskFreqs, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] maskLevels, [MarshalAs(UnmanagedType.LPArray), In, Out] LteTddSpectrumMaskLevelUnit[] maskLevelUnits, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] maskMeasBWs, int numPoints);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumMask_NumUserDefinedPoints_Get(IntPtr handle, out int numPoints);
		/// <summary>
		/// Channel bandwidths and frequencies are doubles, while the alphas are floats. All three
		/// arrays are sized by the one numChannels, and for the Get form that count comes from
		/// AclrNumberOfChannels_Get.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_AclrConfig_Set(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] channelBandWidths, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] channelFrequencies, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] channelAlphas, int numChannels);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_AclrConfig_Get(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] channelBandWidths, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] channelFrequencies, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] channelAlphas, int numChannels);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_AclrNumberOfChannels_Get(IntPtr handle, out int numChannels);
		/// <summary>
		/// Takes a bandwidth as input and returns a double through an out parameter.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_AclrConfig_MeasBandwidth_Get(IntPtr handle, LteTddBandwidth eBandwidth, out double measBW);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Mode_Set(IntPtr handle, LteTddUplinkSpectrumFlatnessMode flatnessMode);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Mode_Get(IntPtr handle, out LteTddUplinkSpectrumFlatnessMode flatnessMode);
		/// <summary>
		/// The upper and lower user limits each take an int carrier array and a float limit array,
		/// both sized by numPoints. The matching NumUserPoints getter gives the count to allocate
		/// before each Get.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Upper_SetUserLimits(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] carriers, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] limits, int numPoints);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Upper_GetUserLimits(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] carriers, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] limits, int numPoints);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Lower_SetUserLimits(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] carriers, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] limits, int numPoints);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Lower_GetUserLimits(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] carriers, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] limits, int numPoints);
		/// <summary>
		/// The flatness frequency band is given as two doubles, low and high, which are set and
		/// read separately.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_FreqBand_Low_Set(IntPtr handle, double freqBand);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_FreqBand_Low_Get(IntPtr handle, out double freqBand);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_FreqBand_High_Set(IntPtr handle, double freqBand);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_FreqBand_High_Get(IntPtr handle, out double freqBand);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Upper_NumUserPoints_Get(IntPtr handle, out int numPoints);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Lower_NumUserPoints_Get(IntPtr handle, out int numPoints);
		/// <summary>
		/// PUSCH presence is a single int. PUSCH entries themselves are added and deleted by slot
		/// index in the calls that follow.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_Present_Set(IntPtr handle, int puschPresent);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_Present_Get(IntPtr handle, out int puschPresent);
		/// <summary>
		/// Adds an entry for one slot index and takes no other values. Pusch_Add_WithParams adds an
		/// entry with its RB offset, RB count, modulation type and dmrs2 in one call, and those
		/// same four values also have per-slot setters below.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_Add(IntPtr handle, int slotIndex);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_Add_WithParams(IntPtr handle, int slotIndex, int rbOffset, int numRBs, LteTddModulationType modulationType, int dmrs2);
		/// <summary>
		/// Delete takes only the slot index, matching the slot argument of the Add calls.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_Delete(IntPtr handle, int slotIndex);
		/// <summary>
		/// DmrsDeltaSS and Dmrs1 are single ints for the whole object, while Dmrs2 further down is
		/// addressed by slot index.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_DmrsDeltaSS_Set(IntPtr handle, int puschDmrsDeltaSS);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_DmrsDeltaSS_Get(IntPtr handle, out int puschDmrsDeltaSS);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_Dmrs1_Set(IntPtr handle, int puschDmrsDmrs1);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_Dmrs1_Get(IntPtr handle, out int puschDmrsDmrs1);
		/// <summary>
		/// PUCCH follows the same shape as PUSCH: an int presence value, add and delete by slot
		/// index, and object-wide ints for delta shift, cyclic shift, resource index 2 and the
		/// reserved RB count.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_Present_Set(IntPtr handle, int pucchPresent);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_Present_Get(IntPtr handle, out int pucchPresent);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_Add(IntPtr handle, int slotIndex);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_Delete(IntPtr handle, int slotIndex);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_DeltaShift_Set(IntPtr handle, int pucchDeltaShift);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_DeltaShift_Get(IntPtr handle, out int pucchDeltaShift);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_CyclicShift_Set(IntPtr handle, int pucchCyclicShift);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_CyclicShift_Get(IntPtr handle, out int pucchCyclicShift);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_ResourceIndex2_Set(IntPtr handle, int resourceIndex2);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_ResourceIndex2_Get(IntPtr handle, out int resourceIndex2);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_NumReservedResourceBlocks_Set(IntPtr handle, int numReservedResourceBlocks);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_NumReservedResourceBlocks_Get(IntPtr handle, out int numReservedResourceBlocks);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Downlink_CyclicPrefix_Set(IntPtr handle, LteTddCyclicPrefixType cyclicPrefix);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Downlink_CyclicPrefix_Get(IntPtr handle, out LteTddCyclicPrefixType cyclicPrefix);
		/// <summary>
		/// These setters take a slotIndex before the value, so each one addresses the entry for a
		/// single slot.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_Dmrs2_Set(IntPtr handle, int slotIndex, int dmrs2);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_Dmrs2_Get(IntPtr handle, int slotIndex, out int dmrs2);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_ResBlockOffset_Set(IntPtr handle, int slotIndex, int resBlockOffset);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_ResBlockOffset_Get(IntPtr handle, int slotIndex, out int resBlockOffset);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_NumberOfResBlocks_Set(IntPtr handle, int slotIndex, int numberOfResBlocks);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_NumberOfResBlocks_Get(IntPtr handle, int slotIndex, out int numberOfResBlocks);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_ModulationType_Set(IntPtr handle, int slotIndex, LteTddModulationType modulationType);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pusch_ModulationType_Get(IntPtr handle, int slotIndex, out LteTddModulationType modulationType);
		/// <summary>
		/// The PUCCH format and resource index 1 are likewise addressed per slot, whereas resource
		/// index 2 above is object-wide.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_Format_Set(IntPtr handle, int slotIndex, LteTddPucchFormat pucchFormat);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_Format_Get(IntPtr handle, int slotIndex, out LteTddPucchFormat pucchFormat);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_ResourceIndex1_Set(IntPtr handle, int slotIndex, int resourceIndex1);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Pucch_ResourceIndex1_Get(IntPtr handle, int slotIndex, out int resourceIndex1);
		/// <summary>
		/// The SRS and PRACH settings are object-wide ints that take no slot argument.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Srs_Present_Set(IntPtr handle, int srsPresent);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Srs_Present_Get(IntPtr handle, out int srsPresent);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Srs_CyclicShift_Set(IntPtr handle, int srsCyclicShift);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Srs_CyclicShift_Get(IntPtr handle, out int srsCyclicShift);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Srs_TransmissionComb_Set(IntPtr handle, int transmissionComb);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Srs_TransmissionComb_Get(IntPtr handle, out int transmissionComb);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_Present_Set(IntPtr handle, int prachPresent);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_Present_Get(IntPtr handle, out int prachPresent);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_HighSpeedFlag_Set(IntPtr handle, int prachHighSpeedFlag);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_HighSpeedFlag_Get(IntPtr handle, out int prachHighSpeedFlag);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_NcsConfiguration_Set(IntPtr handle, int prachNcsConfiguration);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_NcsConfiguration_Get(IntPtr handle, out int prachNcsConfiguration);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_LogicalRootSequenceNumber_Set(IntPtr handle, int prachLogicalRootSequenceNumber);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_LogicalRootSequenceNumber_Get(IntPtr handle, out int prachLogicalRootSequenceNumber);
		/// <summary>
		/// Three separate slot counts are read back, active, total and number analyzed, each
		/// through its own int query.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ActiveAnalyzedSlots_Get(IntPtr handle, out int slots);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TotalAnalyzedSlots_Get(IntPtr handle, out int slots);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_NumberOfAnalyzedSlots_Get(IntPtr handle, out int slots);
		/// <summary>
		/// Scalar results come in pairs. Get takes only the handle, while GetValue adds a
		/// ResultType chosen by the caller, and both return a float through an out parameter. The
		/// same pairing repeats for many of the results below.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_AveragePower_Get(IntPtr handle, out float power);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_AveragePower_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float power);
		/// <summary>
		/// The time-mask on, on2, leading-off and trailing-off powers each follow the Get/GetValue
		/// pairing.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMask_OnPower_Get(IntPtr handle, out float onPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMask_OnPower_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float onPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMask_OnPower2_Get(IntPtr handle, out float onPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMask_OnPower2_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float onPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMask_LeadingOffPower_Get(IntPtr handle, out float leadingOffPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMask_LeadingOffPower_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float leadingOffPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMask_TrailingOffPower_Get(IntPtr handle, out float trailingOffPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMask_TrailingOffPower_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float trailingOffPower);
		/// <summary>
		/// Trace reads take two steps: GetTraceLength reports the number of points, then GetTrace
		/// fills two double arrays. For example, a length of 1024 means new double[1024] for
		/// resourceBlock and another for power, both passed with length 1024.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PowerVsResourceBlock_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PowerVsResourceBlock_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] resourceBlock, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		/// <summary>
		/// The RMS variant has its own length call, so size its arrays from that call and not from
		/// the plain trace's length.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PowerRmsVsResourceBlock_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PowerRmsVsResourceBlock_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] resourceBlock, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		/// <summary>
		/// The power-versus-slot traces name their first array slotOffset, but it is still a double
		/// array sized like the others.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PowerVsSlot_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PowerVsSlot_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] slotOffset, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PowerRmsVsSlot_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PowerRmsVsSlot_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] slotOffset, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PowerVsFreq_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PowerVsFreq_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] frequency, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		/// <summary>
		/// This form adds a ResultType ahead of the arrays. Both arrays must hold at least the
		/// length passed, which PowerVsFreq_GetTraceLength reports.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PowerVsFreq_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] frequency, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		/// <summary>
		/// The mask limit trace and the spectrum measured for the mask have separate length and
		/// fill calls, and SpectrumForMask also has a form selected by ResultType.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumMaskVsFreq_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumMaskVsFreq_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] freq, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumForMask_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumForMask_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] freq, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumForMask_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] freq, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		/// <summary>
		/// Pass/fail is an int, the failing frequency a double and the failing level a float, so
		/// reading the whole spectrum mask verdict takes three calls.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumMask_PassFail_Get(IntPtr handle, out int passFail);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumMask_FailFreq_Get(IntPtr handle, out double failFreq);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SpectrumMask_FailLevel_Get(IntPtr handle, out float failLevel);
		/// <summary>
		/// ACLR results use a float array sized from Aclr_GetLength. For example, a count of 4
		/// means new float[4] passed with numAclrChannels 4, for both Aclr_Get and the ResultType
		/// form.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Aclr_GetLength(IntPtr handle, out int numAclrChannels);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Aclr_Get(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] aclr, int numAclrChannels);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Aclr_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] aclr, int numAclrChannels);
		/// <summary>
		/// Occupied bandwidth is a double with a ResultType form. The lower and upper frequency
		/// reads take no ResultType.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_OccupiedBandwidth_Get(IntPtr handle, out double occupiedBandwidth);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_OccupiedBandwidth_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out double occupiedBandwidth);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_OccupiedBandwidth_LowerFreq_Get(IntPtr handle, out double lowerFreq);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_OccupiedBandwidth_UpperFreq_Get(IntPtr handle, out double upperFreq);
		/// <summary>
		/// EVM reads are split into the all-carrier figure and the non-allocated-carrier figure,
		/// and each has the Get/GetValue pairing.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_Rms_Get(IntPtr handle, out float evm);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_Rms_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float evm);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_NonAllocatedCarriers_Get(IntPtr handle, out float evm);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_NonAllocatedCarriers_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float evm);
		/// <summary>
		/// Per-carrier reads take an int carrierIndex and return one float, and the
		/// ExcNonAllocCarriers form takes an index the same way.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_Rms_Carrier_Get(IntPtr handle, int carrierIndex, out float evmCarrier);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_Rms_CarrierExcNonAllocCarriers_Get(IntPtr handle, int carrierIndex, out float evmCarrier);
		/// <summary>
		/// Frequency error, IQ origin offset, gain imbalance, skew and symbol clock error are
		/// scalar floats with the same Get/GetValue pairing.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_FreqError_Get(IntPtr handle, out float freqError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_FreqError_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float freqError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_IQOriginOffset_Get(IntPtr handle, out float offset);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_IQOriginOffset_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float offset);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_IQGainImbalance_Get(IntPtr handle, out float imbalance);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_IQGainImbalance_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float imbalance);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_IQSkew_Get(IntPtr handle, out float skew);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_IQSkew_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float skew);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SymbolClkError_Get(IntPtr handle, out float error);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_SymbolClkError_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float error);
		/// <summary>
		/// Channel-specific EVM is split into PUSCH, PUCCH, DMRS and SRS, each with both forms, and
		/// the magnitude and phase error calls below repeat that set.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_Rms_Pusch_Get(IntPtr handle, out float evmRmsPusch);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_Rms_Pusch_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float evmRmsPusch);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_Rms_Pucch_Get(IntPtr handle, out float evmRmsPucch);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_Rms_Pucch_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float evmRmsPucch);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_Rms_Dmrs_Get(IntPtr handle, out float evmRmsDmrs);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_Rms_Dmrs_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float evmRmsDmrs);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_Rms_Srs_Get(IntPtr handle, out float evmRmsSrs);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Evm_Rms_Srs_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float evmRmsSrs);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeError_Rms_Get(IntPtr handle, out float magnitudeError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeError_Rms_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float magnitudeError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeError_NonAllocatedCarriers_Get(IntPtr handle, out float magnitudeError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeError_NonAllocatedCarriers_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float magnitudeError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeError_Rms_Pusch_Get(IntPtr handle, out float magnitudeError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeError_Rms_Pusch_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float magnitudeError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeError_Rms_Pucch_Get(IntPtr handle, out float magnitudeError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeError_Rms_Pucch_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float magnitudeError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeError_Rms_Dmrs_Get(IntPtr handle, out float magnitudeError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeError_Rms_Dmrs_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float magnitudeError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeError_Rms_Srs_Get(IntPtr handle, out float magnitudeError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeError_Rms_Srs_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float magnitudeError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseError_Rms_Get(IntPtr handle, out float phaseError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseError_Rms_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float phaseError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseError_NonAllocatedCarriers_Get(IntPtr handle, out float phaseError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseError_NonAllocatedCarriers_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float phaseError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseError_Rms_Pusch_Get(IntPtr handle, out float phaseError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseError_Rms_Pusch_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float phaseError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseError_Rms_Pucch_Get(IntPtr handle, out float phaseError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseError_Rms_Pucch_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float phaseError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseError_Rms_Dmrs_Get(IntPtr handle, out float phaseError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseError_Rms_Dmrs_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float phaseError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseError_Rms_Srs_Get(IntPtr handle, out float phaseError);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseError_Rms_Srs_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float phaseError);
		/// <summary>
		/// The symbol traces have a ResultType form. The carrier traces that follow offer only
		/// plain GetTrace calls, in plain, RMS and excluded-non-allocated variants, each with its
		/// own length call.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmVsSymbol_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmVsSymbol_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] symbol, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] evm, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmVsSymbol_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] symbol, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] evm, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmVsCarrier_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmVsCarrier_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] evm, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmVsCarrierExcNonAllocCarriers_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmVsCarrierExcNonAllocCarriers_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] evm, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmRmsVsCarrier_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmRmsVsCarrier_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] evm, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmRmsVsCarrierExcNonAllocCarriers_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_EvmRmsVsCarrierExcNonAllocCarriers_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] evm, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeErrorVsSymbol_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeErrorVsSymbol_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] symbol, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] magnitudeError, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeErrorVsSymbol_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] symbol, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] magnitudeError, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeErrorVsCarrier_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeErrorVsCarrier_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] magnitudeError, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeErrorRmsVsCarrier_GetTraceLength(IntPtr handle, out int length);
		/// <summary>
		/// The final int is named points here instead of length, but it plays the same role as the
		/// size of both arrays.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeErrorRmsVsCarrier_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] magnitudeError, int points);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeErrorVsCarrierExcNonAllocCarriers_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeErrorVsCarrierExcNonAllocCarriers_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] magnitudeError, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeErrorRmsVsCarrierExcNonAllocCarriers_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_MagnitudeErrorRmsVsCarrierExcNonAllocCarriers_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] magnitudeError, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseErrorVsSymbol_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseErrorVsSymbol_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] symbol, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] phaseError, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseErrorVsSymbol_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] symbol, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] phaseError, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseErrorVsCarrier_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseErrorVsCarrier_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] phaseError, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseErrorRmsVsCarrier_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseErrorRmsVsCarrier_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] phaseError, int points);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseErrorVsCarrierExcNonAllocCarriers_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseErrorVsCarrierExcNonAllocCarriers_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] phaseError, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseErrorRmsVsCarrierExcNonAllocCarriers_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PhaseErrorRmsVsCarrierExcNonAllocCarriers_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] phaseError, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Constellation_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Constellation_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] IData, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] QData, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ConstellationExcNonAllocCarriers_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ConstellationExcNonAllocCarriers_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] IData, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] QData, int length);
		/// <summary>
		/// The CCDF trace fills arrays named power and probability and is sized the same two-step
		/// way.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Ccdf_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Ccdf_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] probability, int length);
		/// <summary>
		/// The uplink flatness traces take a slotOffset before the arrays. Query the length with
		/// the same slotOffset that is later passed to the fill call.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_GetTraceLength(IntPtr handle, int slotOffset, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_GetTrace(IntPtr handle, int slotOffset, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int points);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_LowerLimit_GetTraceLength(IntPtr handle, int slotOffset, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_LowerLimit_GetTrace(IntPtr handle, int slotOffset, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int points);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_UpperLimit_GetTraceLength(IntPtr handle, int slotOffset, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_UpperLimit_GetTrace(IntPtr handle, int slotOffset, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] carrier, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int points);
		/// <summary>
		/// Validity and pass/fail flags come back in int arrays, with the caller's length argument
		/// as their size. The overall, lower and upper pass/fail results each have their own call.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_GetValid(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] valid, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_GetPassFail(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] passFail, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Lower_GetPassFail(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] passFail, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Upper_GetPassFail(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] passFail, int length);
		/// <summary>
		/// The range-based reads select an LteTddUplinkSpectrumFlatnessRange and fill an array
		/// sized by numSlots, with ripple as floats and pass/fail and validity as ints.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Range_Ripple_Get(IntPtr handle, LteTddUplinkSpectrumFlatnessRange ranges, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] ripple, int numSlots);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Range_PassFail_Get(IntPtr handle, LteTddUplinkSpectrumFlatnessRange ranges, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] passFail, int numSlots);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SpectrumFlatness_Range_Valid_Get(IntPtr handle, LteTddUplinkSpectrumFlatnessRange ranges, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] valid, int numSlots);
		/// <summary>
		/// The PRACH start position is a double, while the preamble id, preamble format and RB
		/// offset are ints, and none of these takes a ResultType.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_StartPosition_Get(IntPtr handle, out double time);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_PreambleID_Get(IntPtr handle, out int prachPreambleID);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_PreambleFormat_Get(IntPtr handle, out int prachPreambleFormat);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_OnPower_Get(IntPtr handle, out float prachOnPower);
		/// <summary>
		/// The PRACH on, leading-off, trailing-off and trailing-gap-off powers follow the
		/// Get/GetValue pairing.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_OnPower_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float prachOnPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_LeadingOffPower_Get(IntPtr handle, out float prachLeadingOffPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_LeadingOffPower_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float prachLeadingOffPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_TrailingOffPower_Get(IntPtr handle, out float prachTrailingOffPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_TrailingOffPower_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float prachTrailingOffPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_TrailingGapOffPower_Get(IntPtr handle, out float prachTrailingGapOffPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_TrailingGapOffPower_GetValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, out float prachTrailingGapOffPower);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Prach_RBOffset_Get(IntPtr handle, out int offset);
		/// <summary>
		/// The overall in-band emissions verdict arrives as a PassFailResult enum instead of an
		/// int, and the per-entry verdicts fill an array of that same enum.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_InBandEmissions_OverallPassFail_Get(IntPtr handle, out Fenmenia.PXI.Measure.Common.PassFailResult overallPassFail);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_InBandEmissions_PassFail_Get(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] Fenmenia.PXI.Measure.Common.PassFailResult[] passFail, int length);
		/// <summary>
		/// The failing RB indexes and the failing levels come back in separate int and float
		/// arrays, each bounded by its own length argument.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_InBandEmissions_FailRB_Get(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] failRB, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_InBandEmissions_FailLevel_Get(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] failLevel, int length);
		/// <summary>
		/// The captured power-versus-time trace has a ResultType form, and the PRACH
		/// power-versus-time trace below has the same three calls.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CapturePowerVsTime_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CapturePowerVsTime_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] time, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CapturePowerVsTime_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] time, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PrachPowerVsTime_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PrachPowerVsTime_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] time, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_PrachPowerVsTime_GetTraceValue(IntPtr handle, Fenmenia.PXI.Measure.Common.ResultType resultType, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] time, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		/// <summary>
		/// In-band emissions and their limits are separate traces, and each is queried by
		/// slotOffset for both the length and the fill.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_InBandEmissions_GetTraceLength(IntPtr handle, int slotOffset, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_InBandEmissions_GetTrace(IntPtr handle, int slotOffset, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] resourceBlock, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_InBandEmissionsLimits_GetTraceLength(IntPtr handle, int slotOffset, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_InBandEmissionsLimits_GetTrace(IntPtr handle, int slotOffset, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] resourceBlock, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int length);
		/// <summary>
		/// The time mask trace takes its size as points, which again is the count for both arrays.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMaskPowerVsTime_GetTraceLength(IntPtr handle, out int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_TimeMaskPowerVsTime_GetTrace(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] time, [MarshalAs(UnmanagedType.LPArray), In, Out] double[] power, int points);
		/// <summary>
		/// Four output arrays share one count, numSymbols, read from
		/// Uplink_SubcarrierAllocationLength_Get: two enum arrays for content type and modulation
		/// type, and two int arrays for subcarrier index and count. For example, a length of 14
		/// means four 14-element arrays passed with numSymbols 14.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SubcarrierAllocation_Get(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] LteTddSubcarrierContentType[] contentType, [MarshalAs(UnmanagedType.LPArray), In, Out] LteTddModulationType[] modType, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] subCarrierIndex, [MarshalAs(UnmanagedType.LPArray), In, Out] int[] subCarrierCount, int numSymbols);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_Uplink_SubcarrierAllocationLength_Get(IntPtr handle, out int numSymbols);
		/// <summary>
		/// Channel RB count and channel power take an LteTddSubcarrierContentType to pick the
		/// channel, the same enum that fills the content-type array above.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ChannelRBCount_Get(IntPtr handle, LteTddSubcarrierContentType channelType, out int rbCount);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_ChannelPower_Get(IntPtr handle, LteTddSubcarrierContentType channelType, out float power);
		/// <summary>
		/// Raw capture IQ samples come as two float arrays, not doubles like the traces, and both
		/// are sized from CaptureData_IQData_GetLength. For example, a length of 100000 means two
		/// float[100000] arrays of about 400000 bytes each.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CaptureData_IQData_Get(IntPtr handle, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] IData, [MarshalAs(UnmanagedType.LPArray), In, Out] float[] QData, int length);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CaptureData_IQData_GetLength(IntPtr handle, out int length);
		/// <summary>
		/// The capture centre and sampling frequencies are doubles. The correction factor is a
		/// float, even though its out parameter is named freq.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CaptureData_CentreFrequency_Get(IntPtr handle, out double freq);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CaptureData_SamplingFrequency_Get(IntPtr handle, out double freq);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CaptureData_CorrectionFactor_Get(IntPtr handle, out float freq);
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CaptureData_Clear(IntPtr handle);
		/// <summary>
		/// The filename is marshalled with the default ANSI conversion, so characters outside the
		/// current code page do not survive the conversion, and such a path may name a different
		/// file or none at all.
		/// </summary>
		[DllImport("afMeasureLteTddDll.dll")] public static extern int afMeasureLteTddDll_CaptureData_Save(IntPtr handle, string filename);
	}
}
