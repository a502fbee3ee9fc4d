/*
 * Declares the native entry points of afMeasureWLanDll.dll as static extern methods on one
 * internal class, so only code in the same assembly can call them. A caller creates a native
 * object with CreateObject, passes the returned IntPtr as the first argument of most other
 * imports, and ends with DestroyObject. Result and trace queries take, in that same first
 * position, results set handles obtained from the results set getters. Every import returns an
 * Int32 and passes data back through out parameters, caller-allocated arrays or StringBuilders.
 * Variable-length data uses a length call and then a fill call, and delegates given to the Install
 * imports become native function pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// Managed interface to unmanaged DLL.
	/// </summary>
	internal class Imports
	{
		/// <summary>
		/// The native object is created through this out parameter. Every other entry point that
		/// takes a handle expects the value returned here. The exception is
		/// MIMO_MaxNumSupportedAntennas_Get, which takes no handle.
		/// </summary>
		[DllImport(@"afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_CreateObject(out IntPtr ptrID);

		/// <summary>
		/// Once this handle is destroyed, it must not be passed to any other import. Handles to
		/// results sets taken from this object belong to the same native object.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_DestroyObject(IntPtr ptrID);

		/// <summary>
		/// The marshaller treats the array as four Int32 values. The caller must pass an array of
		/// at least four elements, or the native side can write past its end.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_GetVersion([Out(), MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] Int32[] version);

		/// <summary>
		/// Reset takes only the object handle. It has no measurement, port or digitizer selector,
		/// so it applies to the object as a whole.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Reset(IntPtr handle);

		/// <summary>
		/// None of these imports sets a CharSet, so strings are marshalled with the DllImport
		/// default, ANSI. Resource names must therefore fit the ANSI code page.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_AssignDigitizerByResource(IntPtr handle,
																			 string pLOResourceString,
																			 string pRFResourceString,
																			 int freqStandardIsInternal);

		/// <summary>
		/// The digitizer handle crosses as a raw IntPtr with no marshalling work, so it must be a
		/// live handle when the call is made. UnassignDigitizerByInstance later hands an instance
		/// handle back through its out parameter.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_AssignDigitizerByInstance(IntPtr handle,
																			 IntPtr digitizerHandle);

		/// <summary>
		/// The native side fills this out parameter with the digitizer instance handle. The managed
		/// caller then holds it and is responsible for it.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_UnassignDigitizerByInstance(IntPtr handle,
																			   out IntPtr pDigitizerHandle);

		/// <summary>
		/// Unlike AssignDigitizerByResource, this import places the digitizer at digitizerIndex.
		/// Digitizer_RemoveByIndex and the MIMO_Digitizer imports take that same kind of index.
		/// freqStandardIsInternal is an Int32 rather than a bool, so it crosses as four bytes with
		/// no bool conversion.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Digitizer_AddByResource(IntPtr handle,
																		   int digitizerIndex,
																		   string pLOResourceString,
																		   string pRFResourceString,
																		   int freqStandardIsInternal);

		/// <summary>
		/// This is the instance counterpart of Digitizer_AddByResource. digitizerIndex picks the
		/// slot and digitizerHandle is passed through unchanged.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Digitizer_AddByInstance(IntPtr handle,
																		   int digitizerIndex,
																		   IntPtr digitizerHandle);

		/// <summary>
		/// Removal is keyed by index alone and no handle is passed. The index must therefore be the
		/// one that was used when the digitizer was added.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Digitizer_RemoveByIndex(IntPtr handle,
																		   int digitizerIndex);

		/// <summary>
		/// This takes one ANSI resource string, while the digitizer resource form takes two strings
		/// and a reference flag.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Assign3061ByResource(IntPtr handle, 
																		string pResourceString);

		/// <summary>
		/// This is the instance counterpart of Assign3061ByResource. combinerHandle crosses as a
		/// raw pointer-sized value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Assign3061ByInstance(IntPtr handle, 
																		IntPtr combinerHandle);

		/// <summary>
		/// This works the same way as digitizer unassignment. The combiner handle comes back
		/// through the out parameter.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Unassign3061ByInstance(IntPtr handle, 
																		  out IntPtr pCombinerHandle);

		/// <summary>
		/// Like Assign3061ByResource, this takes a single resource string, marshalled as ANSI
		/// because no CharSet is set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_AssignMacByResource(IntPtr handle, 
																	   string pResourceString);

		/// <summary>
		/// This is the instance counterpart of AssignMacByResource. macHandle is passed through
		/// unchanged as an IntPtr.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_AssignMacByInstance(IntPtr handle, 
																	   IntPtr macHandle);

		/// <summary>
		/// This follows the digitizer and combiner unassign pattern. The native side writes the
		/// instance handle into pMacHandle, and the managed caller holds it from then on.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_UnassignMacByInstance(IntPtr handle, 
																		 out IntPtr pMacHandle);

		/// <summary>
		/// This is the first half of a two-call pattern. Read the length here, size the buffer,
		/// then call GetErrorMsg with that capacity.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_GetErrorMsgLength(IntPtr handle, 
																	 Int32 errorCode, 
																	 out Int32 pLength);

		/// <summary>
		/// The StringBuilder must have a capacity of at least bufferLength before the call, because
		/// the native side writes into its buffer.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_GetErrorMsg(IntPtr handle, 
															   Int32 errorCode, 
															   StringBuilder pBuffer, 
															   Int32 bufferLength); 

		/// <summary>
		/// paramId crosses as the underlying integer of WLanParamId. pValid comes back as an Int32
		/// rather than a bool, so the caller interprets the integer itself.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_GetParamValidity(IntPtr handle, 
																	WLanParamId paramId,
																	out Int32 pValid);

		/// <summary>
		/// The count read here sizes the pConflictIds array for GetParamConflicts. That call also
		/// reports a count through its own pNumConflicts, which the caller can compare with the
		/// array it passed.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_GetParamNumConflicts(IntPtr handle, 
																		WLanParamId paramId,
																		out Int32 pNumConflicts);

		/// <summary>
		/// SizeParamIndex = 3 refers to the zero-based parameter "length". Size the array from
		/// GetParamNumConflicts first, and pass a length no larger than the array.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_GetParamConflicts(IntPtr handle, 
																	 WLanParamId paramId,
																	 [Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)]
																	Int32[] pConflictIds,
																	 Int32 length,
																	 out Int32 pNumConflicts);

		/// <summary>
		/// The native side receives a function pointer for this delegate. The managed delegate
		/// instance must stay referenced for as long as the callback is installed. If the garbage
		/// collector reclaims it, the native side will call a dead pointer.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_InstallParamConflictCallback(IntPtr handle, 
																				WLanParamId paramId,
																				afMeasure_Conflict_Handler_t handler,
																				IntPtr userData);

		/// <summary>
		/// Pass the same delegate instance that was installed. A different instance marshals to a
		/// different function pointer.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_RemoveParamConflictCallback(IntPtr handle, 
																			   WLanParamId paramId,
																			   afMeasure_Conflict_Handler_t handler,
																			   IntPtr userData);

		/// <summary>
		/// This is the measurement counterpart of GetParamValidity. It returns the same Int32 flag,
		/// but keyed by WLanMeasId instead of WLanParamId.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_GetMeasValidity(IntPtr handle, 
																   WLanMeasId measId,
																   out Int32 pValid);

		/// <summary>
		/// Use this count to size pConflictIds for GetMeasConflicts. For example, a count of 3
		/// calls for a three-element Int32 array passed with length 3.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_GetMeasNumConflicts(IntPtr handle, 
																	   WLanMeasId measId,
																	   out Int32 pNumConflicts);

		/// <summary>
		/// SizeParamIndex = 3 refers to "length", as in the parameter conflict query.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_GetMeasConflicts(IntPtr handle, 
																	WLanMeasId measId,
																	[Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)]
																   Int32[] pConflictIds,
																	Int32 length,
																	out Int32 pNumConflicts);

		/// <summary>
		/// This uses the same afMeasure_Conflict_Handler_t delegate type as the parameter conflict
		/// callbacks. The native side holds only the function pointer, so the managed delegate must
		/// stay referenced while it is installed.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_InstallMeasConflictCallback(IntPtr handle, 
																			   WLanMeasId measId,
																			   afMeasure_Conflict_Handler_t handler,
																			   IntPtr userData);

		/// <summary>
		/// Pass the same delegate instance, measId and userData that were given at install. A newly
		/// created delegate marshals to a different function pointer.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_RemoveMeasConflictCallback(IntPtr handle, 
																			  WLanMeasId measId,
																			  afMeasure_Conflict_Handler_t handler,
																			  IntPtr userData);

		/// <summary>
		/// conflictId has the same Int32 type as the ids that GetParamConflicts and
		/// GetMeasConflicts write. The count read here sizes paramsIds for
		/// GetParamsAssociatedWithConflict.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_GetNumParamsAssociatedWithConflict(IntPtr handle, 
																					  Int32 conflictId,
																					  out Int32 pNumParams);

		/// <summary>
		/// SizeParamIndex = 3 refers to "length". The enum array is marshalled as its underlying
		/// integer values.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_GetParamsAssociatedWithConflict(IntPtr handle, 
																				   Int32 conflictId,
																				   [Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)]
																				  WLanParamId[] paramsIds,
																				   Int32 length,
																				   out Int32 pNumParams);

		/// <summary>
		/// Start takes only the object handle and no measurement id. The call itself does not
		/// choose which measurement it applies to.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Measurement_Start(IntPtr handle);

		/// <summary>
		/// Abort also takes only the object handle. Measurement_RunState_Get and
		/// Measurement_CaptureState_Get are the imports that read state back from the same handle.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Measurement_Abort(IntPtr handle);

		/// <summary>
		/// state is an Int32 flag stored per WLanMeasId. Measurement_Enabled_Get reads it back for
		/// the same id.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Measurement_Enabled_Set(IntPtr handle, 
																		   WLanMeasId measId,
																		   Int32 state);

		/// <summary>
		/// pState comes back as an Int32 for one measurement id, and the marshaller does no bool
		/// conversion on it.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Measurement_Enabled_Get(IntPtr handle, 
																		   WLanMeasId measId,
																		   out Int32 pState);

		/// <summary>
		/// The ResultType argument is a Common enum. Its numeric values cross the boundary
		/// unchanged, so they must match what the native library expects.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_ResultTypes_Set(IntPtr handle, 
																   WLanMeasId measId,
																   Common.ResultType resultTypes);

		/// <summary>
		/// The out value has the same Common.ResultType type that ResultTypes_Set takes, so a value
		/// read here can be passed back unchanged.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_ResultTypes_Get(IntPtr handle, 
																   WLanMeasId measId,
																   out Common.ResultType resultTypes);

		/// <summary>
		/// The count is keyed by measId and a Common.ResultType together, so each pair holds its
		/// own value. value is a plain Int32.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_MaxIterationCount_Set(IntPtr handle, 
																		WLanMeasId measId,
																		Common.ResultType resultTypes,
																		Int32 value);

		/// <summary>
		/// This reads the count for one measId and result type pair. The parameter is named
		/// resultType here and resultTypes in the setter, but both have the same type, so
		/// marshalling is identical.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_MaxIterationCount_Get(IntPtr handle, 
																		WLanMeasId measId,
																		Common.ResultType resultType,
																		out Int32 value);

		/// <summary>
		/// Options are keyed by measId and result type, as MaxIterationCount_Set is. Both enums
		/// cross as their underlying integers.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_StatisticsOptions_Set(IntPtr handle, 
																		 WLanMeasId measId,
																		 Common.ResultType resultTypes,
																		 Common.StatisticsOptions options);

		/// <summary>
		/// This is the read counterpart of StatisticsOptions_Set for the same measId and result
		/// type pair, with the options returned through the out enum.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_StatisticsOptions_Get(IntPtr handle, 
																		 WLanMeasId measId,
																		 Common.ResultType resultTypes,
																		 out Common.StatisticsOptions options);

		/// <summary>
		/// This returns a Common.ResultType for one measurement. The class declares no setter under
		/// this name, so managed code can only read it.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_ValidResultTypes_Get(IntPtr handle, 
																		WLanMeasId measId,
																		out Common.ResultType resultTypes);

		/// <summary>
		/// This takes the same measId and result type pair as IterationCount_Get, and passes
		/// nothing back except the Int32 return.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Reset_IterationCount(IntPtr handle, 
																		WLanMeasId measId,
																		Common.ResultType resultTypes);

		/// <summary>
		/// value is an Int32 for one measId and resultType pair. MaxIterationCount_Get reads the
		/// other count for that pair, so the two can be compared directly.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_IterationCount_Get(IntPtr handle, 
																	  WLanMeasId measId,
																	  Common.ResultType resultType,
																	  out Int32 value);

		/// <summary>
		/// This takes only the object handle and returns a Common.CaptureState.
		/// MIMO_Digitizer_CaptureState_Get reads a capture state per digitizer index instead.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Measurement_CaptureState_Get(IntPtr handle, 
																				out Common.CaptureState pState);

		/// <summary>
		/// pRunning is an Int32, not a bool, and the call needs only the object handle.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Measurement_RunState_Get(IntPtr handle, 
																			out Int32 pRunning);

		/// <summary>
		/// The same lifetime rule as the conflict callbacks applies. The delegate must stay
		/// referenced while it is installed.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_InstallMeasAbortedCallback(IntPtr handle, 
																			  afMeasure_Aborted_Handler_t handler,
																			  IntPtr userData);

		/// <summary>
		/// runMode is a Common.RunMode passed by value as its underlying integer.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Measurement_RunMode_Set(IntPtr handle, 
																		   Common.RunMode runMode);

		/// <summary>
		/// This is the read counterpart of Measurement_RunMode_Set and returns the same enum type.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Measurement_RunMode_Get(IntPtr handle, 
																		   out Common.RunMode pRunMode);

		/// <summary>
		/// The out handle refers to a results set inside the native object. It is used as the
		/// handle argument of the result getters below.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_ResultsSet_Get(IntPtr handle, 
																  out IntPtr pResultsSetHandle);

		/// <summary>
		/// pAvailable is an Int32 flag. This import and Measurement_NewResultsAvailable_Get are
		/// separate calls, and each fills its own out value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Measurement_ResultsAvailable_Get(IntPtr handle, 
																					out Int32 pAvailable);

		/// <summary>
		/// It has the same shape as Measurement_ResultsAvailable_Get: the object handle goes in and
		/// an Int32 flag comes out.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Measurement_NewResultsAvailable_Get(IntPtr handle, 
																					   out Int32 pAvailable);

		/// <summary>
		/// The delegate must stay referenced for as long as it is installed.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Measurement_InstallResultsAvailableCallback(IntPtr handle, 
																							   afMeasure_ResultsAvailable_Handler_t handler,
																							   IntPtr userData);

		/// <summary>
		/// This returns a second results set handle, separate from the one ResultsSet_Get returns.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_ResultsSetDuplicate_Get(IntPtr handle, 
																		   out IntPtr pResultsSetDuplicateHandle);

		/// <summary>
		/// The value is a 4-byte float named as a loss, and no setter exists under this name.
		/// InputOffset_Set and InputOffset_Get work on the separately named InputOffset.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_TotalInputOffset_Get(IntPtr handle, 
																		out float pOffsetAsLoss);

		/// <summary>
		/// The delegate must stay referenced for as long as it is installed.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_InstallGetLossHandler(IntPtr handle, 
																		 afMeasure_GetLoss_Handler_t handler,
																		 IntPtr userData);
		/// <summary>
		/// The reference level crosses as a 4-byte float. RefLevel_Get reads it back with the same
		/// type.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_RefLevel_Set(IntPtr handle, 
																float level);

		/// <summary>
		/// This is the read counterpart of RefLevel_Set. A float out parameter gives the native
		/// side exactly four bytes to write.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_RefLevel_Get(IntPtr handle, 
																out float pLevel);

		/// <summary>
		/// HeadroomLevel is a float like RefLevel, but it is a separate setting with its own pair
		/// of imports.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_HeadroomLevel_Set(IntPtr handle, 
																	 float level);

		/// <summary>
		/// This is the read counterpart of HeadroomLevel_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_HeadroomLevel_Get(IntPtr handle, 
																	 out float pLevel);

		/// <summary>
		/// attenuatorMode crosses as the underlying integer of Common.AttenuatorMode.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_AttenuatorMode_Set(IntPtr handle, 
																	  Common.AttenuatorMode attenuatorMode);

		/// <summary>
		/// This is the read counterpart of AttenuatorMode_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_AttenuatorMode_Get(IntPtr handle, 
																	  out Common.AttenuatorMode pAttenuatorMode);

		/// <summary>
		/// optimizationMode is a Common.InputOptimizationMode passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_InputOptimization_Set(IntPtr handle, 
																		 Common.InputOptimizationMode optimizationMode);

		/// <summary>
		/// This is the read counterpart of InputOptimization_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_InputOptimization_Get(IntPtr handle, 
																		 out Common.InputOptimizationMode pOptimizationMode);

		/// <summary>
		/// state is an Int32 flag, not a bool. RFPreAmp_Enabled_Get reads this setting back, while
		/// RFCurrentPreAmp_Enabled_Get is a separate read with no setter.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_RFPreAmp_Enabled_Set(IntPtr handle, 
																		Int32 state);

		/// <summary>
		/// This reads the value that RFPreAmp_Enabled_Set takes, as an Int32.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_RFPreAmp_Enabled_Get(IntPtr handle, 
																		out Int32 pState);

		/// <summary>
		/// This is a read-only import, separate from RFPreAmp_Enabled_Get. Its Int32 value is
		/// reported independently of that getter.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_RFCurrentPreAmp_Enabled_Get(IntPtr handle, 
																			   out Int32 pState);

		/// <summary>
		/// Attenuation is an Int32 here, not a float. RFAttenuationStep_Get also reports its step
		/// as an Int32.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_RFAttenuation_Set(IntPtr handle, 
																	 Int32 attenuation);

		/// <summary>
		/// This reads the value RFAttenuation_Set takes. RFCurrentAttenuation_Get is a separate
		/// read-only import.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_RFAttenuation_Get(IntPtr handle, 
																	 out Int32 pAttenuation);

		/// <summary>
		/// The centre frequency crosses as an 8-byte double, while the levels in this class are
		/// 4-byte floats. A double keeps about 15 to 16 significant digits, and a float keeps about
		/// 7.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_CentreFrequency_Set(IntPtr handle, 
																	   double frequency);

		/// <summary>
		/// This is the read counterpart of CentreFrequency_Set, also a double.
		/// CaptureData_CentreFrequency_Get is a different import with its own value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_CentreFrequency_Get(IntPtr handle, 
																	   out double pFrequency);

		/// <summary>
		/// captureTime is a double, the same type as Trigger_Delay_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_MinCaptureTime_Set(IntPtr handle, 
																	  double captureTime);

		/// <summary>
		/// This is the read counterpart of MinCaptureTime_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_MinCaptureTime_Get(IntPtr handle, 
																	  out double pCaptureTime);

		/// <summary>
		/// delay is a double, unlike the burst timing settings, which are 4-byte floats.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Trigger_Delay_Set(IntPtr handle, 
																	 double delay);

		/// <summary>
		/// This is the read counterpart of Trigger_Delay_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Trigger_Delay_Get(IntPtr handle, 
																	 out double pDelay);

		/// <summary>
		/// source is a Common.TriggerExternalSource, while Trigger_Source_Set takes
		/// WLanTriggerSource. They are distinct enum types, and one cannot be passed for the other
		/// without a cast.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Trigger_ExternalSource_Set(IntPtr handle, 
																			  Common.TriggerExternalSource source);

		/// <summary>
		/// This is the read counterpart of Trigger_ExternalSource_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Trigger_ExternalSource_Get(IntPtr handle, 
																			  out Common.TriggerExternalSource pSource);

		/// <summary>
		/// The trigger level is a 4-byte float passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Trigger_Level_Set(IntPtr handle, 
																	 float level);

		/// <summary>
		/// This is the read counterpart of Trigger_Level_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Trigger_Level_Get(IntPtr handle, 
																	 out float pLevel);

		/// <summary>
		/// triggerSource is a WLanTriggerSource, the same type that MIMO_Digitizer_CaptureState_Get
		/// reports for each digitizer.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Trigger_Source_Set(IntPtr handle, 
																	  WLanTriggerSource triggerSource);

		/// <summary>
		/// This is the read counterpart of Trigger_Source_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Trigger_Source_Get(IntPtr handle, 
																	  out WLanTriggerSource pTriggerSource);

		/// <summary>
		/// triggerPolarity is a Common.TriggerPolarity passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Trigger_Polarity_Set(IntPtr handle, 
																		Common.TriggerPolarity triggerPolarity);

		/// <summary>
		/// This is the read counterpart of Trigger_Polarity_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Trigger_Polarity_Get(IntPtr handle, 
																		out Common.TriggerPolarity pTriggerPolarity);

		/// <summary>
		/// This is a read-only Int32. RFAttenuation_Get, by contrast, reads the value that was
		/// passed to RFAttenuation_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_RFCurrentAttenuation_Get(IntPtr handle, 
																			out Int32 pAttenuation);

		/// <summary>
		/// The step is an Int32, the same type that RFAttenuation_Set takes.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_RFAttenuationStep_Get(IntPtr handle, 
																		 out Int32 pAttenuationStep);

		/// <summary>
		/// pLocked is an Int32 flag. DigitizerReferenceLocked_Get reads a separate lock flag in the
		/// same way.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_RFReferenceLocked_Get(IntPtr handle, 
																		 out Int32 pLocked);

		/// <summary>
		/// It has the same shape as RFReferenceLocked_Get: the object handle goes in and an Int32
		/// flag comes out.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_DigitizerReferenceLocked_Get(IntPtr handle, 
																				out Int32 pLocked);

		/// <summary>
		/// pSpan is a double, the same type as the centre frequency.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_CurrentMeasurementSpan_Get(IntPtr handle, 
																			  out double pSpan);

		/// <summary>
		/// pIsOverloaded is an Int32 flag read through the object handle.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_ADCOverloaded_Get(IntPtr handle, 
																	 out Int32 pIsOverloaded);

		/// <summary>
		/// The pointer is passed through unchanged. Whatever memory it points to must stay valid
		/// for as long as the native side may use it.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_FenmeniaPrivateData_Set(IntPtr handle, 
																		   IntPtr pData);

		/// <summary>
		/// The out pointer is raw, and the signature gives neither a type nor a size for what it
		/// points to. The caller must know both before reading through it.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_TestInterface_Get(IntPtr handle, 
																	 out IntPtr pData);

		/// <summary>
		/// offsetAsLoss is a float. MIMO_InputOffset_Set and MIMO_Digitizer_InputOffset_Set take
		/// the same float for each port.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_InputOffset_Set(IntPtr handle, 
																   float offsetAsLoss);

		/// <summary>
		/// This is the read counterpart of InputOffset_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_InputOffset_Get(IntPtr handle, 
																   out float offsetAsLoss);

		/// <summary>
		/// mode is a WLanBurstProfileMode passed as its underlying integer.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_BurstProfile_Mode_Set(IntPtr handle, 
																		 WLanBurstProfileMode mode);

		/// <summary>
		/// This is the read counterpart of BurstProfile_Mode_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_BurstProfile_Mode_Get(IntPtr handle, 
																		 out WLanBurstProfileMode mode);

		/// <summary>
		/// units is a Common.FreqUnits value passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Spectrum_FreqAxis_Units_Set(IntPtr handle, 
																			   Common.FreqUnits units);

		/// <summary>
		/// This is the read counterpart of Spectrum_FreqAxis_Units_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_Spectrum_FreqAxis_Units_Get(IntPtr handle, 
																			   out Common.FreqUnits units);

		/// <summary>
		/// The parameter is named units but typed WLanSpectrumAnalysisMode. Only the type affects
		/// how it is marshalled.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Spectrum_AnalysisMode_Set(IntPtr handle,
																			WLanSpectrumAnalysisMode units);

		/// <summary>
		/// This is the read counterpart of Spectrum_AnalysisMode_Set, with the same enum type.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Spectrum_AnalysisMode_Get(IntPtr handle,
																			out WLanSpectrumAnalysisMode units);

		#region Spectral Mask
		/// <summary>
		/// maskType is a WLanSpectralMaskType here. SpectralMask_PreDefined_Get and
		/// SpectralMask_NumPreDefinedPoints_Get take the mask type as a plain Int32, so an enum
		/// value must be cast for those calls.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_SpectralMask_Type_Set(IntPtr handle,
																		 WLanSpectralMaskType maskType);

		/// <summary>
		/// This is the read counterpart of SpectralMask_Type_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_SpectralMask_Type_Get(IntPtr handle, 
																		 out WLanSpectralMaskType maskType);
		#endregion

		/// <summary>
		/// trackAmplitude is an Int32 flag, as are the phase and timing tracking settings that
		/// follow.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PilotTracking_Amplitude_Set(IntPtr handle,
																			  Int32 trackAmplitude);

		/// <summary>
		/// This is the read counterpart of PilotTracking_Amplitude_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PilotTracking_Amplitude_Get(IntPtr handle, 
																			  out Int32 trackAmplitude);

		/// <summary>
		/// This is the Int32 flag for phase tracking. It is set independently of amplitude and
		/// timing tracking.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PilotTracking_Phase_Set(IntPtr handle,
																			   Int32 trackPhase);

		/// <summary>
		/// This is the read counterpart of PilotTracking_Phase_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PilotTracking_Phase_Get(IntPtr handle, 
																			   out Int32 trackPhase);

		/// <summary>
		/// This is the Int32 flag for timing tracking, with its own import pair.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PilotTracking_Timing_Set(IntPtr handle,
			Int32 trackTiming);

		/// <summary>
		/// This is the read counterpart of PilotTracking_Timing_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PilotTracking_Timing_Get(IntPtr handle, 
			out Int32 trackTiming);

		#region Burst Analysis
		/// <summary>
		/// detectionMode is a WLanBurstDetectionMode passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_DetectionMode_Set(IntPtr handle,
																		WLanBurstDetectionMode detectionMode);

		/// <summary>
		/// This is the read counterpart of Burst_DetectionMode_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_DetectionMode_Get(IntPtr handle, 
																		out WLanBurstDetectionMode detectionMode);

		/// <summary>
		/// preTriggerTime is a 4-byte float, while Trigger_Delay_Set takes a double.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_PreTriggerTime_Set(IntPtr handle,
																		   float preTriggerTime);

		/// <summary>
		/// This is the read counterpart of Burst_PreTriggerTime_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_PreTriggerTime_Get(IntPtr handle, 
			out float preTriggerTime);

		/// <summary>
		/// minOnTime is a float. Burst_MinimumOffTime_Set is the separate setter for the off time.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_MinimumOnTime_Set(IntPtr handle,
																		  float minOnTime);

		/// <summary>
		/// This is the read counterpart of Burst_MinimumOnTime_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_MinimumOnTime_Get(IntPtr handle, 
																			out float minOnTime);

		/// <summary>
		/// minOffTime is a float passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_MinimumOffTime_Set(IntPtr handle,
			float minOffTime);

		/// <summary>
		/// This is the read counterpart of Burst_MinimumOffTime_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_MinimumOffTime_Get(IntPtr handle, 
			out float minOffTime);

		/// <summary>
		/// integrationTime is a float. The skip time has its own import pair.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_IntegrationTime_Set(IntPtr handle,
																		  float integrationTime);

		/// <summary>
		/// This is the read counterpart of Burst_IntegrationTime_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_IntegrationTime_Get(IntPtr handle, 
																			out float integrationTime);

		/// <summary>
		/// skipTime is a float passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_IntegrationSkipTime_Set(IntPtr handle,
			float skipTime);

		/// <summary>
		/// This is the read counterpart of Burst_IntegrationSkipTime_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_IntegrationSkipTime_Get(IntPtr handle, 
			out float skipTime);

		/// <summary>
		/// delay is an Int32 here, unlike the float burst times around it, so a fractional value
		/// cannot be passed.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_ComparatorDelay_Set(IntPtr handle,
																			  Int32 delay);

		/// <summary>
		/// This is the read counterpart of Burst_ComparatorDelay_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_ComparatorDelay_Get(IntPtr handle, 
			out Int32 delay);

		/// <summary>
		/// threshold is a float. The falling-edge threshold is set through its own import.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_RisingEdge_Threshold_Set(IntPtr handle,
																			  float threshold);

		/// <summary>
		/// This is the read counterpart of Burst_RisingEdge_Threshold_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_RisingEdge_Threshold_Get(IntPtr handle, 
			out float threshold);

		/// <summary>
		/// This is the falling-edge threshold, also a float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_FallingEdge_Threshold_Set(IntPtr handle,
			float threshold);

		/// <summary>
		/// This is the read counterpart of Burst_FallingEdge_Threshold_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_FallingEdge_Threshold_Get(IntPtr handle, 
			out float threshold);
		#endregion

		#region 802.11 Parameters
		/// <summary>
		/// analysisMode is a WLanAnalysisMode passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_AnalysisMode_Set(IntPtr handle,
																   WLanAnalysisMode analysisMode);

		/// <summary>
		/// This is the read counterpart of AnalysisMode_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_AnalysisMode_Get(IntPtr handle, 
																   out WLanAnalysisMode analysisMode);

		/// <summary>
		/// autoBssBandwidth is an Int32 flag. BSSBandwidth_Set takes an explicit
		/// WLanChannelBandwidth value instead.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_AutoBSSBandwidth_Set(IntPtr handle,
																	   Int32 autoBssBandwidth);

		/// <summary>
		/// This is the read counterpart of AutoBSSBandwidth_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_AutoBSSBandwidth_Get(IntPtr handle, 
																	   out Int32 autoBssBandwidth);

		/// <summary>
		/// This uses the same WLanChannelBandwidth type as ChannelBandwidth_Set, so one enum value
		/// fits both imports.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_BSSBandwidth_Set(IntPtr handle,
																   WLanChannelBandwidth bssBandwidth);

		/// <summary>
		/// This is the read counterpart of BSSBandwidth_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_BSSBandwidth_Get(IntPtr handle, 
																   out WLanChannelBandwidth bssBandwidth);

		/// <summary>
		/// This is a separate setting from BSSBandwidth_Set, although it takes the same enum type.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ChannelBandwidth_Set(IntPtr handle,
																	   WLanChannelBandwidth channelBandwidth);

		/// <summary>
		/// This is the read counterpart of ChannelBandwidth_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ChannelBandwidth_Get(IntPtr handle, 
																	   out WLanChannelBandwidth channelBandwidth);

		/// <summary>
		/// channelOffset is a WLanChannelOffset passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ChannelOffset_Set(IntPtr handle,
																	WLanChannelOffset channelOffset);

		/// <summary>
		/// This is the read counterpart of ChannelOffset_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ChannelOffset_Get(IntPtr handle, 
																	out WLanChannelOffset channelOffset);

		/// <summary>
		/// filter is a WLanFilterType. Its alpha and BT values are set through their own float
		/// imports.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_DsssReferenceFilterType_Set(IntPtr handle,
																			  WLanFilterType filter);

		/// <summary>
		/// This is the read counterpart of DsssReferenceFilterType_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_DsssReferenceFilterType_Get(IntPtr handle,
																			  out WLanFilterType filter);

		/// <summary>
		/// alpha is a 4-byte float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_DsssReferenceFilterAlpha_Set(IntPtr handle,
																			   float alpha);

		/// <summary>
		/// This is the read counterpart of DsssReferenceFilterAlpha_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_DsssReferenceFilterAlpha_Get(IntPtr handle,
																			   out float alpha);

		/// <summary>
		/// bt is a 4-byte float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_DsssReferenceFilterBT_Set(IntPtr handle,
																			float bt);

		/// <summary>
		/// This is the read counterpart of DsssReferenceFilterBT_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_DsssReferenceFilterBT_Get(IntPtr handle,
																			out float bt);

		/// <summary>
		/// numSymbols is an Int32. NumSymbolsToAnalyse_AutoDetect_Set is a separate Int32 flag.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_NumSymbolsToAnalyse_Set(IntPtr handle,
																		  Int32 numSymbols);

		/// <summary>
		/// This is the read counterpart of NumSymbolsToAnalyse_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_NumSymbolsToAnalyse_Get(IntPtr handle,
																		  out Int32 numSymbols);

		/// <summary>
		/// autoDetect is an Int32 flag and is kept apart from the symbol count.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_NumSymbolsToAnalyse_AutoDetect_Set(IntPtr handle,
																		  Int32 autoDetect);

		/// <summary>
		/// This is the read counterpart of NumSymbolsToAnalyse_AutoDetect_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_NumSymbolsToAnalyse_AutoDetect_Get(IntPtr handle,
																		  out Int32 autoDetect);

		/// <summary>
		/// ofdmEqMode is a WLanOfdmEqualizationMode passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_OfdmEqualizationMode_Set(IntPtr handle,
																		   WLanOfdmEqualizationMode ofdmEqMode);

		/// <summary>
		/// This is the read counterpart of OfdmEqualizationMode_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_OfdmEqualizationMode_Get(IntPtr handle,
																		   out WLanOfdmEqualizationMode ofdmEqMode);

		/// <summary>
		/// dsssEqFilter is an Int32 flag. The filter length is set through
		/// DsssEqualizationFilterLength_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_DsssEqualizationFilter_Set(IntPtr handle,
																			 Int32 dsssEqFilter);

		/// <summary>
		/// This is the read counterpart of DsssEqualizationFilter_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_DsssEqualizationFilter_Get(IntPtr handle,
																			 out Int32 dsssEqFilter);

		/// <summary>
		/// filterLength is an Int32 passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_DsssEqualizationFilterLength_Set(IntPtr handle,
																				   Int32 filterLength);

		/// <summary>
		/// This is the read counterpart of DsssEqualizationFilterLength_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_DsssEqualizationFilterLength_Get(IntPtr handle,
																				   out Int32 filterLength);

		/// <summary>
		/// Both arrays share SizeParamIndex = 3, which is numMaskPoints. Each array must hold at
		/// least numMaskPoints elements.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralMask_UserDefined_Set(IntPtr handle,
																				[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3) ] double[] maskFreqs,
																				[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3) ] float[] maskLevels,
																				Int32 numMaskPoints);

		/// <summary>
		/// Read NumUserDefinedPoints first and allocate both arrays to that size. The native side
		/// fills the arrays in place.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralMask_UserDefined_Get(IntPtr handle,
																				[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] maskFreqs,
																				[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] maskLevels,
																				Int32 numMaskPoints);

		/// <summary>
		/// The count read here sizes both arrays for SpectralMask_UserDefined_Get. For example, 12
		/// points calls for a 12-element double array, a 12-element float array and numMaskPoints =
		/// 12.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralMask_NumUserDefinedPoints_Get(IntPtr handle,
																						out Int32 numPoints);

		/// <summary>
		/// Here the size comes from parameter 4, because maskType comes before the arrays. Use
		/// NumPreDefinedPoints_Get with the same mask type to size them.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralMask_PreDefined_Get(IntPtr handle,
																			  Int32 maskType,
																			  [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4) ] double[] maskFreqs,
																			  [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4) ] float[] maskLevels,
																			  Int32 numMaskPoints);

		/// <summary>
		/// spectralMaskType is a plain Int32. Pass the same value to SpectralMask_PreDefined_Get so
		/// that the arrays match the count read here.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralMask_NumPreDefinedPoints_Get(IntPtr handle,
																						Int32 spectralMaskType,
																						out Int32 numPoints);

		/// <summary>
		/// mode is a WLanSpectralFlatnessMode passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralFlatness_Mode_Set(IntPtr handle,
																			WLanSpectralFlatnessMode mode);

		/// <summary>
		/// This is the read counterpart of SpectralFlatness_Mode_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralFlatness_Mode_Get(IntPtr handle,
																			out WLanSpectralFlatnessMode mode);

		/// <summary>
		/// Carriers and limits are paired by index. Both must hold at least numPoints entries.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralFlatness_Upper_SetUserLimits(IntPtr handle,
																					   [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Int32[] carriers,
																					   [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] limits,
																					   Int32 numPoints);

		/// <summary>
		/// Size both arrays from Upper_NumUserPoints_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralFlatness_Upper_GetUserLimits(IntPtr handle,
																					   [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Int32[] carriers,
																					   [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] limits,
																					   Int32 numPoints);

		/// <summary>
		/// This count sizes both arrays for SpectralFlatness_Upper_GetUserLimits. For example, 8
		/// points means an 8-element Int32 array and an 8-element float array.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralFlatness_Upper_NumUserPoints_Get(IntPtr handle,
																						   out Int32 numPoints);

		/// <summary>
		/// This is the lower-limit counterpart of SpectralFlatness_Upper_SetUserLimits. carriers
		/// and limits are paired by index and share numPoints through SizeParamIndex = 3.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralFlatness_Lower_SetUserLimits(IntPtr handle,
																					   [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Int32[] carriers,
																					   [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] limits,
																					   Int32 numPoints);

		/// <summary>
		/// Size both arrays from Lower_NumUserPoints_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralFlatness_Lower_GetUserLimits(IntPtr handle,
																					   [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Int32[] carriers,
																					   [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] limits,
																					   Int32 numPoints);

		/// <summary>
		/// This count sizes both arrays for SpectralFlatness_Lower_GetUserLimits. The upper and
		/// lower counts are read separately and need not be equal.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralFlatness_Lower_NumUserPoints_Get(IntPtr handle,
																						   out Int32 numPoints);

		/// <summary>
		/// mode is a WLanIQDataMode passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_IQDataMode_Set(IntPtr handle,
																 WLanIQDataMode mode);

		/// <summary>
		/// This is the read counterpart of IQDataMode_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_IQDataMode_Get(IntPtr handle,
																 out WLanIQDataMode mode);

		/// <summary>
		/// separation is an 8-byte double.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_FrequencySegmentSeparation_Set(IntPtr handle,
																				   double separation);

		/// <summary>
		/// This is the read counterpart of FrequencySegmentSeparation_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_FrequencySegmentSeparation_Get(IntPtr handle,
																				   out double separation);

		/// <summary>
		/// source is a WLanVHTDataLengthSource passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_VHTDataLengthSource_Set(IntPtr handle,
																		   WLanVHTDataLengthSource source);

		/// <summary>
		/// This is the read counterpart of VHTDataLengthSource_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_VHTDataLengthSource_Get(IntPtr handle,
																		   out WLanVHTDataLengthSource source);

		/// <summary>
		/// autoDetect is an Int32 flag. The UserDefinedMCS, UserDefinedNss and UserDefinedShortGI
		/// values that follow are separate settings.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_AutoDetectSignalFields_Set(IntPtr handle,
																			 Int32 autoDetect);

		/// <summary>
		/// This is the read counterpart of AutoDetectSignalFields_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_AutoDetectSignalFields_Get(IntPtr handle,
																			 out Int32 autoDetect);

		/// <summary>
		/// mcs is declared as int, the C# alias for Int32, so it crosses as four bytes like the
		/// other integer values.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_UserDefinedMCS_Set(IntPtr handle,
																	int mcs);

		/// <summary>
		/// This is the read counterpart of UserDefinedMCS_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_UserDefinedMCS_Get(IntPtr handle,
																	out int mcs);

		/// <summary>
		/// nss is an int passed by value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_UserDefinedNss_Set(IntPtr handle,
																	 int nss);

		/// <summary>
		/// This is the read counterpart of UserDefinedNss_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_UserDefinedNss_Get(IntPtr handle,
																	out int nss);

		/// <summary>
		/// shortGI is an int flag, not a bool.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_UserDefinedShortGI_Set(IntPtr handle,
																		 int shortGI);

		/// <summary>
		/// This is the read counterpart of UserDefinedShortGI_Set.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_UserDefinedShortGI_Get(IntPtr handle,
																		out int shortGI);
        #endregion

        #region Reference MIMO Solution

        /// <summary>
        /// The path loss delegate must stay referenced for as long as it is installed. Remove it
        /// with the same instance.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_InstallPathLossChangeCallback(
            IntPtr handle,
            afMeasureWLan_PathLossChange_Handler_t handler,
            IntPtr userData);

        /// <summary>
        /// This pairs with InstallPathLossChangeCallback. The
        /// afMeasureWLan_PathLossChange_Handler_t type is used only by these two imports.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_RemovePathLossChangeCallback(
            IntPtr handle,
            afMeasureWLan_PathLossChange_Handler_t handler,
            IntPtr userData);

        /// <summary>
        /// The file name is marshalled as ANSI, the DllImport default.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_ReferenceFilename_Set(
            IntPtr handle,
            string filename);

        /// <summary>
        /// Call ReferenceFilename_GetLength first. The StringBuilder capacity must be at least
        /// bufferSize.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_ReferenceFilename_Get(
            IntPtr handle,
            StringBuilder filename,
            Int32 bufferSize);

        /// <summary>
        /// The length comes back as an Int32 through an out parameter. No buffer is involved, so
        /// this can be called before any StringBuilder is allocated.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_ReferenceFilename_GetLength(
            IntPtr handle,
            out Int32 length);
        #endregion

        #region MIMO Test Configuration
        #region General MIMO
        /// <summary>
        /// This import takes no handle, so the value does not depend on a created object.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_MaxNumSupportedAntennas_Get(out Int32 antennas);

        /// <summary>
        /// ports is read through the object handle, unlike MIMO_MaxNumSupportedAntennas_Get, which
        /// takes no handle.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_MaxNumSupportedPorts_Get(IntPtr handle, out Int32 ports);

        /// <summary>
        /// This is a separate read from MIMO_MaxNumSupportedPorts_Get.
        /// MIMO_Digitizer_MaxNumAvailablePorts_Get gives the figure for one digitizer.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_MaxNumAvailablePorts_Get(IntPtr handle, out Int32 ports);

        /// <summary>
        /// digitizers is an Int32 count read through the object handle.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_MaxNumSupportedDigitizers_Get(IntPtr handle, out Int32 digitizers);

        /// <summary>
        /// Each of these MIMO handler installs hands a delegate to native code. Each delegate must
        /// stay referenced for as long as it is installed.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_InstallGetLossHandler(
            IntPtr handle,
            afMeasureWLan_MIMO_GetLoss_Handler_t handler,
            IntPtr userData);

        /// <summary>
        /// This takes its own handler type, afMeasureWLan_MIMO_Digitizer_GetLoss_Handler_t, which
        /// differs from the type MIMO_InstallGetLossHandler takes. The two installs therefore
        /// cannot share one delegate instance.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_InstallGetLossHandler(
            IntPtr handle,
            afMeasureWLan_MIMO_Digitizer_GetLoss_Handler_t handler,
            IntPtr userData);

        /// <summary>
        /// The port switch handler is installed with userData passed as an opaque pointer-sized
        /// value.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_InstallSwitchPortHandler(
            IntPtr handle,
            afMeasureWLan_MIMO_SwitchPort_Handler_t handler,
            IntPtr userData);

        /// <summary>
        /// It has the same install shape as the port switch handler, but with its own delegate
        /// type.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_InstallSwitchAntennaHandler(
            IntPtr handle,
            afMeasureWLan_MIMO_SwitchAntenna_Handler_t handler,
            IntPtr userData);

        /// <summary>
        /// mode is a WLanMIMOMode passed by value.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Mode_Set(IntPtr handle, WLanMIMOMode mode);

        /// <summary>
        /// This is the read counterpart of MIMO_Mode_Set.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Mode_Get(IntPtr handle, out WLanMIMOMode mode);

        /// <summary>
        /// digitizerIndex is the same kind of Int32 index that Digitizer_AddByResource and
        /// Digitizer_AddByInstance take.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_MasterDigitizer_Set(IntPtr handle, Int32 digitizerIndex);

        /// <summary>
        /// This is the read counterpart of MIMO_MasterDigitizer_Set.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_MasterDigitizer_Get(IntPtr handle, out Int32 digitizerIndex);

        /// <summary>
        /// enabled is an Int32 flag, not a bool.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_SyncEnable_Set(IntPtr handle, Int32 enabled);

        /// <summary>
        /// This is the read counterpart of MIMO_SyncEnable_Set.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_SyncEnable_Get(IntPtr handle, out Int32 enabled);

        /// <summary>
        /// source is a WLanTriggerSyncSource, the same type the per-digitizer SyncInput and
        /// SyncOutput imports take.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_DefaultDigitizerSyncSource_Set(IntPtr handle, WLanTriggerSyncSource source);

        /// <summary>
        /// This is the read counterpart of MIMO_DefaultDigitizerSyncSource_Set.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_DefaultDigitizerSyncSource_Get(IntPtr handle, out WLanTriggerSyncSource source);

        /// <summary>
        /// antenna is an Int32 index, and the enabled flag is stored per antenna.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_AntennaEnable_Set(IntPtr handle, Int32 antenna, Int32 enabled);

        /// <summary>
        /// This reads the flag for one antenna index.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_AntennaEnable_Get(IntPtr handle, Int32 antenna, out Int32 enabled);

        /// <summary>
        /// The flag is keyed by port. MIMO_Digitizer_Port_Enable_Set also takes a digitizerIndex.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Port_Enable_Set(IntPtr handle, Int32 port, Int32 enabled);

        /// <summary>
        /// This reads the flag for one port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Port_Enable_Get(IntPtr handle, Int32 port, out Int32 enabled);

        /// <summary>
        /// This maps a port to an antenna. Both are passed as Int32 indexes.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Port_Antenna_Set(IntPtr handle, Int32 port, Int32 antenna);

        /// <summary>
        /// This reads the antenna mapped to one port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Port_Antenna_Get(IntPtr handle, Int32 port, out Int32 antenna);

        /// <summary>
        /// segment is a WLanFrequencySegment stored per port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Port_FrequencySegment_Set(IntPtr handle, Int32 port, WLanFrequencySegment segment);

        /// <summary>
        /// This reads the segment for one port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Port_FrequencySegment_Get(IntPtr handle, Int32 port, out WLanFrequencySegment segment);

        /// <summary>
        /// This is the per-port counterpart of InputOffset_Set, with the same float type.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_InputOffset_Set(IntPtr handle, Int32 port, float offsetAsLoss);

        /// <summary>
        /// This reads the offset for one port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_InputOffset_Get(IntPtr handle, Int32 port, out float offsetAsLoss);

        /// <summary>
        /// This is a read-only total for each port. MIMO_SegmentTotalInputOffset_Get narrows it
        /// further by WLanFrequencySegment.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_TotalInputOffset_Get(IntPtr handle, Int32 port, out float offsetAsLoss);

        /// <summary>
        /// This adds a WLanFrequencySegment argument to the per-port total query.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_SegmentTotalInputOffset_Get(IntPtr handle, Int32 port, WLanFrequencySegment segment, out float offsetAsLoss);

        /// <summary>
        /// This is the per-port counterpart of GetParamValidity. port is inserted before the out
        /// flag.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_GetParamValidity(IntPtr handle, WLanParamId paramId, Int32 port, out Int32 valid);

        /// <summary>
        /// This sizes conflictIds for MIMO_GetParamConflicts with the same paramId and port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_GetParamNumConflicts(IntPtr handle, WLanParamId paramId, Int32 port, out Int32 numConflicts);

        /// <summary>
        /// SizeParamIndex = 4 refers to "length", because port comes before the array.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_GetParamConflicts(IntPtr handle, WLanParamId paramId, Int32 port, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Int32[] conflictIds, Int32 length, out Int32 numConflicts);

        /// <summary>
        /// The same delegate lifetime rule applies as for InstallParamConflictCallback. The port
        /// argument is inserted before the handler.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_InstallParamConflictCallback(IntPtr handle, WLanParamId paramId, Int32 port, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// Remove with the same paramId, port, delegate instance and userData that were used at
        /// install.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_RemoveParamConflictCallback(IntPtr handle, WLanParamId paramId, Int32 port, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// This is the per-port counterpart of GetMeasValidity.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_GetMeasValidity(IntPtr handle, WLanMeasId measId, Int32 port, out Int32 valid);

        /// <summary>
        /// This sizes conflictIds for MIMO_GetMeasConflicts with the same measId and port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_GetMeasNumConflicts(IntPtr handle, WLanMeasId measId, Int32 port, out Int32 numConflicts);

        /// <summary>
        /// SizeParamIndex = 4 refers to "length", because port comes before the array.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_GetMeasConflicts(IntPtr handle, WLanMeasId measId, Int32 port, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] Int32[] conflictIds, Int32 length, out Int32 numConflicts);

        /// <summary>
        /// Keep the delegate referenced while it is installed, as for the non-MIMO measurement
        /// conflict callback.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_InstallMeasConflictCallback(IntPtr handle, WLanMeasId measId, Int32 port, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// This needs the same delegate instance as the matching MIMO_InstallMeasConflictCallback.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_RemoveMeasConflictCallback(IntPtr handle, WLanMeasId measId, Int32 port, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// This sizes paramIds for MIMO_GetParamsAssociatedWithConflict with the same conflictId
        /// and port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_GetNumParamsAssociatedWithConflict(IntPtr handle, Int32 conflictId, Int32 port, out Int32 numParams);

        /// <summary>
        /// SizeParamIndex = 4 refers to "length", because port comes before the array.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_GetParamsAssociatedWithConflict(IntPtr handle, Int32 conflictId, Int32 port, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] WLanParamId[] paramIds, Int32 length, out Int32 numParams);
        #endregion

        #region MIMO Digitizer
        /// <summary>
        /// One call returns three out values together: the capture state, the trigger source and
        /// the external source.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_CaptureState_Get(IntPtr handle, Int32 digitizerIndex, out Common.CaptureState state, out WLanTriggerSource source, out Common.TriggerExternalSource externalSource);

        /// <summary>
        /// This is the per-digitizer counterpart of MIMO_MaxNumAvailablePorts_Get.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_MaxNumAvailablePorts_Get(IntPtr handle, Int32 digitizerIndex, out Int32 ports);

        /// <summary>
        /// syncOffset is a double stored per digitizer index.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_SyncOffset_Set(IntPtr handle, Int32 digitizerIndex, double syncOffset);

        /// <summary>
        /// This reads the sync offset for one digitizer.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_SyncOffset_Get(IntPtr handle, Int32 digitizerIndex, out double syncOffset);

        /// <summary>
        /// input is a WLanTriggerSyncSource for each digitizer. MIMO_DefaultDigitizerSyncSource_Set
        /// uses the same type without a digitizer index.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_SyncInput_Set(IntPtr handle, Int32 digitizerIndex, WLanTriggerSyncSource input);

        /// <summary>
        /// This reads the sync input for one digitizer.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_SyncInput_Get(IntPtr handle, Int32 digitizerIndex, out WLanTriggerSyncSource input);

        /// <summary>
        /// output uses the same WLanTriggerSyncSource type as the input setting, so the same enum
        /// values apply to both.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_SyncOutput_Set(IntPtr handle, Int32 digitizerIndex, WLanTriggerSyncSource output);

        /// <summary>
        /// This reads the sync output for one digitizer.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_SyncOutput_Get(IntPtr handle, Int32 digitizerIndex, out WLanTriggerSyncSource output);

        /// <summary>
        /// mode is a WLanLOOutputMode stored per digitizer.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_LOOutputMode_Set(IntPtr handle, Int32 digitizerIndex, WLanLOOutputMode mode);

        /// <summary>
        /// This reads the LO output mode for one digitizer.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_LOOutputMode_Get(IntPtr handle, Int32 digitizerIndex, out WLanLOOutputMode mode);

        /// <summary>
        /// This is the per-digitizer counterpart of RFAttenuationStep_Get.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_RFAttenuationStep_Get(IntPtr handle, Int32 digitizerIndex, out Int32 attenuationStep);

        /// <summary>
        /// This is the per-digitizer counterpart of RFCurrentAttenuation_Get.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_RFCurrentAttenuation_Get(IntPtr handle, Int32 digitizerIndex, out Int32 attenuation);

        /// <summary>
        /// This is the per-digitizer counterpart of RFCurrentPreAmp_Enabled_Get.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_RFCurrentPreAmp_Enabled_Get(IntPtr handle, Int32 digitizerIndex, out Int32 enabled);

        /// <summary>
        /// The argument order is handle, digitizerIndex, port, and then the Int32 flag.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_Port_Enable_Set(IntPtr handle, Int32 digitizerIndex, Int32 port, Int32 enabled);

        /// <summary>
        /// This reads the flag for one digitizer port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_Port_Enable_Get(IntPtr handle, Int32 digitizerIndex, Int32 port, out Int32 enabled);

        /// <summary>
        /// This maps one port of one digitizer to an antenna.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_Port_Antenna_Set(IntPtr handle, Int32 digitizerIndex, Int32 port, Int32 antenna);

        /// <summary>
        /// This reads the antenna for one digitizer port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_Port_Antenna_Get(IntPtr handle, Int32 digitizerIndex, Int32 port, out Int32 antenna);

        /// <summary>
        /// The segment is stored per digitizer and port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_Port_FrequencySegment_Set(IntPtr handle, Int32 digitizerIndex, Int32 port, WLanFrequencySegment segment);

        /// <summary>
        /// This reads the segment for one digitizer port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_Port_FrequencySegment_Get(IntPtr handle, Int32 digitizerIndex, Int32 port, out WLanFrequencySegment segment);

        /// <summary>
        /// The offset is a float stored per digitizer and port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_InputOffset_Set(IntPtr handle, Int32 digitizerIndex, Int32 port, float offsetAsLoss);

        /// <summary>
        /// This reads the offset for one digitizer port.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_InputOffset_Get(IntPtr handle, Int32 digitizerIndex, Int32 port, out float offsetAsLoss);

        /// <summary>
        /// This is the total offset for one port of one digitizer, and it is read-only.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_TotalInputOffset_Get(IntPtr handle, Int32 digitizerIndex, Int32 port, out float offsetAsLoss);

        /// <summary>
        /// This adds a WLanFrequencySegment to the per-digitizer, per-port total.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_SegmentTotalInputOffset_Get(IntPtr handle, Int32 digitizerIndex, Int32 port, WLanFrequencySegment segment, out float offsetAsLoss);

        /// <summary>
        /// paramId comes before digitizerIndex and port here. In the digitizer setters,
        /// digitizerIndex follows the handle directly.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_GetParamValidity(IntPtr handle, WLanParamId paramId, Int32 digitizerIndex, Int32 port, out Int32 valid);

        /// <summary>
        /// This sizes conflictIds for MIMO_Digitizer_GetParamConflicts.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_GetParamNumConflicts(IntPtr handle, WLanParamId paramId, Int32 digitizerIndex, Int32 port, out Int32 numConflicts);

        /// <summary>
        /// SizeParamIndex = 5 counts handle 0, paramId 1, digitizerIndex 2, port 3 and conflictIds
        /// 4, so it names length. Size the array from MIMO_Digitizer_GetParamNumConflicts.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_GetParamConflicts(IntPtr handle, WLanParamId paramId, Int32 digitizerIndex, Int32 port, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=5)] Int32[] conflictIds, Int32 length, out Int32 numConflicts);

        /// <summary>
        /// This is the per-digitizer, per-port counterpart of GetMeasValidity.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_GetMeasValidity(IntPtr handle, WLanMeasId measId, Int32 digitizerIndex, Int32 port, out Int32 valid);

        /// <summary>
        /// This sizes conflictIds for MIMO_Digitizer_GetMeasConflicts.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_GetMeasNumConflicts(IntPtr handle, WLanMeasId measId, Int32 digitizerIndex, Int32 port, out Int32 numConflicts);

        /// <summary>
        /// As in the parameter form, SizeParamIndex = 5 names length, because measId,
        /// digitizerIndex and port come before the array.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_GetMeasConflicts(IntPtr handle, WLanMeasId measId, Int32 digitizerIndex, Int32 port, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=5)] Int32[] conflictIds, Int32 length, out Int32 numConflicts);

        /// <summary>
        /// This sizes paramIds for MIMO_Digitizer_GetParamsAssociatedWithConflict.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_GetNumParamsAssociatedWithConflict(IntPtr handle, Int32 conflictId, Int32 digitizerIndex, Int32 port, out Int32 numParams);

        /// <summary>
        /// SizeParamIndex = 5 names length. The WLanParamId array is marshalled as its underlying
        /// integers.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_GetParamsAssociatedWithConflict(IntPtr handle, Int32 conflictId, Int32 digitizerIndex, Int32 port, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=5)] WLanParamId[] paramIds, Int32 length, out Int32 numParams);

        /// <summary>
        /// The delegate must stay referenced while it is installed. digitizerIndex and port come
        /// before the handler.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_InstallParamConflictCallback(IntPtr handle, WLanParamId paramId, Int32 digitizerIndex, Int32 port, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// Pass the same delegate instance and arguments that were used at install.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_RemoveParamConflictCallback(IntPtr handle, WLanParamId paramId, Int32 digitizerIndex, Int32 port, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// This is the measurement counterpart of MIMO_Digitizer_InstallParamConflictCallback, and
        /// the same lifetime rule holds.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_InstallMeasConflictCallback(IntPtr handle, WLanMeasId measId, Int32 digitizerIndex, Int32 port, afMeasure_Conflict_Handler_t handler, IntPtr userData);

        /// <summary>
        /// This needs the same delegate instance as the matching install.
        /// </summary>
        [DllImport("afMeasureWLanDll.dll")]
        public static extern int afMeasureWLanDll_MIMO_Digitizer_RemoveMeasConflictCallback(IntPtr handle, WLanMeasId measId, Int32 digitizerIndex, Int32 port, afMeasure_Conflict_Handler_t handler, IntPtr userData);
        #endregion
        #endregion

		#region Results
		#region General
		/// <summary>
		/// passFail is an Int32. The fail frequency and fail level imports that follow each read a
		/// separate value.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralMask_PassFail_Get(IntPtr handle,
																			out Int32 passFail);

		#region Channel Filter
		/// <summary>
		/// The relative and absolute fail frequencies are separate doubles.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralMask_FailRelativeFreq_Get(IntPtr handle,
																					 out double freq);

		/// <summary>
		/// This is the absolute counterpart of SpectralMask_FailRelativeFreq_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralMask_FailAbsoluteFreq_Get(IntPtr handle,
																					 out double freq);

		/// <summary>
		/// The fail level is a float, while the fail frequencies are doubles.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralMask_FailLevel_Get(IntPtr handle,
																			  out float level);
		#endregion

		/// <summary>
		/// The plain Get takes no result type. AveragePower_GetValue adds a Common.ResultType
		/// argument to choose which result type is read.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerProfile_AveragePower_Get(IntPtr handle,
																				 out float average);

		/// <summary>
		/// resultType sits between the handle and the out value, which is the order each GetValue
		/// import follows.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerProfile_AveragePower_GetValue(IntPtr handle,
																					 Common.ResultType resultType,
																					 out float average);

		/// <summary>
		/// peak is a float, the same as the average.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerProfile_PeakPower_Get(IntPtr handle, 
																			  out float peak);

		/// <summary>
		/// This is the result-type form of PowerProfile_PeakPower_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerProfile_PeakPower_GetValue(IntPtr handle, 
				Common.ResultType resultType,
																			  out float peak);

		#region Limit Mask -> not supported
		/// <summary>
		/// passFail is an Int32 flag.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerProfile_PassFail_Get(IntPtr handle, 
																			 out Int32 passFail);

		/// <summary>
		/// The rising edge has its own pass/fail flag and time import.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerProfile_RisingEdgePassFail_Get(IntPtr handle, 
																					   out Int32 passFail);

		/// <summary>
		/// time is a double.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerProfile_RisingEdgeTime_Get(IntPtr handle, 
																				   out double time);

		/// <summary>
		/// This is the result-type form of PowerProfile_RisingEdgeTime_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerProfile_RisingEdgeTime_GetValue(IntPtr handle, 
			Common.ResultType resultType,
																					   out double time);

		/// <summary>
		/// This is the falling-edge pass/fail flag, also an Int32.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerProfile_FallingEdgePassFail_Get(IntPtr handle, 
																						out Int32 passFail);

		/// <summary>
		/// time is a double.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerProfile_FallingEdgeTime_Get(IntPtr handle, 
																					out double time);

		/// <summary>
		/// This is the result-type form of PowerProfile_FallingEdgeTime_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerProfile_FallingEdgeTime_GetValue(IntPtr handle, 
			Common.ResultType resultType,
																						out double time);
		#endregion

		#region ModAcc
		/// <summary>
		/// systemType comes back as a WLanSystemType.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SystemType_Get(IntPtr handle,
																		 out WLanSystemType systemType);

		/// <summary>
		/// modType comes back as a WLanModulationType.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_ModulationType_Get(IntPtr handle,
																			 out WLanModulationType modType);

		/// <summary>
		/// DataRate_Get and DataRatekbps_Get are separate imports, and both return an Int32.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_DataRate_Get(IntPtr handle,
																	   out Int32 dataRate);

		/// <summary>
		/// This is separate from ModAcc_DataRate_Get and returns its own Int32.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_DataRatekbps_Get(IntPtr handle,
																		   out Int32 dataRate);

		/// <summary>
		/// numBits is an Int32.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_NumberOfPsduBits_Get(IntPtr handle,
																			   out Int32 numBits);

		/// <summary>
		/// numSymbols is an Int32.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_NumberOfPsduSymbols_Get(IntPtr handle,
																				  out Int32 numSymbols);

		/// <summary>
		/// freqError is a 4-byte float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_FreqError_Get(IntPtr handle,
																	   out float freqError);

		/// <summary>
		/// This is the result-type form of ModAcc_FreqError_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_FreqError_GetValue(IntPtr handle,
																		    Common.ResultType resultType,
																		    out float freqError);

		/// <summary>
		/// carrierLeak is a float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_CarrierLeak_Get(IntPtr handle,
																	   out float carrierLeak);

		/// <summary>
		/// This is the result-type form of ModAcc_CarrierLeak_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_CarrierLeak_GetValue(IntPtr handle,
																		    Common.ResultType resultType,
																		    out float carrierLeak);
		/// <summary>
		/// evm is a float. The composite, peak, data-carrier and pilot-carrier variants follow as
		/// separate imports.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmRms_Get(IntPtr handle,
																			   out float evm);

		/// <summary>
		/// This is the result-type form of ModAcc_EvmRms_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmRms_GetValue(IntPtr handle,
		                                                                 Common.ResultType resultType,
																		 out float evm);

		/// <summary>
		/// This is a separate import from ModAcc_EvmRms_Get, with the same float out.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_Composite_EvmRms_Get(IntPtr handle,
																			   out float evm);

		/// <summary>
		/// This is the result-type form of ModAcc_Composite_EvmRms_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_Composite_EvmRms_GetValue(IntPtr handle,
		                                                                           Common.ResultType resultType,
																				   out float evm);

		/// <summary>
		/// peakEvm is a float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmPeak_Get(IntPtr handle,
																					out float peakEvm);

		/// <summary>
		/// This is the result-type form of ModAcc_EvmPeak_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmPeak_GetValue(IntPtr handle,
		                                                                  Common.ResultType resultType,
																		  out float peakEvm);

		/// <summary>
		/// carrierIndex is an Int32 index, unlike the float EVM values.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmCarrierMin_Get(IntPtr handle,
																				  out Int32 carrierIndex);

		/// <summary>
		/// This is the counterpart of ModAcc_EvmCarrierMin_Get, also an Int32 index.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmCarrierMax_Get(IntPtr handle,
																				  out Int32 carrierIndex);

		/// <summary>
		/// This is EVM over the data carriers, as a float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmDataCarriers_Get(IntPtr handle,
																				  out float evm);

		/// <summary>
		/// This is the result-type form of ModAcc_EvmDataCarriers_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmDataCarriers_GetValue(IntPtr handle,
			Common.ResultType resultType,
																				   out float evm);

		/// <summary>
		/// This is EVM over the pilot carriers, as a float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmPilotCarriers_Get(IntPtr handle,
																				  out float evm);

		/// <summary>
		/// This is the result-type form of ModAcc_EvmPilotCarriers_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmPilotCarriers_GetValue(IntPtr handle,
			Common.ResultType resultType,
																				   out float evm);

		/// <summary>
		/// The RCE imports mirror the EVM set one for one, each with a float out.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_RceRms_Get(IntPtr handle,
																			   out float rce);

		/// <summary>
		/// This is the result-type form of ModAcc_RceRms_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_RceRms_GetValue(IntPtr handle,
		                                                                 Common.ResultType resultType,
																		 out float rce);

		/// <summary>
		/// This is the composite RCE, separate from ModAcc_RceRms_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_Composite_RceRms_Get(IntPtr handle,
																			   out float rce);

		/// <summary>
		/// This is the result-type form of ModAcc_Composite_RceRms_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_Composite_RceRms_GetValue(IntPtr handle,
		                                                                           Common.ResultType resultType,
																				   out float rce);

		/// <summary>
		/// peakRce is a float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_RcePeak_Get(IntPtr handle,
																					out float peakRce);

		/// <summary>
		/// This is the result-type form of ModAcc_RcePeak_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_RcePeak_GetValue(IntPtr handle,
		                                                                  Common.ResultType resultType,
																		  out float peakRce);

		/// <summary>
		/// This is RCE over the data carriers.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_RceDataCarriers_Get(IntPtr handle,
																				  out float rce);

		/// <summary>
		/// This is the result-type form of ModAcc_RceDataCarriers_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_RceDataCarriers_GetValue(IntPtr handle,
			Common.ResultType resultType,
																				   out float rce);

		/// <summary>
		/// This is RCE over the pilot carriers.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_RcePilotCarriers_Get(IntPtr handle,
																				  out float rce);

		/// <summary>
		/// This is the result-type form of ModAcc_RcePilotCarriers_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_RcePilotCarriers_GetValue(IntPtr handle,
			Common.ResultType resultType,
																				   out float rce);

		/// <summary>
		/// error is a float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SymbolClkError_Get(IntPtr handle,
																			 out float error);

		/// <summary>
		/// This is the result-type form of ModAcc_SymbolClkError_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SymbolClkError_GetValue(IntPtr handle,
																				 Common.ResultType resultType,
																				 out float error);

		/// <summary>
		/// The overall, upper and lower spectral flatness pass/fail flags are three separate Int32
		/// reads.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SpectralFlatnessOverallPassFail_Get(IntPtr handle,
																							 out Int32 passFail);

		/// <summary>
		/// This is the upper flag, read on its own.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SpectralFlatnessUpperPassFail_Get(IntPtr handle,
																							out Int32 passFail);

		/// <summary>
		/// This is the lower flag, read on its own.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SpectralFlatnessLowerPassFail_Get(IntPtr handle,
																							out Int32 passFail);

		/// <summary>
		/// iqGainImbalance is a float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_IQGainImbalance_Get(IntPtr handle,
																				   out float iqGainImbalance);

		/// <summary>
		/// This is the result-type form of ModAcc_IQGainImbalance_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_IQGainImbalance_GetValue(IntPtr handle,
		                                                                          Common.ResultType resultType,
                                                                                   out float iqGainImbalance);

		/// <summary>
		/// iqSkew is a float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_IQSkew_Get(IntPtr handle,
																	out float iqSkew);

		/// <summary>
		/// This is the result-type form of ModAcc_IQSkew_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_IQSkew_GetValue(IntPtr handle,
		                                                                 Common.ResultType resultType,
																		 out float iqSkew);

		/// <summary>
		/// format comes back as a WLanHTFormat.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_HTFormat_Get(IntPtr handle,
																	 out WLanHTFormat format);

		/// <summary>
		/// The out value is an Int32 named index.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_HTMCS_Get(IntPtr handle,
																	out Int32 index);

		/// <summary>
		/// The out parameter is named index, as in ModAcc_HTMCS_Get, and its value is an Int32.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_HTShortGIDetected_Get(IntPtr handle,
																	out Int32 index);

		/// <summary>
		/// pwr is a float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_HTCrossPower_Get(IntPtr handle,
																		  out float pwr);

		/// <summary>
		/// This is the result-type form of ModAcc_HTCrossPower_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_HTCrossPower_GetValue(IntPtr handle,
		                                                                       Common.ResultType resultType,
                                                                               out float pwr);

		/// <summary>
		/// ModAcc_MCS_Get and ModAcc_HTMCS_Get are separate imports with the same Int32 shape.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_MCS_Get(IntPtr handle,
																	out Int32 index);

		/// <summary>
		/// This is separate from ModAcc_HTShortGIDetected_Get and has the same Int32 shape.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_ShortGIDetected_Get(IntPtr handle,
																	out Int32 index);

		/// <summary>
		/// The value is one Int32. The signature describes no field layout inside it.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_LSig_Get(IntPtr handle, 
																  out Int32 value);

		/// <summary>
		/// This is one Int32, read on its own.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_HtSig1_Get(IntPtr handle, 
																	out Int32 value);

		/// <summary>
		/// This is one Int32, separate from ModAcc_HtSig1_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_HtSig2_Get(IntPtr handle, 
																	out Int32 value);

		/// <summary>
		/// This is one Int32.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_VhtSigA1_Get(IntPtr handle, 
																	  out Int32 value);

		/// <summary>
		/// This is one Int32, separate from ModAcc_VhtSigA1_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_VhtSigA2_Get(IntPtr handle, 
																	  out Int32 value);

		/// <summary>
		/// This is one Int32.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_VhtSigB_Get(IntPtr handle, 
																	 out Int32 value);

		/// <summary>
		/// passFail is an Int32. The HT-SIG CRC and VHT-SIG-A CRC statuses are separate reads.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_LSigParity_Status_Get(IntPtr handle,
																				out Int32 passFail);

		/// <summary>
		/// This is an Int32 status read on its own.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_HtSigCrc_Status_Get(IntPtr handle,
																				out Int32 passFail);

		/// <summary>
		/// This is an Int32 status read on its own.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_VhtSigACrc_Status_Get(IntPtr handle,
																				out Int32 passFail);

		/// <summary>
		/// pwr is a float, separate from ModAcc_HTCrossPower_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_CrossPower_Get(IntPtr handle,
		                                                                out float pwr);

		/// <summary>
		/// This is the result-type form of ModAcc_CrossPower_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_CrossPower_GetValue(IntPtr handle,
		                                                                     Common.ResultType resultType,
																			 out float pwr);

		/// <summary>
		/// It has no ModAcc_ prefix but returns a float as ModAcc_FreqError_Get does.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MeanFrequencyError_Get(IntPtr handle,
		                                                                 out float freqError);

		/// <summary>
		/// This is the result-type form of MeanFrequencyError_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MeanFrequencyError_GetValue(IntPtr handle, 
                                                                              Common.ResultType resultType,
																			  out float freqError);

		/// <summary>
		/// clkError is a float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MeanSymbolClkError_Get(IntPtr handle,
																		 out float clkError);

		/// <summary>
		/// This is the result-type form of MeanSymbolClkError_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MeanSymbolClkError_GetValue(IntPtr handle, 
																			   Common.ResultType resultType,
                                                                               out float clkError);

		#endregion

		/// <summary>
		/// bandwidth is an 8-byte double.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_OBW_Get(IntPtr handle,
														  out double bandwidth);

		/// <summary>
		/// This is the result-type form of OBW_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_OBW_GetValue(IntPtr handle,
															   Common.ResultType resultType,
															   out double bandwidth);

		/// <summary>
		/// position is a double.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_Position_Get(IntPtr handle,
															  out double position);

		/// <summary>
		/// This is the result-type form of Burst_Position_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_Position_GetValue(IntPtr handle,
																  Common.ResultType resultType,
																		   out double position);

		/// <summary>
		/// length is a double, not an integer count.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_Length_Get(IntPtr handle,
																   out double length);

		/// <summary>
		/// This is the result-type form of Burst_Length_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Burst_Length_GetValue(IntPtr handle,
																Common.ResultType resultType,
                                                                        out double length);

		/// <summary>
		/// The length read here sizes both arrays for PowerVsFreq_GetTrace and
		/// PowerVsFreq_GetTraceValue.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerVsFreq_GetTraceLength(IntPtr handle, 
																			  out Int32 length);

		/// <summary>
		/// SizeParamIndex = 3 refers to "points". Get the size from PowerVsFreq_GetTraceLength and
		/// allocate both arrays to at least that length.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerVsFreq_GetTrace(IntPtr handle, 
																		[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] freq, 
																		[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] power, 
																		Int32 points);


		/// <summary>
		/// SizeParamIndex = 4 names points here. resultType at index 1 moves the arrays to indexes
		/// 2 and 3.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerVsFreq_GetTraceValue(IntPtr handle, 
			Common.ResultType resultType,
																		[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] freq, 
																		[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] power, 
																		Int32 points);

		/// <summary>
		/// This count sizes both arrays for SpectralMaskVsFreq_GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralMaskVsFreq_GetTraceLength(IntPtr handle, 
																					 out Int32 length);

		/// <summary>
		/// Size both arrays from SpectralMaskVsFreq_GetTraceLength.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_SpectralMaskVsFreq_GetTrace(IntPtr handle, 
																			   [In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] freq, 
																			   [In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] power, 
																			   Int32 points);

		/// <summary>
		/// This count sizes both arrays for PowerVsTime_GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerVsTime_GetTraceLength(IntPtr handle, 
																			  out Int32 length);

		/// <summary>
		/// Size both arrays from PowerVsTime_GetTraceLength.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PowerVsTime_GetTrace(IntPtr handle, 
																		[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] time, 
																		[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] power, 
																		Int32 points);

		/// <summary>
		/// This count is for CapturePowerVsTime_GetTrace and is separate from
		/// PowerVsTime_GetTraceLength.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_CapturePowerVsTime_GetTraceLength(
																					 IntPtr handle,
																					 out Int32 length);

		/// <summary>
		/// SizeParamIndex = 3 names points, and time and power are paired by index. A double[] is
		/// blittable, so the marshaller pins the managed array and the native side writes straight
		/// into it.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_CapturePowerVsTime_GetTrace(
																			   IntPtr handle,
																			   [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] time,
																			   [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power,
																			   Int32 points);

		/// <summary>
		/// resultType at index 1 moves points to index 4.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_CapturePowerVsTime_GetTraceValue(
																					IntPtr handle,
																					Common.ResultType resultType,
																					[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] time,
																					[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power,
																					Int32 points);

		/// <summary>
		/// This count sizes time and freqError for PreambleFrequencyError_GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PreambleFrequencyError_GetTraceLength(
																						 IntPtr handle,
																						 out Int32 length);

		/// <summary>
		/// SizeParamIndex = 3 names points, and time and freqError are paired by index.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PreambleFrequencyError_GetTrace(
																				   IntPtr handle,
																				   [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] time,
																				   [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freqError,
																				   Int32 points);

		/// <summary>
		/// resultType at index 1 moves points to index 4.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_PreambleFrequencyError_GetTraceValue(
																						IntPtr handle,
																						Common.ResultType resultType,
																						[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] time,
																						[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] freqError,
																						Int32 points);

		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_Constellation_GetTraceLength(IntPtr handle, 
	out Int32 length);

		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_Constellation_GetTrace(IntPtr handle, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] I, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] Q, 
																			Int32 points);

		/// <summary>
		/// This count sizes the arrays for ModAcc_ReferenceConstellation_GetTrace. It is read
		/// separately from the measured constellation length.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_ReferenceConstellation_GetTraceLength(IntPtr handle, 
	out Int32 length);

		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_ReferenceConstellation_GetTrace(IntPtr handle, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] I, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] Q, 
																			Int32 points);

		/// <summary>
		/// This count sizes carrier and evm for ModAcc_EvmVsCarrier_GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmVsCarrier_GetTraceLength(IntPtr handle, 
	out Int32 length);

		/// <summary>
		/// carrier and evm are both doubles paired by index, sized by points at index 3.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmVsCarrier_GetTrace(IntPtr handle, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] carrier, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] evm, 
																			Int32 points);

		/// <summary>
		/// This count sizes symbol and evm for ModAcc_EvmVsSymbol_GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmVsSymbol_GetTraceLength(IntPtr handle, 
	out Int32 length);

		/// <summary>
		/// symbol and evm are paired by index.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmVsSymbol_GetTrace(IntPtr handle, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] symbol, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] evm, 
																			Int32 points);

		/// <summary>
		/// resultType at index 1 moves points to index 4.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmVsSymbol_GetTraceValue(IntPtr handle, 
			Common.ResultType resultType,
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] symbol, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] evm, 
																			Int32 points);

		/// <summary>
		/// This count is for ModAcc_EvmRmsVsCarrier_GetTrace and is separate from the EvmVsCarrier
		/// length.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmRmsVsCarrier_GetTraceLength(IntPtr handle, 
	out Int32 length);

		/// <summary>
		/// carrier and evm are paired by index, sized by points.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_EvmRmsVsCarrier_GetTrace(IntPtr handle, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] carrier, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] evm, 
																			Int32 points);

		/// <summary>
		/// This count sizes carrier and power for ModAcc_SpectralFlatness_GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SpectralFlatness_GetTraceLength(IntPtr handle, 
	out Int32 length);

		/// <summary>
		/// carrier and power are paired by index.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SpectralFlatness_GetTrace(IntPtr handle, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] carrier, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] power, 
																			Int32 points);

		/// <summary>
		/// resultType at index 1 moves points to index 4.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SpectralFlatness_GetTraceValue(IntPtr handle, 
			Common.ResultType resultType,
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] carrier, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] power, 
																			Int32 points);

		/// <summary>
		/// This count is for the lower limit trace and is read separately from the measured
		/// flatness trace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SpectralFlatnessLowerLimit_GetTraceLength(IntPtr handle, 
	out Int32 length);

		/// <summary>
		/// carrier and power are paired by index, sized from
		/// ModAcc_SpectralFlatnessLowerLimit_GetTraceLength.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SpectralFlatnessLowerLimit_GetTrace(IntPtr handle, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] carrier, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] power, 
																			Int32 points);

		/// <summary>
		/// This count is for the upper limit trace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SpectralFlatnessUpperLimit_GetTraceLength(IntPtr handle, 
	out Int32 length);

		/// <summary>
		/// carrier and power are paired by index, sized from
		/// ModAcc_SpectralFlatnessUpperLimit_GetTraceLength.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_SpectralFlatnessUpperLimit_GetTrace(IntPtr handle, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] carrier, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] power, 
																			Int32 points);

		/// <summary>
		/// This count sizes index and error for ModAcc_ClockErrorVsTime_GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_ClockErrorVsTime_GetTraceLength(IntPtr handle,
																						 out Int32 length);

		/// <summary>
		/// index and error are both double arrays paired by position.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_ClockErrorVsTime_GetTrace(IntPtr handle,
																			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] index,
																			[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] error,
																			 Int32 points);

		/// <summary>
		/// resultType at index 1 moves points to index 4.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ModAcc_ClockErrorVsTime_GetTraceValue(IntPtr handle,
																						Common.ResultType resultType, 
																						[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] index,
																						[In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] error,
																						Int32 points);

		/// <summary>
		/// This count sizes power and probability for Ccdf_GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Ccdf_GetTraceLength(IntPtr handle, out Int32 length);

		/// <summary>
		/// power and probability are paired by index. SizeParamIndex = 3 names points.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Ccdf_GetTrace(IntPtr handle, [In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] power,
																[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] probability, 
																Int32 points);

		/// <summary>
		/// This count sizes carrier and conditionNumber for MIMO_MatrixConditionNumber_GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MIMO_MatrixConditionNumber_GetTraceLength(IntPtr handle, out Int32 length);

		/// <summary>
		/// carrier and conditionNumber are paired by index.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MIMO_MatrixConditionNumber_GetTrace(IntPtr handle, 
																					[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] carrier, 
																					[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] double[] conditionNumber, 
																					Int32 points);

		/// <summary>
		/// The trace length depends on the stream. Query it with the same stream value that is
		/// later passed to GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ChannelFrequencyResponse_GetTraceLength(IntPtr handle, 
	Int32 stream, out Int32 length);

		/// <summary>
		/// SizeParamIndex = 4 refers to "points", because stream comes before the arrays.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ChannelFrequencyResponse_GetTrace(IntPtr handle, Int32 stream,
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] carrier, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] power, 
																			Int32 points);

		/// <summary>
		/// resultType and stream both come before the arrays, so SizeParamIndex = 5 names points.
		/// The indexes run handle 0, resultType 1, stream 2, carrier 3 and power 4.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ChannelFrequencyResponse_GetTraceValue(IntPtr handle, 
																						 Common.ResultType resultType,
	Int32 stream,
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=5)] double[] carrier, 
																			[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=5)] double[] power, 
																			Int32 points);

		/// <summary>
		/// numResults sizes acpResults for ACP_Get and ACP_GetValues.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ACP_GetResultsLength(IntPtr handle, 
																	 out Int32 numResults);

		/// <summary>
		/// Size acpResults from ACP_GetResultsLength. SizeParamIndex = 2 refers to numResults.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ACP_Get(IntPtr handle, 
															[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] acpResults, 
															Int32 numResults);

		/// <summary>
		/// resultType at index 1 moves numResults to index 3.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_ACP_GetValues(IntPtr handle, 
			Common.ResultType resultType,
															[In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] float[] acpResults, 
															Int32 numResults);
		#endregion
		#endregion

		#region MIMO Results
		/// <summary>
		/// antenna is an Int32 read through the given handle.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MIMO_Antenna_Get(IntPtr handle, out Int32 antenna);

		/// <summary>
		/// segment comes back as a WLanFrequencySegment.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MIMO_FrequencySegment_Get(IntPtr handle, out WLanFrequencySegment segment);

		/// <summary>
		/// Two float outs return the real and imaginary parts for one stream index.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MIMO_ChannelMatrixElement_Cartesian_Get(IntPtr handle, Int32 stream, out float pReal, out float pImaginary);

		/// <summary>
		/// This is the polar counterpart of MIMO_ChannelMatrixElement_Cartesian_Get, with the same
		/// stream argument and two float outs.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MIMO_ChannelMatrixElement_Polar_Get(IntPtr handle, Int32 stream, out float pMagnitude, out float pAngle);

		/// <summary>
		/// The antenna results set handle is used as the handle argument of the result getters.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MIMO_AntennaResultsSet_Get(IntPtr handle, Int32 antenna, out IntPtr resultsSetHandle);

		/// <summary>
		/// This adds a WLanFrequencySegment to pick the results set for one antenna and segment.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MIMO_AntennaSegmentResultsSet_Get(IntPtr handle, Int32 antenna, WLanFrequencySegment segment, out IntPtr resultsSetHandle);

		/// <summary>
		/// streams is an Int32 count. The Stream_ imports below take a stream index.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_MIMO_NumStreamsAnalysed_Get(IntPtr handle, out Int32 streams);

		#region Measurements
		#region ModAcc
		/// <summary>
		/// The Channel_ imports take no stream index, while most Stream_ imports below take one.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_EvmRms_Get(IntPtr handle, out float evm);

		/// <summary>
		/// This is the result-type form of Channel_EvmRms_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_EvmRms_GetValue(IntPtr handle, Common.ResultType resultType, out float evm);

		/// <summary>
		/// This is a float out over the data carriers.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_EvmDataCarriers_Get(IntPtr handle, out float evm);

		/// <summary>
		/// This is the result-type form of Channel_EvmDataCarriers_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_EvmDataCarriers_GetValue(IntPtr handle, Common.ResultType resultType, out float evm);

		/// <summary>
		/// This is a float out over the pilot carriers.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_EvmPilotCarriers_Get(IntPtr handle, out float evm);

		/// <summary>
		/// This is the result-type form of Channel_EvmPilotCarriers_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_EvmPilotCarriers_GetValue(IntPtr handle, Common.ResultType resultType, out float evm);

		/// <summary>
		/// The Channel_ RCE imports mirror the EVM ones.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_RceRms_Get(IntPtr handle, out float rce);

		/// <summary>
		/// This is the result-type form of Channel_RceRms_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_RceRms_GetValue(IntPtr handle, Common.ResultType resultType, out float rce);

		/// <summary>
		/// This is RCE over the data carriers.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_RceDataCarriers_Get(IntPtr handle, out float rce);

		/// <summary>
		/// This is the result-type form of Channel_RceDataCarriers_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_RceDataCarriers_GetValue(IntPtr handle, Common.ResultType resultType, out float rce);

		/// <summary>
		/// This is RCE over the pilot carriers.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_RcePilotCarriers_Get(IntPtr handle, out float rce);

		/// <summary>
		/// This is the result-type form of Channel_RcePilotCarriers_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_RcePilotCarriers_GetValue(IntPtr handle, Common.ResultType resultType, out float rce);

		/// <summary>
		/// power is a float.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_CrossPower_Get(IntPtr handle, out float power);

		/// <summary>
		/// This is the result-type form of Channel_CrossPower_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Channel_CrossPower_GetValue(IntPtr handle, Common.ResultType resultType, out float power);

		/// <summary>
		/// The Stream_Composite imports take no stream index, unlike the other Stream_ imports.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_Composite_EvmRms_Get(IntPtr handle, out float evm);

		/// <summary>
		/// This is the result-type form of Stream_Composite_EvmRms_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_Composite_EvmRms_GetValue(IntPtr handle, Common.ResultType resultType, out float evm);

		/// <summary>
		/// This is composite RCE and also takes no stream index.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_Composite_RceRms_Get(IntPtr handle, out float rce);

		/// <summary>
		/// This is the result-type form of Stream_Composite_RceRms_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_Composite_RceRms_GetValue(IntPtr handle, Common.ResultType resultType, out float rce);

		/// <summary>
		/// The stream index follows the handle directly.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmRms_Get(IntPtr handle, Int32 stream, out float evm);

		/// <summary>
		/// In the Stream_ GetValue imports, resultType comes before stream.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmRms_GetValue(IntPtr handle, Common.ResultType resultType, Int32 stream, out float evm);

		/// <summary>
		/// This is data-carrier EVM for one stream.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmDataCarriers_Get(IntPtr handle, Int32 stream, out float evm);

		/// <summary>
		/// This is the result-type form of Stream_EvmDataCarriers_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmDataCarriers_GetValue(IntPtr handle, Common.ResultType resultType, Int32 stream, out float evm);

		/// <summary>
		/// This is pilot-carrier EVM for one stream.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmPilotCarriers_Get(IntPtr handle, Int32 stream, out float evm);

		/// <summary>
		/// This is the result-type form of Stream_EvmPilotCarriers_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmPilotCarriers_GetValue(IntPtr handle, Common.ResultType resultType, Int32 stream, out float evm);

		/// <summary>
		/// This is RMS RCE for one stream.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_RceRms_Get(IntPtr handle, Int32 stream, out float rce);

		/// <summary>
		/// This is the result-type form of Stream_RceRms_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_RceRms_GetValue(IntPtr handle, Common.ResultType resultType, Int32 stream, out float rce);

		/// <summary>
		/// This is data-carrier RCE for one stream.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_RceDataCarriers_Get(IntPtr handle, Int32 stream, out float rce);

		/// <summary>
		/// This is the result-type form of Stream_RceDataCarriers_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_RceDataCarriers_GetValue(IntPtr handle, Common.ResultType resultType, Int32 stream, out float rce);

		/// <summary>
		/// This is pilot-carrier RCE for one stream.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_RcePilotCarriers_Get(IntPtr handle, Int32 stream, out float rce);

		/// <summary>
		/// This is the result-type form of Stream_RcePilotCarriers_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_RcePilotCarriers_GetValue(IntPtr handle, Common.ResultType resultType, Int32 stream, out float rce);


		/// <summary>
		/// The length is reported per stream index.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmVsCarrier_GetTraceLength(IntPtr handle, Int32 stream, out Int32 length);

		/// <summary>
		/// The size must be queried with the same stream. SizeParamIndex = 4 refers to "points".
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmVsCarrier_GetTrace(IntPtr handle, Int32 stream, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] carrier, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] evm, Int32 points);

		/// <summary>
		/// This is a per-stream length for Stream_EvmRmsVsCarrier_GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmRmsVsCarrier_GetTraceLength(IntPtr handle, Int32 stream, out Int32 length);

		/// <summary>
		/// stream at index 1 puts points at index 4.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmRmsVsCarrier_GetTrace(IntPtr handle, Int32 stream, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] carrier, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] evm, Int32 points);

		/// <summary>
		/// resultType and stream come before the arrays, so SizeParamIndex = 5 names points.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmRmsVsCarrier_GetTraceValue(IntPtr handle, Common.ResultType resultType, Int32 stream, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] carrier, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] evm, Int32 points);

		/// <summary>
		/// This is a per-stream length for Stream_EvmVsSymbol_GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmVsSymbol_GetTraceLength(IntPtr handle, Int32 stream, out Int32 length);

		/// <summary>
		/// symbol and evm are paired by index, sized by points at index 4.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_EvmVsSymbol_GetTrace(IntPtr handle, Int32 stream, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] symbol, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] evm, Int32 points);

		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_Constellation_GetTraceLength(IntPtr handle, Int32 stream, out Int32 length);

		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_Constellation_GetTrace(IntPtr handle, Int32 stream, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] I, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] Q, Int32 points);

		/// <summary>
		/// This is a per-stream length for the reference constellation.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_ReferenceConstellation_GetTraceLength(IntPtr handle, Int32 stream, out Int32 length);

		/// <summary>
		/// This has the same layout as Stream_Constellation_GetTrace.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")]
		public static extern int afMeasureWLanDll_Stream_ReferenceConstellation_GetTrace(IntPtr handle, Int32 stream, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] I, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] Q, Int32 points);
		#endregion
		#endregion
		#endregion

		#region Capture data query
		/// <summary>
		/// SizeParamIndex = 3 refers to "length". Size both arrays from
		/// CaptureData_IQData_GetLength. IData and QData are paired by index.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_CaptureData_IQData_Get(IntPtr handle, 
																		  [In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] 
																		  float[] IData,
																		  [In,Out,MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)]
																		  float[] QData,
																		  Int32 length);  

		/// <summary>
		/// This length sizes both IData and QData for CaptureData_IQData_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_CaptureData_IQData_GetLength(IntPtr handle, 
																				out Int32 length);

		/// <summary>
		/// tag is a double.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_CaptureData_IQDataTag_Get(IntPtr handle, 
																			 out double tag);  

		/// <summary>
		/// key is a double.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_CaptureData_IQDataKey_Get(IntPtr handle, 
																			 out double key);  

		/// <summary>
		/// This is a double read from the capture data, separate from CentreFrequency_Get.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_CaptureData_CentreFrequency_Get(IntPtr handle, 
																				   out double freq);  

		/// <summary>
		/// The sampling frequency is a double.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_CaptureData_SamplingFrequency_Get(IntPtr handle, 
																					 out double freq);  

		/// <summary>
		/// The out parameter is named freq but typed float, so it returns four bytes.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_CaptureData_CorrectionFactor_Get(IntPtr handle, 
																					out float freq);  

		/// <summary>
		/// Clear takes only the handle and returns nothing but the Int32.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_CaptureData_Clear(IntPtr handle);  

		/// <summary>
		/// The file name is marshalled as ANSI, the DllImport default.
		/// </summary>
		[DllImport("afMeasureWLanDll.dll")] 
		public static extern int afMeasureWLanDll_CaptureData_Save(IntPtr handle, 
																	string filename);  
		#endregion
	}
}
