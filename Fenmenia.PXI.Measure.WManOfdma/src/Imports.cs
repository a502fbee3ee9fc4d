/*
 * Declares the native entry points of afMeasureWManOfdmaDll.dll, so that managed wrappers can
 * create a measurement object, configure it, run it and read back its results. CreateObject hands
 * back an nint handle through its out argument, and that handle is the first argument of nearly
 * every other call until DestroyObject is given it. GetVersion is the exception and takes only an
 * array. Zones and bursts are addressed by the integer IDs that AddZone and AddBurst return. Array
 * data follows a two-step pattern: a Length, Count or NumPoints call reports the size, then the
 * matching call fills caller-allocated arrays of that size. Every entry point returns an int.
 */
using System.Runtime.InteropServices;
using System.Text;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Every member is static extern and keeps the DllImport defaults, so string arguments marshal
    /// under CharSet.Ansi and the int result comes back unchanged. SizeParamIndex is the zero-based
    /// position of the count argument. GetTrace uses 3 because the handle and two arrays come
    /// before points, and GetTraceValue uses 4 because ResultType is inserted ahead of the arrays.
    /// For example, a reported trace length of 1024 needs two double arrays of 1024 elements, with
    /// points set to 1024. GetErrorMsg needs a StringBuilder whose capacity covers bufferLength.
    /// The marshaller keeps a delegate passed to an Install call alive only for that call, so the
    /// caller must hold a reference to it.
    /// </summary>
    internal class Imports
    {
        #region Construction / Destruction
        // CreateObject
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CreateObject(out nint ptrID);

        // DestroyObject
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DestroyObject(nint ptrID);
        #endregion

        #region DLL
        // GetVersion
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GetVersion([Out(), MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] int[] version);
        #endregion

        #region Library
        // Reset
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Reset(nint handle);

        // AssignDigitizerByResource
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_AssignDigitizerByResource(nint handle, string pLOResourceString, string pRFResourceString, int freqStandardIsInternal);

        // AssignDigitizerByInstance
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_AssignDigitizerByInstance(nint handle, nint digitizerHandle);

        // UnassignDigitizerByInstance
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UnassignDigitizerByInstance(nint handle, out nint pDigitizerHandle);

        // GetErrorMsgLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GetErrorMsgLength(nint handle, int errorCode, out int pLength);

        // GetErrorMsg
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GetErrorMsg(nint handle, int errorCode, StringBuilder pBuffer, int bufferLength);

        // GetParamValidity
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GetParamValidity(nint handle, WManOfdmaParamId paramId, out int pValid);

        // GetParamNumConflicts
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GetParamNumConflicts(nint handle, WManOfdmaParamId paramId, out int pNumConflicts);

        // GetParamConflicts
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GetParamConflicts(nint handle, WManOfdmaParamId paramId, [Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] pConflictIds, int length, out int pNumConflicts);

        // InstallParamConflictCallback
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_InstallParamConflictCallback(nint handle, WManOfdmaParamId paramId, afMeasure_Conflict_Handler_t handler, nint userData);

        // RemoveParamConflictCallback
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RemoveParamConflictCallback(nint handle, WManOfdmaParamId paramId, afMeasure_Conflict_Handler_t handler, nint userData);

        // GetMeasValidity
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GetMeasValidity(nint handle, WManOfdmaMeasId measId, out int pValid);

        // GetMeasNumConflicts
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GetMeasNumConflicts(nint handle, WManOfdmaMeasId measId, out int pNumConflicts);

        // GetMeasConflicts
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GetMeasConflicts(nint handle, WManOfdmaMeasId measId, [Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] pConflictIds, int length, out int pNumConflicts);

        // InstallMeasConflictCallback
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_InstallMeasConflictCallback(nint handle, WManOfdmaMeasId measId, afMeasure_Conflict_Handler_t handler, nint userData);

        // RemoveMeasConflictCallback
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RemoveMeasConflictCallback(nint handle, WManOfdmaMeasId measId, afMeasure_Conflict_Handler_t handler, nint userData);

        // GetNumParamsAssociatedWithConflict
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GetNumParamsAssociatedWithConflict(nint handle, int conflictId, out int pNumParams);

        // GetParamsAssociatedWithConflict
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GetParamsAssociatedWithConflict(nint handle, int conflictId, [Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] WManOfdmaParamId[] paramsIds, int length, out int pNumParams);

        // Measurement_Start
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Measurement_Start(nint handle);

        // Measurement_Abort
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Measurement_Abort(nint handle);

        // Measurement_Enabled_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Measurement_Enabled_Set(nint handle, WManOfdmaMeasId measId, int state);

        // Measurement_Enabled_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Measurement_Enabled_Get(nint handle, WManOfdmaMeasId measId, out int pState);

        // ResultTypes_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ResultTypes_Set(nint handle, WManOfdmaMeasId measId, ResultType resultTypes);

        // ResultTypes_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ResultTypes_Get(nint handle, WManOfdmaMeasId measId, out ResultType resultTypes);

        // MaxIterationCount_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_MaxIterationCount_Set(nint handle, WManOfdmaMeasId measId, ResultType resultTypes, int value);

        // MaxIterationCount_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_MaxIterationCount_Get(nint handle, WManOfdmaMeasId measId, ResultType resultType, out int value);

        // StatisticsOptions_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_StatisticsOptions_Set(nint handle, WManOfdmaMeasId measId, ResultType resultTypes, StatisticsOptions options);

        // StatisticsOptions_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_StatisticsOptions_Get(nint handle, WManOfdmaMeasId measId, ResultType resultTypes, out StatisticsOptions options);

        // ValidResultTypes_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ValidResultTypes_Get(nint handle, WManOfdmaMeasId measId, out ResultType resultTypes);

        // Reset_IterationCount
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Reset_IterationCount(nint handle, WManOfdmaMeasId measId, ResultType resultTypes);

        // IterationCount_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_IterationCount_Get(nint handle, WManOfdmaMeasId measId, ResultType resultType, out int value);

        // Measurement_CaptureState_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Measurement_CaptureState_Get(nint handle, out CaptureState pState);

        // Measurement_RunState_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Measurement_RunState_Get(nint handle, out int pRunning);

        // InstallMeasAbortedCallback
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_InstallMeasAbortedCallback(nint handle, afMeasure_Aborted_Handler_t handler, nint userData);

        // Measurement_RunMode_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Measurement_RunMode_Set(nint handle, RunMode runMode);

        // Measurement_RunMode_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Measurement_RunMode_Get(nint handle, out RunMode pRunMode);

        // ResultsSet_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ResultsSet_Get(nint handle, out nint pResultsSetHandle);

        // Measurement_ResultsAvailable_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Measurement_ResultsAvailable_Get(nint handle, out int pAvailable);

        // Measurement_NewResultsAvailable_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Measurement_NewResultsAvailable_Get(nint handle, out int pAvailable);

        // Measurement_InstallResultsAvailableCallback
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Measurement_InstallResultsAvailableCallback(nint handle, afMeasure_ResultsAvailable_Handler_t handler, nint userData);

        // ResultsSetDuplicate_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ResultsSetDuplicate_Get(nint handle, out nint pResultsSetDuplicateHandle);

        // InputOffset_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_InputOffset_Set(nint handle, float offsetAsLoss);

        // InputOffset_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_InputOffset_Get(nint handle, out float pOffsetAsLoss);

        // TotalInputOffset_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_TotalInputOffset_Get(nint handle, out float pOffsetAsLoss);

        // InstallGetLossHandler
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_InstallGetLossHandler(nint handle, afMeasure_GetLoss_Handler_t handler, nint userData);

        // RefLevel_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RefLevel_Set(nint handle, float level);

        // RefLevel_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RefLevel_Get(nint handle, out float pLevel);

        // HeadroomLevel_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_HeadroomLevel_Set(nint handle, float level);

        // HeadroomLevel_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_HeadroomLevel_Get(nint handle, out float pLevel);

        // AttenuatorMode_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_AttenuatorMode_Set(nint handle, AttenuatorMode attenuatorMode);

        // AttenuatorMode_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_AttenuatorMode_Get(nint handle, out AttenuatorMode pAttenuatorMode);

        // InputOptimization_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_InputOptimization_Set(nint handle, InputOptimizationMode optimizationMode);

        // InputOptimization_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_InputOptimization_Get(nint handle, out InputOptimizationMode pOptimizationMode);

        // RFPreAmp_Enabled_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RFPreAmp_Enabled_Set(nint handle, int state);

        // RFPreAmp_Enabled_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RFPreAmp_Enabled_Get(nint handle, out int pState);

        // RFCurrentPreAmp_Enabled_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RFCurrentPreAmp_Enabled_Get(nint handle, out int pState);

        // RFAttenuation_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RFAttenuation_Set(nint handle, int attenuation);

        // RFAttenuation_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RFAttenuation_Get(nint handle, out int pAttenuation);

        // CentreFrequency_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CentreFrequency_Set(nint handle, double frequency);

        // CentreFrequency_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CentreFrequency_Get(nint handle, out double pFrequency);

        // MinCaptureTime_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_MinCaptureTime_Set(nint handle, double captureTime);

        // MinCaptureTime_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_MinCaptureTime_Get(nint handle, out double pCaptureTime);

        // Trigger_Delay_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Trigger_Delay_Set(nint handle, double delay);

        // Trigger_Delay_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Trigger_Delay_Get(nint handle, out double pDelay);

        // Trigger_ExternalSource_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Trigger_ExternalSource_Set(nint handle, TriggerExternalSource source);

        // Trigger_ExternalSource_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Trigger_ExternalSource_Get(nint handle, out TriggerExternalSource pSource);

        // Trigger_Level_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Trigger_Level_Set(nint handle, float level);

        // Trigger_Level_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Trigger_Level_Get(nint handle, out float pLevel);

        // Trigger_Source_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Trigger_Source_Set(nint handle, WManOfdmaTriggerSource triggerSource);

        // Trigger_Source_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Trigger_Source_Get(nint handle, out WManOfdmaTriggerSource pTriggerSource);

        // Trigger_Polarity_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Trigger_Polarity_Set(nint handle, TriggerPolarity triggerPolarity);

        // Trigger_Polarity_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Trigger_Polarity_Get(nint handle, out TriggerPolarity pTriggerPolarity);

        // RFCurrentAttenuation_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RFCurrentAttenuation_Get(nint handle, out int pAttenuation);

        // RFAttenuationStep_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RFAttenuationStep_Get(nint handle, out int pAttenuationStep);

        // RFReferenceLocked_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RFReferenceLocked_Get(nint handle, out int pLocked);

        // DigitizerReferenceLocked_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DigitizerReferenceLocked_Get(nint handle, out int pLocked);

        // ADCOverloaded_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ADCOverloaded_Get(nint handle, out int pIsOverloaded);

        // FenmeniaPrivateData_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_FenmeniaPrivateData_Set(nint handle, nint pData);

        // TestInterface_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_TestInterface_Get(nint handle, out nint pData);

        // CaptureThreshold_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CaptureThreshold_Set(nint handle, float captureThreshold);

        // CaptureThreshold_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CaptureThreshold_Get(nint handle, out float captureThreshold);

        // FreqAxis_Units_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_FreqAxis_Units_Set(nint handle, FreqUnits freqUnits);

        // FreqAxis_Units_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_FreqAxis_Units_Get(nint handle, out FreqUnits freqUnits);

        // SpectralMask_Type_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralMask_Type_Set(nint handle, WManOfdmaSpectralMaskType maskType);

        // SpectralMask_Type_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralMask_Type_Get(nint handle, out WManOfdmaSpectralMaskType maskType);

        // Bandwidth_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Bandwidth_Set(nint handle, WManOfdmaBandwidth bandwidth);

        // Bandwidth_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Bandwidth_Get(nint handle, out WManOfdmaBandwidth bandwidth);

        // LinkDirection_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_LinkDirection_Set(nint handle, WManOfdmaLinkDirection direction);

        // LinkDirection_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_LinkDirection_Get(nint handle, out WManOfdmaLinkDirection direction);

        // GuardPeriod_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GuardPeriod_Set(nint handle, WManOfdmaGuardPeriod period);

        // GuardPeriod_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_GuardPeriod_Get(nint handle, out WManOfdmaGuardPeriod period);

        // FFTSize_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_FFTSize_Set(nint handle, WManOfdmaFFTSize fftSize);

        // FFTSize_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_FFTSize_Get(nint handle, out WManOfdmaFFTSize fftSize);

        // FrameLength_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_FrameLength_Set(nint handle, WManOfdmaFrameLength frameLength);

        // FrameLength_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_FrameLength_Get(nint handle, out WManOfdmaFrameLength frameLength);

        // ModAcc_FrameNumber_AutoDetect_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_FrameNumber_AutoDetect_Set(nint handle, int autoDetect);

        // ModAcc_FrameNumber_AutoDetect_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_FrameNumber_AutoDetect_Get(nint handle, out int autoDetect);

        // ZoneNumSymbolsPerSlot_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ZoneNumSymbolsPerSlot_Get(nint handle, WManOfdmaLinkDirection linkDirection, WManOfdmaZoneType zoneType, out int numSymbolsPerSlot);

        // SpectralMask_UserDefined_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralMask_UserDefined_Set(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] maskFreqs, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] maskLevels, int numMaskPoints);

        // SpectralMask_UserDefined_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralMask_UserDefined_Get(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] maskFreqs, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] maskLevels, int numMaskPoints);

        // SpectralMask_NumUserDefinedPoints_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralMask_NumUserDefinedPoints_Get(nint handle, out int numPoints);

        // SpectralMask_PreDefined_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralMask_PreDefined_Get(nint handle, WManOfdmaBandwidth bandwidth, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] maskFreqs, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] maskLevels, int numMaskPoints);

        // SpectralMask_NumPreDefinedPoints_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralMask_NumPreDefinedPoints_Get(nint handle, WManOfdmaBandwidth bandwidth, out int numPoints);

        // SpectralFlatness_Mode_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralFlatness_Mode_Set(nint handle, WManOfdmaSpectralFlatnessMode mode);

        // SpectralFlatness_Mode_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralFlatness_Mode_Get(nint handle, out WManOfdmaSpectralFlatnessMode mode);

        // SpectralFlatness_AdjacentCarrier_UserLimit_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralFlatness_AdjacentCarrier_UserLimit_Set(nint handle, float limit);

        // SpectralFlatness_AdjacentCarrier_UserLimit_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralFlatness_AdjacentCarrier_UserLimit_Get(nint handle, out float limit);

        // SpectralFlatness_Upper_SetUserLimits
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralFlatness_Upper_SetUserLimits(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] carriers, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] limits, int numPoints);

        // SpectralFlatness_Upper_GetUserLimits
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralFlatness_Upper_GetUserLimits(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] carriers, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] limits, int numPoints);

        // SpectralFlatness_Upper_NumUserPoints_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralFlatness_Upper_NumUserPoints_Get(nint handle, out int numPoints);

        // SpectralFlatness_Lower_SetUserLimits
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralFlatness_Lower_SetUserLimits(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] carriers, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] limits, int numPoints);

        // SpectralFlatness_Lower_GetUserLimits
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralFlatness_Lower_GetUserLimits(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] carriers, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] limits, int numPoints);

        // SpectralFlatness_Lower_NumUserPoints_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralFlatness_Lower_NumUserPoints_Get(nint handle, out int numPoints);

        // IQDataMode_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_IQDataMode_Set(nint handle, WManOfdmaIQDataMode mode);

        // IQDataMode_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_IQDataMode_Get(nint handle, out WManOfdmaIQDataMode mode);

        // UL_CellID_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_CellID_Set(nint handle, int idCell);

        // UL_CellID_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_CellID_Get(nint handle, out int idCell);

        // UL_FrameNumber_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_FrameNumber_Set(nint handle, int frameNumber);

        // UL_FrameNumber_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_FrameNumber_Get(nint handle, out int frameNumber);

        // UL_Frame_MaxNumUsableSymbols_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Frame_MaxNumUsableSymbols_Get(nint handle, out int symbols);

        // UL_ChannelEqualiser_Mode_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_ChannelEqualiser_Mode_Set(nint handle, WManOfdmaUplinkChannelEqualiserMode mode);

        // UL_ChannelEqualiser_Mode_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_ChannelEqualiser_Mode_Get(nint handle, out WManOfdmaUplinkChannelEqualiserMode mode);

        // UL_PilotTracking_Amplitude_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_PilotTracking_Amplitude_Set(nint handle, int trackAmplitude);

        // UL_PilotTracking_Amplitude_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_PilotTracking_Amplitude_Get(nint handle, out int trackAmplitude);

        // UL_PilotTracking_Phase_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_PilotTracking_Phase_Set(nint handle, int trackPhase);

        // UL_PilotTracking_Phase_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_PilotTracking_Phase_Get(nint handle, out int trackPhase);

        // UL_PilotTracking_Timing_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_PilotTracking_Timing_Set(nint handle, int trackTiming);

        // UL_PilotTracking_Timing_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_PilotTracking_Timing_Get(nint handle, out int trackTiming);

        // UL_AddZone
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_AddZone(nint handle, WManOfdmaZoneType zoneType, int numSymbols, int symbolOffset, int permBase, out int zoneID);

        // UL_DeleteZone
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_DeleteZone(nint handle, int zoneID);

        // UL_DeleteAllZones
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_DeleteAllZones(nint handle);

        // UL_ZoneCount_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_ZoneCount_Get(nint handle, out int count);

        // UL_ZoneIDs_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_ZoneIDs_Get(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] zoneIDs, int count);

        // DL_Preamble_Index_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Preamble_Index_Set(nint handle, int preambleIndex);

        // DL_Preamble_Index_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Preamble_Index_Get(nint handle, out int preambleIndex);

        // DL_Frame_MaxNumUsableSymbols_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Frame_MaxNumUsableSymbols_Get(nint handle, out int symbols);

        // DL_Pusc_SubchannelGroups_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Pusc_SubchannelGroups_Set(nint handle, int bitMask);

        // DL_Pusc_SubchannelGroups_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Pusc_SubchannelGroups_Get(nint handle, out int bitMask);

        // DL_ChannelEqualiser_Mode_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_ChannelEqualiser_Mode_Set(nint handle, WManOfdmaDownlinkChannelEqualiserMode mode);

        // DL_ChannelEqualiser_Mode_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_ChannelEqualiser_Mode_Get(nint handle, out WManOfdmaDownlinkChannelEqualiserMode mode);

        // DL_PilotTracking_Amplitude_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_PilotTracking_Amplitude_Set(nint handle, int trackAmplitude);

        // DL_PilotTracking_Amplitude_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_PilotTracking_Amplitude_Get(nint handle, out int trackAmplitude);

        // DL_PilotTracking_Phase_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_PilotTracking_Phase_Set(nint handle, int trackPhase);

        // DL_PilotTracking_Phase_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_PilotTracking_Phase_Get(nint handle, out int trackPhase);

        // DL_PilotTracking_Timing_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_PilotTracking_Timing_Set(nint handle, int trackTiming);

        // DL_PilotTracking_Timing_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_PilotTracking_Timing_Get(nint handle, out int trackTiming);

        // DL_AddZone
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_AddZone(nint handle, WManOfdmaZoneType zoneType, int numSymbols, int symbolOffset, int permBase, out int zoneID);

        // DL_DeleteZone
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_DeleteZone(nint handle, int zoneID);

        // DL_DeleteAllZones
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_DeleteAllZones(nint handle);

        // DL_ZoneCount_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_ZoneCount_Get(nint handle, out int count);

        // DL_ZoneIDs_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_ZoneIDs_Get(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] zoneIDs, int count);

        // DL_Zone_Type_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Type_Set(nint handle, int zoneID, WManOfdmaZoneType zoneType);

        // DL_Zone_Type_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Type_Get(nint handle, int zoneID, out WManOfdmaZoneType zoneType);

        // DL_Zone_NumSymbols_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_NumSymbols_Set(nint handle, int zoneID, int numSymbols);

        // DL_Zone_NumSymbols_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_NumSymbols_Get(nint handle, int zoneID, out int numSymbols);

        // DL_Zone_SymbolOffset_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_SymbolOffset_Set(nint handle, int zoneID, int symbolOffset);

        // DL_Zone_SymbolOffset_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_SymbolOffset_Get(nint handle, int zoneID, out int symbolOffset);

        // DL_Zone_PermBase_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_PermBase_Set(nint handle, int zoneID, int permBase);

        // DL_Zone_PermBase_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_PermBase_Get(nint handle, int zoneID, out int permBase);

        // DL_Zone_Measure_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Measure_Set(nint handle, int zoneID, int enable);

        // DL_Zone_Measure_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Measure_Get(nint handle, int zoneID, out int enable);

        // DL_Zone_Pusc_UseAllSubchannels_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Pusc_UseAllSubchannels_Set(nint handle, int zoneID, int useAllSubchannels);

        // DL_Zone_Pusc_UseAllSubchannels_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Pusc_UseAllSubchannels_Get(nint handle, int zoneID, out int useAllSubchannels);

        // DL_Zone_PrbsID_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_PrbsID_Set(nint handle, int zoneID, int prbsID);

        // DL_Zone_PrbsID_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_PrbsID_Get(nint handle, int zoneID, out int prbsID);

        // DL_Zone_MaxNumSubchannels_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_MaxNumSubchannels_Get(nint handle, int zoneID, out int maxNumSubchannels);

        // DL_Zone_AddBurst
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_AddBurst(nint handle, int zoneID, int numSymbols, int numSubchannels, int symbolOffset, int subchannelOffset, WManOfdmaModulationType modulationType, out int burstID);

        // DL_Zone_DeleteBurst
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_DeleteBurst(nint handle, int zoneID, int burstID);

        // DL_Zone_DeleteAllBursts
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_DeleteAllBursts(nint handle, int zoneID);

        // DL_Zone_BurstCount_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_BurstCount_Get(nint handle, int zoneID, out int count);

        // DL_Zone_BurstIDs_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_BurstIDs_Get(nint handle, int zoneID, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] burstIDs, int count);

        // DL_Zone_Burst_NumSymbols_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Burst_NumSymbols_Set(nint handle, int zoneID, int burstID, int numSymbols);

        // DL_Zone_Burst_NumSymbols_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Burst_NumSymbols_Get(nint handle, int zoneID, int burstID, out int numSymbols);

        // DL_Zone_Burst_NumSubchannels_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Burst_NumSubchannels_Set(nint handle, int zoneID, int burstID, int numSubchannels);

        // DL_Zone_Burst_NumSubchannels_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Burst_NumSubchannels_Get(nint handle, int zoneID, int burstID, out int numSubchannels);

        // DL_Zone_Burst_SymbolOffset_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Burst_SymbolOffset_Set(nint handle, int zoneID, int burstID, int symbolOffset);

        // DL_Zone_Burst_SymbolOffset_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Burst_SymbolOffset_Get(nint handle, int zoneID, int burstID, out int symbolOffset);

        // DL_Zone_Burst_SubchannelOffset_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Burst_SubchannelOffset_Set(nint handle, int zoneID, int burstID, int subchannelOffset);

        // DL_Zone_Burst_SubchannelOffset_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Burst_SubchannelOffset_Get(nint handle, int zoneID, int burstID, out int subchannelOffset);

        // DL_Zone_Burst_ModulationType_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Burst_ModulationType_Set(nint handle, int zoneID, int burstID, WManOfdmaModulationType modulationType);

        // DL_Zone_Burst_ModulationType_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Burst_ModulationType_Get(nint handle, int zoneID, int burstID, out WManOfdmaModulationType modulationType);

        // DL_Zone_Burst_Measure_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Burst_Measure_Set(nint handle, int zoneID, int burstID, int enable);

        // DL_Zone_Burst_Measure_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_DL_Zone_Burst_Measure_Get(nint handle, int zoneID, int burstID, out int enable);

        // UL_Zone_Type_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Type_Set(nint handle, int zoneID, WManOfdmaZoneType zoneType);

        // UL_Zone_Type_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Type_Get(nint handle, int zoneID, out WManOfdmaZoneType zoneType);

        // UL_Zone_NumSymbols_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_NumSymbols_Set(nint handle, int zoneID, int numSymbols);

        // UL_Zone_NumSymbols_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_NumSymbols_Get(nint handle, int zoneID, out int numSymbols);

        // UL_Zone_SymbolOffset_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_SymbolOffset_Set(nint handle, int zoneID, int symbolOffset);

        // UL_Zone_SymbolOffset_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_SymbolOffset_Get(nint handle, int zoneID, out int symbolOffset);

        // UL_Zone_PermBase_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_PermBase_Set(nint handle, int zoneID, int permBase);

        // UL_Zone_PermBase_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_PermBase_Get(nint handle, int zoneID, out int permBase);

        // UL_Zone_Measure_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Measure_Set(nint handle, int zoneID, int enable);

        // UL_Zone_Measure_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Measure_Get(nint handle, int zoneID, out int enable);

        // UL_Zone_MaxNumSubchannels_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_MaxNumSubchannels_Get(nint handle, int zoneID, out int maxNumSubchannels);

        // UL_Zone_AddBurst
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_AddBurst(nint handle, int zoneID, int numSymbols, int symbolOffset, int subchannelOffset, WManOfdmaModulationType modulationType, out int burstID);

        // UL_Zone_DeleteBurst
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_DeleteBurst(nint handle, int zoneID, int burstID);

        // UL_Zone_DeleteAllBursts
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_DeleteAllBursts(nint handle, int zoneID);

        // UL_Zone_BurstCount_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_BurstCount_Get(nint handle, int zoneID, out int count);

        // UL_Zone_BurstIDs_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_BurstIDs_Get(nint handle, int zoneID, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] burstIDs, int count);

        // UL_Zone_Burst_NumSymbols_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Burst_NumSymbols_Set(nint handle, int zoneID, int burstID, int numSymbols);

        // UL_Zone_Burst_NumSymbols_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Burst_NumSymbols_Get(nint handle, int zoneID, int burstID, out int numSymbols);

        // UL_Zone_Burst_SymbolOffset_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Burst_SymbolOffset_Set(nint handle, int zoneID, int burstID, int symbolOffset);

        // UL_Zone_Burst_SymbolOffset_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Burst_SymbolOffset_Get(nint handle, int zoneID, int burstID, out int symbolOffset);

        // UL_Zone_Burst_SubchannelOffset_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Burst_SubchannelOffset_Set(nint handle, int zoneID, int burstID, int subchannelOffset);

        // UL_Zone_Burst_SubchannelOffset_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Burst_SubchannelOffset_Get(nint handle, int zoneID, int burstID, out int subchannelOffset);

        // UL_Zone_Burst_ModulationType_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Burst_ModulationType_Set(nint handle, int zoneID, int burstID, WManOfdmaModulationType modulationType);

        // UL_Zone_Burst_ModulationType_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Burst_ModulationType_Get(nint handle, int zoneID, int burstID, out WManOfdmaModulationType modulationType);

        // UL_Zone_Burst_Measure_Set
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Burst_Measure_Set(nint handle, int zoneID, int burstID, int enable);

        // UL_Zone_Burst_Measure_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_UL_Zone_Burst_Measure_Get(nint handle, int zoneID, int burstID, out int enable);

        // Zone_ResultsSet_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Zone_ResultsSet_Get(nint handle, int zoneID, out nint resultsSetHandle);

        // Zone_Burst_ResultsSet_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Zone_Burst_ResultsSet_Get(nint handle, int zoneID, int burstID, out nint resultsSetHandle);

        // Zone_ID_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Zone_ID_Get(nint handle, out int zoneID);

        // Zone_Burst_ID_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Zone_Burst_ID_Get(nint handle, out int burstID);

        // Burst_Position_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Burst_Position_Get(nint handle, out double position);

        // Burst_Position_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Burst_Position_GetValue(nint handle, ResultType resultType, out double position);

        // Burst_Length_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Burst_Length_Get(nint handle, out double length);

        // Burst_Length_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Burst_Length_GetValue(nint handle, ResultType resultType, out double length);

        // SpectralMask_PassFail_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralMask_PassFail_Get(nint handle, out int passFail);

        // SpectralMask_FailFreq_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralMask_FailFreq_Get(nint handle, out double freq);

        // SpectralMask_FailLevel_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralMask_FailLevel_Get(nint handle, out float level);

        // PowerProfile_AveragePower_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_PowerProfile_AveragePower_Get(nint handle, out float average);

        // PowerProfile_AveragePower_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_PowerProfile_AveragePower_GetValue(nint handle, ResultType resultType, out float average);

        // PowerProfile_PeakPower_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_PowerProfile_PeakPower_Get(nint handle, out float peak);

        // PowerProfile_PeakPower_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_PowerProfile_PeakPower_GetValue(nint handle, ResultType resultType, out float peak);

        // ModAcc_FreqError_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_FreqError_Get(nint handle, out float freqError);

        // ModAcc_FreqError_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_FreqError_GetValue(nint handle, ResultType resultType, out float freqError);

        // ModAcc_CarrierLeak_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_CarrierLeak_Get(nint handle, out float carrierLeak);

        // ModAcc_CarrierLeak_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_CarrierLeak_GetValue(nint handle, ResultType resultType, out float carrierLeak);

        // ModAcc_EvmRms_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmRms_Get(nint handle, out float rmsEvm);

        // ModAcc_EvmRms_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmRms_GetValue(nint handle, ResultType resultType, out float rmsEvm);

        // ModAcc_EvmCarrierMin_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmCarrierMin_Get(nint handle, out int carrierIndex);

        // ModAcc_EvmCarrierMax_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmCarrierMax_Get(nint handle, out int carrierIndex);

        // ModAcc_EvmCarrierExcUnmodCarrierMin_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmCarrierExcUnmodCarrierMin_Get(nint handle, out int carrierIndex);

        // ModAcc_EvmCarrierExcUnmodCarrierMax_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmCarrierExcUnmodCarrierMax_Get(nint handle, out int carrierIndex);

        // ModAcc_EvmDataCarriers_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmDataCarriers_Get(nint handle, out float carriers);

        // ModAcc_EvmDataCarriers_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmDataCarriers_GetValue(nint handle, ResultType resultType, out float carriers);

        // ModAcc_EvmPilotCarriers_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmPilotCarriers_Get(nint handle, out float carriers);

        // ModAcc_EvmPilotCarriers_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmPilotCarriers_GetValue(nint handle, ResultType resultType, out float carriers);

        // ModAcc_EvmUnmodCarriers_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmUnmodCarriers_Get(nint handle, out float carriers);

        // ModAcc_EvmUnmodCarriers_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmUnmodCarriers_GetValue(nint handle, ResultType resultType, out float carriers);

        // ModAcc_SymbolClkError_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SymbolClkError_Get(nint handle, out float error);

        // ModAcc_SymbolClkError_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SymbolClkError_GetValue(nint handle, ResultType resultType, out float error);

        // ModAcc_SpectralFlatnessOverallPassFail_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessOverallPassFail_Get(nint handle, out int passFail);

        // ModAcc_SpectralFlatnessUpperPassFail_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessUpperPassFail_Get(nint handle, out int passFail);

        // ModAcc_SpectralFlatnessLowerPassFail_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessLowerPassFail_Get(nint handle, out int passFail);

        // ModAcc_SpectralFlatnessAdjacentCarrierPassFail_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessAdjacentCarrierPassFail_Get(nint handle, out int passFail);

        // OBW_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_OBW_Get(nint handle, out double bandwidth);

        // OBW_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_OBW_GetValue(nint handle, ResultType resultType, out double bandwidth);

        // ModAcc_FrameNumber_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_FrameNumber_Get(nint handle, out int frameNumber);

        // PowerVsTime_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_PowerVsTime_GetTraceLength(nint handle, out int length);

        // PowerVsTime_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_PowerVsTime_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] time, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        // CapturePowerVsTime_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CapturePowerVsTime_GetTraceLength(nint handle, out int length);

        // CapturePowerVsTime_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CapturePowerVsTime_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] time, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        // CapturePowerVsTime_GetTraceValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CapturePowerVsTime_GetTraceValue(nint handle, ResultType resultType, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] time, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power, int points);

        // ModAcc_Constellation_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_Constellation_GetTraceLength(nint handle, out int length);

        // ModAcc_Constellation_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_Constellation_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] I, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] Q, int points);

        // ModAcc_ConstellationExcUnmodCarrier_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_ConstellationExcUnmodCarrier_GetTraceLength(nint handle, out int length);

        // ModAcc_ConstellationExcUnmodCarrier_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_ConstellationExcUnmodCarrier_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] I, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] Q, int points);

        // ModAcc_EvmVsCarrier_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmVsCarrier_GetTraceLength(nint handle, out int length);

        // ModAcc_EvmVsCarrier_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmVsCarrier_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] carrier, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] evm, int points);

        // ModAcc_EvmVsCarrierExcUnmodCarrier_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmVsCarrierExcUnmodCarrier_GetTraceLength(nint handle, out int length);

        // ModAcc_EvmVsCarrierExcUnmodCarrier_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmVsCarrierExcUnmodCarrier_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] carrier, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] evm, int points);

        // ModAcc_EvmVsSymbol_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmVsSymbol_GetTraceLength(nint handle, out int length);

        // ModAcc_EvmVsSymbol_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmVsSymbol_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] symbol, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] evm, int points);

        // ModAcc_EvmVsSymbol_GetTraceValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmVsSymbol_GetTraceValue(nint handle, ResultType resultType, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] symbol, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] evm, int points);

        // ModAcc_EvmRmsVsCarrier_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmRmsVsCarrier_GetTraceLength(nint handle, out int length);

        // ModAcc_EvmRmsVsCarrier_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmRmsVsCarrier_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] carrier, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] evm, int points);

        // ModAcc_SpectralFlatness_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SpectralFlatness_GetTraceLength(nint handle, out int length);

        // ModAcc_SpectralFlatness_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SpectralFlatness_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] carrier, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        // ModAcc_SpectralFlatness_GetTraceValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SpectralFlatness_GetTraceValue(nint handle, ResultType resultType, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] carrier, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power, int points);

        // ModAcc_SpectralFlatnessLowerLimit_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessLowerLimit_GetTraceLength(nint handle, out int length);

        // ModAcc_SpectralFlatnessLowerLimit_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessLowerLimit_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] carrier, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        // ModAcc_SpectralFlatnessUpperLimit_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessUpperLimit_GetTraceLength(nint handle, out int length);

        // ModAcc_SpectralFlatnessUpperLimit_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_SpectralFlatnessUpperLimit_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] carrier, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        // ModAcc_ClockErrorVsTime_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_ClockErrorVsTime_GetTraceLength(nint handle, out int length);

        // ModAcc_ClockErrorVsTime_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_ClockErrorVsTime_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] time, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] clockError, int points);

        // ModAcc_ClockErrorVsTime_GetTraceValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_ClockErrorVsTime_GetTraceValue(nint handle, ResultType resultType, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] time, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] clockError, int points);

        // RawSpectrum_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RawSpectrum_GetTraceLength(nint handle, out int length);

        // RawSpectrum_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RawSpectrum_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        // RawSpectrum_GetTraceValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_RawSpectrum_GetTraceValue(nint handle, ResultType resultType, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] freq, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power, int points);

        // SpectrumForMask_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectrumForMask_GetTraceLength(nint handle, out int length);

        // SpectrumForMask_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectrumForMask_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        // SpectrumForMask_GetTraceValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectrumForMask_GetTraceValue(nint handle, ResultType resultType, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] freq, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] power, int points);

        // SpectralMask_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralMask_GetTraceLength(nint handle, out int length);

        // SpectralMask_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_SpectralMask_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] freq, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, int points);

        // Ccdf_GetTraceLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Ccdf_GetTraceLength(nint handle, out int length);

        // Ccdf_GetTrace
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_Ccdf_GetTrace(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] power, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] probability, int points);

        // ModAcc_EvmRmsCarrier_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_EvmRmsCarrier_Get(nint handle, int carrierIndex, out float evm);

        // ModAcc_IQGainImbalance_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_IQGainImbalance_Get(nint handle, out float IQGainImbalance);

        // ModAcc_IQGainImbalance_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_IQGainImbalance_GetValue(nint handle, ResultType resultType, out float IQGainImbalance);

        // ModAcc_IQSkew_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_IQSkew_Get(nint handle, out float IQSkew);

        // ModAcc_IQSkew_GetValue
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_ModAcc_IQSkew_GetValue(nint handle, ResultType resultType, out float IQSkew);

        // CaptureData_IQData_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CaptureData_IQData_Get(nint handle, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] IData, [In(), Out(), MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] QData, int length);

        // CaptureData_IQData_GetLength
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CaptureData_IQData_GetLength(nint handle, out int length);

        // CaptureData_CentreFrequency_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CaptureData_CentreFrequency_Get(nint handle, out double freq);

        // CaptureData_SamplingFrequency_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CaptureData_SamplingFrequency_Get(nint handle, out double freq);

        // CaptureData_CorrectionFactor_Get
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CaptureData_CorrectionFactor_Get(nint handle, out float freq);

        // CaptureData_Clear
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CaptureData_Clear(nint handle);

        // CaptureData_Save
        [DllImport("afMeasureWManOfdmaDll.dll")]
        public static extern int afMeasureWManOfdmaDll_CaptureData_Save(nint handle, string filename);
        #endregion
    }
}
