/*
 * Declares the managed entry points into the native spectrum measurement library, one static
 * extern per native export, grouped into regions: object lifetime, digitizer assignment, error
 * text, validity and conflicts, run control, front-end and trigger settings, measurement settings,
 * result retrieval and captured IQ data. A native object is created to obtain a handle, that
 * handle is the first argument of almost every other call, and it is released through the destroy
 * call. Every import returns an Int32 status and delivers data through out parameters or
 * caller-allocated arrays. Variable-length data is fetched in three steps: query the length,
 * allocate managed arrays of that size, then fetch.
 */
using System;
using System.Text;
using System.Security;
using System.Runtime.InteropServices;


using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// The class has no access modifier, so it is internal to its assembly and only code in that
	/// assembly can make these raw calls. The native library is loaded on the first call to any
	/// member, not when the class is referenced. A missing DLL therefore raises
	/// DllNotFoundException, and a missing export raises EntryPointNotFoundException, at that first
	/// call rather than at startup.
	/// </summary>
	class Imports
	{
		#region IVI
		/// <summary>
		/// The pointer written to ptrID is the handle that the instance calls below take as their
		/// first argument. It must not be passed to any of them after it has been given to
		/// afMeasureSpectrumDll_DestroyObject.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_CreateObject( out IntPtr ptrID );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_DestroyObject( IntPtr ptrID );

		/// <summary>
		/// Takes no handle, so it can be called before any object is created. SizeConst = 4 fixes
		/// the marshalled size at four Int32 values, so the caller must supply an array of at least
		/// four elements.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_GetVersion( [Out][MarshalAs( UnmanagedType.LPArray, SizeConst = 4 )] Int32[] version );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Reset( IntPtr handle );
		#endregion

		#region Configuration
		/// <summary>
		/// Both resource strings are marshalled as null-terminated ANSI strings using the system
		/// code page, so characters outside that code page do not survive the conversion.
		/// freqStandardIsInternal is a plain Int32 rather than bool, so the caller chooses the
		/// exact numeric value that reaches native code.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_AssignDigitizerByResource( IntPtr handle, [MarshalAs( UnmanagedType.LPStr )] string pLOResourceString, [MarshalAs( UnmanagedType.LPStr )] string pRFResourceString, Int32 freqStandardIsInternal );

		/// <summary>
		/// Attaches an already-open digitizer by its handle instead of opening it from resource
		/// strings.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_AssignDigitizerByInstance( IntPtr handle, IntPtr digitizerHandle );

		/// <summary>
		/// Returns the previously assigned digitizer handle through pDigitizerHandle.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_UnassignDigitizerByInstance( IntPtr handle, out IntPtr pDigitizerHandle );
		#endregion

		#region Error Handling
		/// <summary>
		/// First half of a two-step text fetch: this call reports the message length for errorCode.
		/// The caller then sizes a buffer to that length and passes it to
		/// afMeasureSpectrumDll_GetErrorMsg.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_GetErrorMsgLength( IntPtr handle, Int32 errorCode, out Int32 pLength );

		/// <summary>
		/// Under the default ANSI character set, a StringBuilder is marshalled as a writable char
		/// buffer whose text is read back after the call. Its capacity must be at least
		/// bufferLength. Example: if pLength came back as 64, create new StringBuilder(64) and pass
		/// 64 here.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_GetErrorMsg( IntPtr handle, Int32 errorCode, StringBuilder pBuffer, Int32 bufferLength );
		#endregion

		#region Validity
		/// <summary>
		/// Validity is reported through an Int32 out value rather than as the return value, because
		/// the return value is reserved for the status code.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_GetParamValidity( IntPtr handle, SpectrumParamId paramId, out Int32 pValid );
		#endregion

		#region Conflict Handling
		/// <summary>
		/// Gives the element count used to size the array for
		/// afMeasureSpectrumDll_GetParamConflicts.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_GetParamNumConflicts( IntPtr handle, SpectrumParamId paramId, out Int32 pNumConflicts );

		/// <summary>
		/// SizeParamIndex is zero-based over this signature (handle 0, paramId 1, pConflictIds 2,
		/// length 3), so it points the marshaller at length. The array must hold at least length
		/// elements. Example: if the count query returned 3, allocate new Int32[3] and pass 3.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_GetParamConflicts( IntPtr handle, SpectrumParamId paramId, [Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Int32[] pConflictIds, Int32 length, out Int32 pNumConflicts );

		/// <summary>
		/// The delegate is converted into a native function pointer. The garbage collector cannot
		/// see that native code holds this pointer, so the managed delegate must stay referenced
		/// for as long as it is installed. Otherwise it can be collected, and a later callback
		/// would run into freed code. userData passes through as a raw pointer without conversion.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_InstallParamConflictCallback( IntPtr handle, SpectrumParamId paramId, afMeasure_Conflict_Handler_t handler, IntPtr userData );

		/// <summary>
		/// Takes the same handler and userData pair as the install call, so the caller must keep
		/// both values in order to remove the installation.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_RemoveParamConflictCallback( IntPtr handle, SpectrumParamId paramId, afMeasure_Conflict_Handler_t handler, IntPtr userData );

		/// <summary>
		/// The measurement-level validity and conflict calls mirror the parameter-level ones above,
		/// keyed by SpectrumMeasId instead of SpectrumParamId.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_GetMeasValidity( IntPtr handle, SpectrumMeasId measId, out Int32 pValid );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_GetMeasNumConflicts( IntPtr handle, SpectrumMeasId measId, out Int32 pNumConflicts );

		/// <summary>
		/// Same count-then-fill pattern as the parameter version, with SizeParamIndex = 3 again
		/// selecting length.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_GetMeasConflicts( IntPtr handle, SpectrumMeasId measId, [Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Int32[] pConflictIds, Int32 length, out Int32 pNumConflicts );

		/// <summary>
		/// The delegate-lifetime rule of the parameter callback applies here as well: keep the
		/// delegate referenced for as long as it is installed.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_InstallMeasConflictCallback( IntPtr handle, SpectrumMeasId measId, afMeasure_Conflict_Handler_t handler, IntPtr userData );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_RemoveMeasConflictCallback( IntPtr handle, SpectrumMeasId measId, afMeasure_Conflict_Handler_t handler, IntPtr userData );

		/// <summary>
		/// Reverse lookup that starts from a conflict id, such as one returned by the Get*Conflicts
		/// arrays, and leads to the parameters involved in that conflict. It returns the count used
		/// to size the following call's array.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_GetNumParamsAssociatedWithConflict( IntPtr handle, Int32 conflictId, out Int32 pNumParams );

		/// <summary>
		/// The SpectrumParamId array is sized by length at zero-based index 3 (handle 0, conflictId
		/// 1, paramsIds 2, length 3).
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_GetParamsAssociatedWithConflict( IntPtr handle, Int32 conflictId, [Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] SpectrumParamId[] paramsIds, Int32 length, out Int32 pNumParams );
		#endregion

		#region Measurement Control
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_Start( IntPtr handle );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_Abort( IntPtr handle );

		/// <summary>
		/// state is an Int32 rather than bool, which keeps the argument a fixed four bytes whatever
		/// bool marshalling would otherwise choose.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_Enabled_Set( IntPtr handle, SpectrumMeasId measId, Int32 state );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_Enabled_Get( IntPtr handle, SpectrumMeasId measId, out Int32 pState );

		/// <summary>
		/// The ResultType enum is marshalled as its underlying integer, so any value, named or not,
		/// reaches native code unchanged.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ResultTypes_Set( IntPtr handle, SpectrumMeasId measId, ResultType resultTypes );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ResultTypes_Get( IntPtr handle, SpectrumMeasId measId, out ResultType resultTypes );

		/// <summary>
		/// MaxIterationCount, StatisticsOptions and IterationCount are each addressed by both a
		/// measurement id and a ResultType value.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_MaxIterationCount_Set( IntPtr handle, SpectrumMeasId measId, ResultType resultTypes, Int32 value );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_MaxIterationCount_Get( IntPtr handle, SpectrumMeasId measId, ResultType resultType, out Int32 value );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_StatisticsOptions_Set( IntPtr handle, SpectrumMeasId measId, ResultType resultTypes, StatisticsOptions options );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_StatisticsOptions_Get( IntPtr handle, SpectrumMeasId measId, ResultType resultTypes, out StatisticsOptions options );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ValidResultTypes_Get( IntPtr handle, SpectrumMeasId measId, out ResultType resultTypes );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Reset_IterationCount( IntPtr handle, SpectrumMeasId measId, ResultType resultTypes );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_IterationCount_Get( IntPtr handle, SpectrumMeasId measId, ResultType resultType, out Int32 value );

		/// <summary>
		/// The native code writes an out enum as a raw integer that C# does not check. pState can
		/// therefore hold a value that matches no named CaptureState member.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_CaptureState_Get( IntPtr handle, out CaptureState pState );

		/// <summary>
		/// Reports the running state as an Int32 flag through pRunning, separately from the capture
		/// state above.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_RunState_Get( IntPtr handle, out Int32 pRunning );

		/// <summary>
		/// The aborted-measurement delegate becomes a native function pointer, so it must stay
		/// referenced from managed code for as long as native code may call it.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_InstallMeasAbortedCallback( IntPtr handle, afMeasure_Aborted_Handler_t handler, IntPtr userData );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_RunMode_Set( IntPtr handle, RunMode runMode );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_RunMode_Get( IntPtr handle, out RunMode pRunMode );

		/// <summary>
		/// Both this call and afMeasureSpectrumDll_ResultsSetDuplicate_Get return a results-set
		/// handle as a raw IntPtr. The marshaller does not manage the lifetime of these handles.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ResultsSet_Get( IntPtr handle, out IntPtr pResultsSetHandle );

		/// <summary>
		/// Two separate flags: results available, and new results available
		/// (afMeasureSpectrumDll_Measurement_NewResultsAvailable_Get). Each is reported as an Int32
		/// through its out parameter.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_ResultsAvailable_Get( IntPtr handle, out Int32 pAvailable );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_NewResultsAvailable_Get( IntPtr handle, out Int32 pAvailable );

		/// <summary>
		/// Follows the same delegate-lifetime rule as the other installers: keep the handler
		/// referenced for as long as native code may call it.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_InstallResultsAvailableCallback( IntPtr handle, afMeasure_ResultsAvailable_Handler_t handler, IntPtr userData );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ResultsSetDuplicate_Get( IntPtr handle, out IntPtr pResultsSetDuplicateHandle );
		#endregion

		#region Frontend Settings
		/// <summary>
		/// Each marshalled type must match the native parameter width exactly. Offsets and levels
		/// here are Single (four bytes), while frequencies are Double (eight bytes). Changing one
		/// to the other misreads the argument on the native side.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_InputOffset_Set( IntPtr handle, Single offsetAsLoss );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_InputOffset_Get( IntPtr handle, out Single pOffsetAsLoss );

		/// <summary>
		/// This total offset can only be read; no setter is declared.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_TotalInputOffset_Get( IntPtr handle, out Single pOffsetAsLoss );

		/// <summary>
		/// The loss handler is also a delegate turned into a function pointer, so it must stay
		/// referenced while installed.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_InstallGetLossHandler( IntPtr handle, afMeasure_GetLoss_Handler_t handler, IntPtr userData );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_RefLevel_Set( IntPtr handle, Single level );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_RefLevel_Get( IntPtr handle, out Single pLevel );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_AttenuatorMode_Set( IntPtr handle, AttenuatorMode attenuatorMode );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_AttenuatorMode_Get( IntPtr handle, out AttenuatorMode pAttenuatorMode );

		/// <summary>
		/// The pre-amp state and the attenuation travel as Int32 values in both directions.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_RFPreAmp_Enabled_Set( IntPtr handle, Int32 state );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_RFPreAmp_Enabled_Get( IntPtr handle, out Int32 pState );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_RFAttenuation_Set( IntPtr handle, Int32 attenuation );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_RFAttenuation_Get( IntPtr handle, out Int32 pAttenuation );

		/// <summary>
		/// Frequencies cross the boundary as Double, in line with the other frequency, span and
		/// time values in this class.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_CentreFrequency_Set( IntPtr handle, Double frequency );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_CentreFrequency_Get( IntPtr handle, out Double pFrequency );
		#endregion

		#region Trigger
		/// <summary>
		/// Trigger delay is a Double, but trigger level (afMeasureSpectrumDll_Trigger_Level_Set) is
		/// a Single. Each must keep its width to match the native signature.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Trigger_Delay_Set( IntPtr handle, Double delay );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Trigger_Delay_Get( IntPtr handle, out Double pDelay );

		/// <summary>
		/// Trigger source, external source and polarity are enums, marshalled as their underlying
		/// integers.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Trigger_ExternalSource_Set( IntPtr handle, TriggerExternalSource source );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Trigger_ExternalSource_Get( IntPtr handle, out TriggerExternalSource pSource );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Trigger_Level_Set( IntPtr handle, Single level );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Trigger_Level_Get( IntPtr handle, out Single pLevel );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Trigger_Source_Set( IntPtr handle, SpectrumTriggerSource triggerSource );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Trigger_Source_Get( IntPtr handle, out SpectrumTriggerSource pTriggerSource );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Trigger_Polarity_Set( IntPtr handle, TriggerPolarity triggerPolarity );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Trigger_Polarity_Get( IntPtr handle, out TriggerPolarity pTriggerPolarity );
		#endregion

		#region Internal Overload Protection Control
		/// <summary>
		/// This is a query separate from afMeasureSpectrumDll_RFAttenuation_Get, and it is
		/// read-only.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_RFCurrentAttenuation_Get( IntPtr handle, out Int32 pAttenuation );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_RFAttenuationStep_Get( IntPtr handle, out Int32 pAttenuationStep );

		/// <summary>
		/// Reference-lock and ADC-overload states come back as Int32 flags.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_RFReferenceLocked_Get( IntPtr handle, out Int32 pLocked );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ADCOverloaded_Get( IntPtr handle, out Int32 pIsOverloaded );
		#endregion

		#region Fenmenia Specific Functions
		/// <summary>
		/// pData is passed through as a raw pointer with no conversion or lifetime handling by the
		/// marshaller. The memory it addresses is the caller's to keep valid.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_FenmeniaPrivateData_Set( IntPtr handle, IntPtr pData );
		#endregion

		#region Specific Measurements
		/// <summary>
		/// The speed-over-resolution choice crosses as an Int32 flag in both directions.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_FavourSpeedOverResolution_Set( IntPtr handle, Int32 favourSpeedEnabled );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_FavourSpeedOverResolution_Get( IntPtr handle, out Int32 favourSpeedEnabled );

		/// <summary>
		/// Span, start frequency and stop frequency each have their own setter and getter, all
		/// Double.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Span_Set( IntPtr handle, Double span );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Span_Get( IntPtr handle, out Double span );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_StartFrequency_Set( IntPtr handle, Double startFrequency );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_StartFrequency_Get( IntPtr handle, out Double startFrequency );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_StopFrequency_Set( IntPtr handle, Double stopFrequency );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_StopFrequency_Get( IntPtr handle, out Double stopFrequency );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_WindowType_Set( IntPtr handle, SpectrumWindowType windowType );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_WindowType_Get( IntPtr handle, out SpectrumWindowType windowType );

		/// <summary>
		/// Max hold is an Int32 flag, while averaging is set as an Int32 count through
		/// afMeasureSpectrumDll_NumAverage_Set.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_MaxHoldEnabled_Set( IntPtr handle, Int32 maxHoldEnabled );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_MaxHoldEnabled_Get( IntPtr handle, out Int32 maxHoldEnabled );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_MeasurementRBW_Set( IntPtr handle, Double rbw );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_MeasurementRBW_Get( IntPtr handle, out Double rbw );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_NumAverage_Set( IntPtr handle, Int32 numAverage );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_NumAverage_Get( IntPtr handle, out Int32 numAverage );

		/// <summary>
		/// Takes only the handle; it carries no data in either direction.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Measurement_AveragingMaxHoldReset( IntPtr handle );

		/// <summary>
		/// The x-axis scaling is passed as a FreqUnits enum. Zero span has its own separate
		/// frequency and time scaling calls further down.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_XAxis_Scaling_Set( IntPtr handle, FreqUnits scaling );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_XAxis_Scaling_Get( IntPtr handle, out FreqUnits scaling );

		/// <summary>
		/// The ACP mode and channel geometry are set separately. The centre frequency, spacing and
		/// width are Double, while the filter alpha is Single.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_Mode_Set( IntPtr handle, SpectrumACPMode mode );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_Mode_Get( IntPtr handle, out SpectrumACPMode mode );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_CentreFrequency_Set( IntPtr handle, Double centreFrequency );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_CentreFrequency_Get( IntPtr handle, out Double centreFrequency );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_ChannelSpacing_Set( IntPtr handle, Double channelSpacing );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_ChannelSpacing_Get( IntPtr handle, out Double channelSpacing );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_ChannelWidth_Set( IntPtr handle, Double channelWidth );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_ChannelWidth_Get( IntPtr handle, out Double channelWidth );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_FilterAlpha_Set( IntPtr handle, Single filterAlpha );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_FilterAlpha_Get( IntPtr handle, out Single filterAlpha );

		/// <summary>
		/// Both arrays are sized by numChannels at zero-based index 3 (handle 0, channelBandWidths
		/// 1, channelSpacings 2, numChannels 3). They are paired by index, and each must hold at
		/// least numChannels elements. Example: two channels means two Double[2] arrays and
		/// numChannels = 2.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_UserDefinedChannels_Set( IntPtr handle, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Double[] channelBandWidths, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Double[] channelSpacings, Int32 numChannels );

		/// <summary>
		/// Call afMeasureSpectrumDll_ACP_NumUserDefinedChannels_Get first and allocate both arrays
		/// to that count before calling this.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_UserDefinedChannels_Get( IntPtr handle, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Double[] channelBandWidths, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Double[] channelSpacings, Int32 numChannels );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_NumUserDefinedChannels_Get( IntPtr handle, out Int32 numChannels );

		/// <summary>
		/// The OBW measurement width is a Double and the percentage is a Single.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_OBW_MeasWidth_Set( IntPtr handle, Double measWidth );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_OBW_MeasWidth_Get( IntPtr handle, out Double measWidth );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_OBW_Percentage_Set( IntPtr handle, Single percentage );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_OBW_Percentage_Get( IntPtr handle, out Single percentage );

		/// <summary>
		/// The number of peaks requested is set here. The number actually found is read back later
		/// with afMeasureSpectrumDll_NPeaks_NumPeaksFound_Get.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_NPeaks_NumPeaks_Set( IntPtr handle, Int32 numPeaks );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_NPeaks_NumPeaks_Get( IntPtr handle, out Int32 numPeaks );

		/// <summary>
		/// Zero-span capture time is a Double. The point count
		/// (afMeasureSpectrumDll_ZeroSpan_Points_Set) is an Int32, and auto points is an Int32
		/// flag.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_Time_Set( IntPtr handle, Double time );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_Time_Get( IntPtr handle, out Double time );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_Points_Set( IntPtr handle, Int32 numPoints );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_Points_Get( IntPtr handle, out Int32 numPoints );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_AutoPoints_Set( IntPtr handle, Int32 enabled );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_AutoPoints_Get( IntPtr handle, out Int32 enabled );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_FrequencyScaling_Set( IntPtr handle, FreqUnits scaling );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_FrequencyScaling_Get( IntPtr handle, out FreqUnits scaling );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_TimeScaling_Set( IntPtr handle, TimeUnits scaling );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_TimeScaling_Get( IntPtr handle, out TimeUnits scaling );

		/// <summary>
		/// The IQ data mode is passed as the SpectrumIQDataMode enum.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_IQDataMode_Set( IntPtr handle, SpectrumIQDataMode mode );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_IQDataMode_Get( IntPtr handle, out SpectrumIQDataMode mode );
		#endregion

		#region Results Retrieval
		/// <summary>
		/// Gives the point count used to size both arrays for
		/// afMeasureSpectrumDll_PowerVsFreq_GetTrace.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_PowerVsFreq_GetTraceLength( IntPtr handle, out Int32 length );

		/// <summary>
		/// points is at zero-based index 4 (handle 0, freq 1, power 2, averageCount 3, points 4).
		/// Example: if the length query returned 1001, allocate two Double[1001] arrays, which are
		/// paired by index, and pass 1001. averageCount comes back with the trace.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_PowerVsFreq_GetTrace( IntPtr handle, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 4 )] Double[] freq, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 4 )] Double[] power, out Int32 averageCount, Int32 points );

		/// <summary>
		/// A ResultType is added before the arrays and averageCount is dropped, so points stays at
		/// index 4 (handle 0, resultType 1, freq 2, power 3, points 4).
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_PowerVsFreq_GetTraceValue( IntPtr handle, ResultType resultType, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 4 )] Double[] freq, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 4 )] Double[] power, Int32 points );

		/// <summary>
		/// acpResults is at index 1, so its size is numResults at index 2; averageCount follows the
		/// size argument. Allocate numResults from afMeasureSpectrumDll_ACP_GetResultsLength.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_Get( IntPtr handle, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 2 )] Single[] acpResults, Int32 numResults, out Int32 averageCount );

		/// <summary>
		/// The inserted resultType shifts the array to index 2 and numResults to index 3.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_GetValues( IntPtr handle, ResultType resultType, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Single[] acpResults, Int32 numResults );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ACP_GetResultsLength( IntPtr handle, out Int32 numResults );

		/// <summary>
		/// A single value plus an average count, so no buffer sizing is needed.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_AverageSpectralPower_Get( IntPtr handle, out Single averagePower, out Int32 averageCount );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_AverageSpectralPower_GetValue( IntPtr handle, ResultType resultType, out Single averagePower );

		/// <summary>
		/// Returns the OBW result, both edge frequencies and the average count in one call. The
		/// getters that follow return the same kinds of values one at a time.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_OBW_Get( IntPtr handle, out Double obwResult, out Double obwLowerFreq, out Double obwUpperFreq, out Int32 averageCount );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_OBW_GetValue( IntPtr handle, ResultType resultType, out Double obwResult );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_OBW_LowerFreq_Get( IntPtr handle, out Double obwLowerFreq );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_OBW_UpperFreq_Get( IntPtr handle, out Double obwUpperFreq );

		/// <summary>
		/// Gives the count used to size both arrays for afMeasureSpectrumDll_NPeaks_GetFoundPeaks.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_NPeaks_NumPeaksFound_Get( IntPtr handle, out Int32 peaksFound );

		/// <summary>
		/// bufferSize is at index 4 after averageCount (handle 0, frequency 1, power 2,
		/// averageCount 3, bufferSize 4). Both arrays are paired by index.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_NPeaks_GetFoundPeaks( IntPtr handle, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 4 )] Double[] frequency, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 4 )] Double[] power, out Int32 averageCount, Int32 bufferSize );

		/// <summary>
		/// Each zero-span trace uses the same length, allocate, fetch sequence as the
		/// power-versus-frequency trace.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_PowerVsTime_GetTraceLength( IntPtr handle, out Int32 length );

		/// <summary>
		/// With no averageCount, points sits at index 3 (handle 0, time 1, power 2, points 3).
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_PowerVsTime_GetTrace( IntPtr handle, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Double[] time, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Double[] power, Int32 points );

		/// <summary>
		/// resultType at index 1 pushes points to index 4.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_PowerVsTime_GetTraceValue( IntPtr handle, ResultType resultType, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 4 )] Double[] time, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 4 )] Double[] power, Int32 points );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_FreqVsTime_GetTraceLength( IntPtr handle, out Int32 length );

		/// <summary>
		/// Same layout as the power-versus-time trace, with points at index 3.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_FreqVsTime_GetTrace( IntPtr handle, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Double[] time, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Double[] freq, Int32 points );

		/// <summary>
		/// Same layout as the other ResultType trace calls, with points at index 4.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_FreqVsTime_GetTraceValue( IntPtr handle, ResultType resultType, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 4 )] Double[] time, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 4 )] Double[] freq, Int32 points );

		/// <summary>
		/// Returns the length for the phase-versus-time trace call that follows.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_PhaseVsTime_GetTraceLength( IntPtr handle, out Int32 length );

		/// <summary>
		/// Same layout as the other zero-span trace calls, with points at index 3.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_PhaseVsTime_GetTrace( IntPtr handle, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Double[] time, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Double[] freq, Int32 points );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_ZeroSpan_PhaseVsTime_GetTraceValue( IntPtr handle, ResultType resultType, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 4 )] Double[] time, [In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 4 )] Double[] freq, Int32 points );

		/// <summary>
		/// The frequency goes in by value as a Double, and the power comes back through an out
		/// Double.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_PowerAtFreq_Get( IntPtr handle, Double freqOffset, out Double power );

		/// <summary>
		/// Peak search start and stop are Single, unlike the Double frequencies used elsewhere.
		/// Their marshalled width must stay as declared.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Peak_SearchStart_Set( IntPtr handle, Single start );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Peak_SearchStart_Get( IntPtr handle, out Single start );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Peak_SearchStop_Set( IntPtr handle, Single stop );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Peak_SearchStop_Get( IntPtr handle, out Single stop );

		/// <summary>
		/// Each call returns a frequency and level pair through two out Doubles.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Peak_Find( IntPtr handle, out Double peakFreq, out Double peakLevel );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_Peak_FindNext( IntPtr handle, out Double nextPeakFreq, out Double nextPeakLevel );
		#endregion

		#region Retrieval of captured IQ data
		/// <summary>
		/// length is at index 3 (handle 0, IData 1, QData 2, length 3). Both arrays are paired
		/// sample by sample and must hold at least length elements, taken from
		/// afMeasureSpectrumDll_CaptureData_IQData_GetLength.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_CaptureData_IQData_Get( IntPtr handle, 
			[In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Single[] IData,
			[In][Out][MarshalAs( UnmanagedType.LPArray, SizeParamIndex = 3 )] Single[] QData, Int32 length );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_CaptureData_IQData_GetLength( IntPtr handle, out Int32 length );

		/// <summary>
		/// The capture centre frequency and sampling frequency are Doubles, and the correction
		/// factor is a Single. Each is read through its own out parameter.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_CaptureData_CentreFrequency_Get( IntPtr handle, out Double freq );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_CaptureData_SamplingFrequency_Get( IntPtr handle, out Double freq );

		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_CaptureData_CorrectionFactor_Get( IntPtr handle, out Single freq );

		/// <summary>
		/// Takes only the handle and returns just a status.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_CaptureData_Clear( IntPtr handle );

		/// <summary>
		/// filename is marshalled as a null-terminated ANSI string, so path characters outside the
		/// system code page are not preserved.
		/// </summary>
		[DllImport( "afMeasureSpectrumDll.dll" )]
		public static extern Int32 afMeasureSpectrumDll_CaptureData_Save( IntPtr handle, [MarshalAs( UnmanagedType.LPStr )] String filename );
		#endregion
	}
}
