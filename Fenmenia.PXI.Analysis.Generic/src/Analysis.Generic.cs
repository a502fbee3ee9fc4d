/*
 * Declares the native entry points of afGenericDll.dll through P/Invoke so that managed wrappers
 * can run signal analysis on I/Q sample arrays and read back the results. The calls revolve around
 * an opaque IntPtr handle: afGenericDll_CreateObject produces it, nearly every other function
 * takes it as its first argument to read or change settings on that native object or to fetch
 * results, and afGenericDll_DestroyObject releases it. A few functions take no handle at all
 * (version, the I/Q key helpers and the 16/32-bit converters), so they can be called without first
 * creating an object. Variable-length data crosses the boundary as caller-allocated arrays. The
 * element count travels in a separate Int32 parameter, and SizeParamIndex names that parameter,
 * counting from zero. Every function returns an Int32, and the error-message functions take such
 * an Int32 as nErrorCode to turn it into text.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Holds only static extern declarations with no state, so the managed wrappers own the handle
    /// lifetime and the check of each returned Int32. No CharSet or CallingConvention is given, so
    /// the DllImport defaults apply: ANSI strings and the platform default calling convention. The
    /// managed parameter types must match the native ones exactly, because the marshaller only
    /// reinterprets memory and a Single read where a Double was written yields a wrong value
    /// without any error.
    /// </summary>
    internal class Imports
    {
    // Handles/Objects

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_CreateObject(out System.IntPtr ptrID);

        /// <summary>
        /// Counterpart to afGenericDll_CreateObject and takes the IntPtr written there. The owning
        /// wrapper has to call it once for each created object and must stop passing that handle to
        /// any other function afterwards.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_DestroyObject(System.IntPtr nID);

    // Version
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_GetVersion([Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] Int32[] version);

    // Analyse

		[DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Analyse(System.IntPtr nID, GenericMeasurement nMeasurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Single[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Single[] ptrQData, Int32 nNumIQ);

		/// <summary>
		/// Same layout as afGenericDll_Analyse with nOffset added at the end. SizeParamIndex 4
		/// still points at nNumIQ (nID 0, nMeasurements 1, ptrIData 2, ptrQData 3), so both arrays
		/// are described by one count. Adding the trailing parameter does not shift the index.
		/// </summary>
		[DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_AnalyseWithOffset(System.IntPtr nID, GenericMeasurement nMeasurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Single[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Single[] ptrQData, Int32 nNumIQ, Int32 nOffset);

		/// <summary>
		/// SizeParamIndex 4 again refers to numIQ, and analyseOffset and analyseNumber are separate
		/// values that do not change the marshalled size. tag and key are passed by value as
		/// Doubles, the same types as the newTag and newKey outputs of the key helpers below, so a
		/// pair obtained there can be passed straight in.
		/// </summary>
		[DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_AnalyseIQ(System.IntPtr nID, GenericMeasurement measurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Single[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Single[] ptrQData, Int32 numIQ, Int32 analyseOffset, Int32 analyseNumber, Double tag, Double key);

        /// <summary>
        /// Needs no handle. Zero-based indexing makes SizeParamIndex 2 refer to numIQ, so ptrIData
        /// and ptrQData are both described by that one count. The derived pair comes back through
        /// the two out Doubles, and the caller keeps its own tag and key unchanged because those go
        /// in by value.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_IQ_Subset_Key_Get([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Single[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Single[] ptrQData, Int32 numIQ, Double tag, Double key, Int32 subsetOffset, Int32 subsetNumber, out Double newTag, out Double newKey);

        /// <summary>
        /// Takes two I/Q sets, each with its own count. SizeParamIndex 2 ties the first pair of
        /// arrays to numIQ1, and SizeParamIndex 7 ties the second pair to numIQ2 (ptrIData2 5,
        /// ptrQData2 6, numIQ2 7), so the two sets may differ in length. Moving any parameter would
        /// require both indexes to be recounted.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_IQ_MergedSet_Key_Get([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Single[] ptrIData1, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Single[] ptrQData1, Int32 numIQ1, Double tag1, Double key1, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] Single[] ptrIData2, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] Single[] ptrQData2, Int32 numIQ2, Double tag2, Double key2, out Double newTag, out Double newKey);

        /// <summary>
        /// Input and output have separate counts. data is described by dataLength (index 1), while
        /// iBuffer and qBuffer are described by numIQ (index 6). The output buffers are [Out] only,
        /// so the caller must allocate both Single arrays with at least numIQ elements before the
        /// call. scale is a Single, not a Double.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_IQ_Key_Convert16([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Int16[] data, Int32 dataLength, Double tag, Double key, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] Single[] iBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] Single[] qBuffer, Int32 numIQ, Single scale, out Double newTag, out Double newKey);

        /// <summary>
        /// Identical to the 16-bit variant except that data is Int32[]. The SizeParamIndex values 1
        /// and 6 stay the same because the parameter positions do not change.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_IQ_Key_Convert32([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Int32[] data, Int32 dataLength, Double tag, Double key, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] Single[] iBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] Single[] qBuffer, Int32 numIQ, Single scale, out Double newTag, out Double newKey);

        // Specific Measurement
		[DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_GetTraceDataLength(System.IntPtr nID, GenericTraceData nTraceType, out Int32 ptrLength);

		/// <summary>
		/// Pairs with afGenericDll_GetTraceDataLength for the same GenericTraceData value. Read the
		/// length, allocate ptrX and ptrY with that many elements, and pass the same number as
		/// nNumPoints (index 4). Both arrays are [Out], so the native side fills buffers that the
		/// caller supplies.
		/// </summary>
		[DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_GetTraceData(System.IntPtr nID, GenericTraceData nTraceType, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] ptrX, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Double[] ptrY, Int32 nNumPoints);

        // Error
		[DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_GetErrorMsgLength(System.IntPtr nID, Int32 nErrorCode, out Int32 ptrLength);

		/// <summary>
		/// The StringBuilder is marshalled as a writable character buffer, ANSI under the default
		/// CharSet, and the text is copied back after the call. Its capacity should be at least
		/// nBufferSize. That size can come from afGenericDll_GetErrorMsgLength for this code or
		/// from afGenericDll_MaxErrorMsgLength_Get for any code.
		/// </summary>
		[DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_GetErrorMsg(System.IntPtr nID, Int32 nErrorCode, StringBuilder ptrBuffer, Int32 nBufferSize);

		/// <summary>
		/// Returns one length usable for every code, so a single StringBuilder can be allocated
		/// once and reused instead of querying the length before each message.
		/// </summary>
		[DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_MaxErrorMsgLength_Get(System.IntPtr nID, out Int32 ptrLength);

        // Availability
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_GetMinSamplingFreq(System.IntPtr nID, GenericMeasurement measurements, out Double sampFreq);

        /// <summary>
        /// Same shape as afGenericDll_GetMinSamplingFreq, with the GenericMeasurement value passed
        /// by value and a Double written back. A wrapper can compare the value set through
        /// afGenericDll_SamplingFreq_Set against these before analysing.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_GetRecommendedSamplingFreq(System.IntPtr nID, GenericMeasurement measurements, out Double sampFreq);

        /// <summary>
        /// Unlike the two frequency queries, this count comes back as an Int32, so it can be
        /// compared directly with the nNumIQ/numIQ passed to the analyse calls.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_GetMinNumSamples(System.IntPtr nID, GenericMeasurement measurements, out Int32 numSamples);

        // Properties

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SamplingFreq_Set(System.IntPtr nID, Double sampFreq);

        /// <summary>
        /// From here on the settings come in _Set/_Get pairs. Set takes the value by value, and Get
        /// writes it through an out parameter of the same type, so the two halves of a pair must
        /// keep matching types.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SamplingFreq_Get(System.IntPtr nID, out Double sampFreq);

        /// <summary>
        /// The calibration value is a Single, whereas the sampling frequency just above is a
        /// Double.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_RfLevelCal_Set(System.IntPtr nID, Single levelCal);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_RfLevelCal_Get(System.IntPtr nID, out Single levelCal);

        /// <summary>
        /// The enum is passed by value and marshalled as its underlying integer type, so the
        /// managed enum must keep the same underlying type and values as the native side expects.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_AnalysisMode_Set(System.IntPtr nID, GenericAnalysisMode mode);

        /// <summary>
        /// The out enum is written as a raw integer, so a value with no matching managed member
        /// still arrives as a plain enum value without an exception.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_AnalysisMode_Get(System.IntPtr nID, out GenericAnalysisMode mode);

        /// <summary>
        /// Has no _Get counterpart among these declarations. What was last preset is not recorded
        /// here and would have to be tracked by the caller.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_PresetToStandard(System.IntPtr nID, GenericStdPresetType stdPreset);

        /// <summary>
        /// SymbolRate is a Double in both directions.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SymbolRate_Set(System.IntPtr nID, Double symbolRate);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SymbolRate_Get(System.IntPtr nID, out Double symbolRate);

        /// <summary>
        /// Takes the same GenericModType that several queries below accept as an explicit argument.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_ModulationType_Set(System.IntPtr nID, GenericModType modType);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_ModulationType_Get(System.IntPtr nID, out GenericModType modType);

        /// <summary>
        /// Takes a GenericModType argument instead of reading it from the object, so it can be
        /// asked about any modulation type, not only the one set through
        /// afGenericDll_ModulationType_Set.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_NumBitsPerSymbol_Get(System.IntPtr nID, GenericModType modType, out Int32 numBitsPerSymbol);

        /// <summary>
        /// The symbol count is exchanged as an Int32.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_NumSymbolsToAnalyse_Set(System.IntPtr nID, Int32 numSym);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_NumSymbolsToAnalyse_Get(System.IntPtr nID, out Int32 numSym);

        /// <summary>
        /// The parameter is named numSym here as well as in the symbol-count call above, but it is
        /// passed to the offset entry point.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SymbolOffset_Set(System.IntPtr nID, Int32 numSym);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SymbolOffset_Get(System.IntPtr nID, out Int32 numSym);

        /// <summary>
        /// The setting is exchanged as an Int32, not as a bool, so the managed wrapper converts to
        /// and from bool itself.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_IQOriginOffsetRemoval_Set(System.IntPtr nID, Int32 origOffRemoval);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_IQOriginOffsetRemoval_Get(System.IntPtr nID, out Int32 origOffRemoval);

        /// <summary>
        /// Another setting passed as a plain Int32, handled the same way as the origin-offset
        /// removal setting above.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Oqpsk_Hs_Unity_Ref_Mag_Enable_Set(System.IntPtr nID, Int32 oqpskHsUnityRefMagEnable);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Oqpsk_Hs_Unity_Ref_Mag_Enable_Get(System.IntPtr nID, out Int32 oqpskHsUnityRefMagEnable);

        /// <summary>
        /// Four filter groups follow: measurement, reference, transmit and channel. Each group has
        /// a FilterType and an Alpha, and only transmit and channel also expose a Bt value. All of
        /// them share the FilterType enum.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_MeasurementFilter_Type_Set(System.IntPtr nID, FilterType measFiltType);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_MeasurementFilter_Type_Get(System.IntPtr nID, out FilterType measFiltType);

        /// <summary>
        /// Alpha is a Single for every filter group.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_MeasurementFilter_Alpha_Set(System.IntPtr nID, Single measFiltAlpha);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_MeasurementFilter_Alpha_Get(System.IntPtr nID, out Single measFiltAlpha);

        /// <summary>
        /// Same Type/Alpha shape as the measurement filter, addressed through separate entry
        /// points.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_ReferenceFilter_Type_Set(System.IntPtr nID, FilterType refFiltType);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_ReferenceFilter_Type_Get(System.IntPtr nID, out FilterType refFiltType);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_ReferenceFilter_Alpha_Set(System.IntPtr nID, Single refFiltAlpha);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_ReferenceFilter_Alpha_Get(System.IntPtr nID, out Single refFiltAlpha);

        /// <summary>
        /// The transmit filter group adds a Bt setting after Type and Alpha.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_TransmitFilter_Type_Set(System.IntPtr nID, FilterType txFiltType);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_TransmitFilter_Type_Get(System.IntPtr nID, out FilterType txFiltType);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_TransmitFilter_Alpha_Set(System.IntPtr nID, Single txFiltAlpha);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_TransmitFilter_Alpha_Get(System.IntPtr nID, out Single txFiltAlpha);

        /// <summary>
        /// Bt is a Single, like Alpha.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_TransmitFilter_Bt_Set(System.IntPtr nID, Single txFiltBT);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_TransmitFilter_Bt_Get(System.IntPtr nID, out Single txFiltBT);

        /// <summary>
        /// Channel filter group, with the same three-setting shape as the transmit filter.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_ChannelFilter_Type_Set(System.IntPtr nID, FilterType chFiltType);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_ChannelFilter_Type_Get(System.IntPtr nID, out FilterType chFiltType);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_ChannelFilter_Alpha_Set(System.IntPtr nID, Single chFiltAlpha);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_ChannelFilter_Alpha_Get(System.IntPtr nID, out Single chFiltAlpha);

        /// <summary>
        /// Channel filter Bt, a Single like the transmit one.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_ChannelFilter_Bt_Set(System.IntPtr nID, Single chFiltBT);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_ChannelFilter_Bt_Get(System.IntPtr nID, out Single chFiltBT);

        /// <summary>
        /// Burst position and length are Int32 values, whereas the time-based burst settings
        /// further down are Singles.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_Position_Set(System.IntPtr nID, Int32 burstPos);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_Position_Get(System.IntPtr nID, out Int32 burstPos);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_Length_Set(System.IntPtr nID, Int32 burstLen);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_Length_Get(System.IntPtr nID, out Int32 burstLen);

        /// <summary>
        /// Pre-trigger time and the on/off/integration times that follow are all exchanged as
        /// Singles.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_PreTriggerTime_Set(System.IntPtr nID, Single preTriggerTime);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_PreTriggerTime_Get(System.IntPtr nID, out Single preTriggerTime);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_MinimumOnTime_Set(System.IntPtr nID, Single minOnTime);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_MinimumOnTime_Get(System.IntPtr nID, out Single minOnTime);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_MinimumOffTime_Set(System.IntPtr nID, Single minOffTime);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_MinimumOffTime_Get(System.IntPtr nID, out Single minOffTime);

        /// <summary>
        /// Integration time and the skip time after it are a separate Single pair from the minimum
        /// on/off times.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_IntegrationTime_Set(System.IntPtr nID, Single time);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_IntegrationTime_Get(System.IntPtr nID, out Single time);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_IntegrationSkipTime_Set(System.IntPtr nID, Single skipTime);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_IntegrationSkipTime_Get(System.IntPtr nID, out Single skipTime);

        /// <summary>
        /// The comparator delay is an Int32, unlike the Single time settings around it, so it must
        /// not be passed a fractional value.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_ComparatorDelay_Set(System.IntPtr nID, Int32 delay);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_ComparatorDelay_Get(System.IntPtr nID, out Int32 delay);

        /// <summary>
        /// The rising and falling thresholds are separate Singles with identical signatures.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_RisingEdge_Threshold_Set(System.IntPtr nID, Single threshold);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_RisingEdge_Threshold_Get(System.IntPtr nID, out Single threshold);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_FallingEdge_Threshold_Set(System.IntPtr nID, Single threshold);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Burst_FallingEdge_Threshold_Get(System.IntPtr nID, out Single threshold);

        /// <summary>
        /// The audio channel count is an Int32. The audio result calls below instead select a
        /// channel with the GenericAudioChannel enum.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_NumChannels_Set(System.IntPtr nID, Int32 numChannels);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_NumChannels_Get(System.IntPtr nID, out Int32 numChannels);

        /// <summary>
        /// The weighting, de-emphasis and level-unit settings each use their own enum, passed by
        /// value and read back through an out parameter.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_Weighting_Set(System.IntPtr nID, GenericAudioWeighting weighting);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_Weighting_Get(System.IntPtr nID, out GenericAudioWeighting weighting);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_Deemphasis_Set(System.IntPtr nID, GenericAudioDeemphasisFilter deemphasis);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_Deemphasis_Get(System.IntPtr nID, out GenericAudioDeemphasisFilter deemphasis);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_LevelUnits_Set(System.IntPtr nID, GenericAudioLevelUnits levelUnits);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_LevelUnits_Get(System.IntPtr nID, out GenericAudioLevelUnits levelUnits);

        /// <summary>
        /// The harmonic count is an Int32.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_NumHarmonicsForTHD_Set(System.IntPtr nID, Int32 numHarmonicsForTHD);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_NumHarmonicsForTHD_Get(System.IntPtr nID, out Int32 numHarmonicsForTHD);

        /// <summary>
        /// The lower and upper frequency limits are Doubles and are set independently of each
        /// other, so the code here keeps no rule between them.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_LowerFrequencyLimit_Set(System.IntPtr nID, Double lowerFrequencyLimit);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_LowerFrequencyLimit_Get(System.IntPtr nID, out Double lowerFrequencyLimit);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_UpperFrequencyLimit_Set(System.IntPtr nID, Double upperFrequencyLimit);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_UpperFrequencyLimit_Get(System.IntPtr nID, out Double upperFrequencyLimit);

    // Result

        // CW measurement:
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_CWFreqOffset_Get(System.IntPtr nID, out Double cWFreq);

        // Common measurements:
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Power_Get(System.IntPtr nID, out Single power);

        /// <summary>
        /// The EVM results are Singles. The Alt variants mirror the plain ones in type: Single for
        /// the RMS and peak values, Int32 for the peak positions.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Evm_Rms_Get(System.IntPtr nID, out Single evmRms);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Evm_Alt_Rms_Get(System.IntPtr nID, out Single evmAltRms);

        /// <summary>
        /// The peak value and its position are fetched through separate calls, so both should be
        /// read after the same Analyse call.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Evm_Peak_Get(System.IntPtr nID, out Single evmPeak);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Evm_Alt_Peak_Get(System.IntPtr nID, out Single evmAltPeak);

        /// <summary>
        /// Peak positions are Int32 indexes, not Singles.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Evm_Peak_Position_Get(System.IntPtr nID, out Int32 evmPeakPos);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Evm_Alt_Peak_Position_Get(System.IntPtr nID, out Int32 evmAltPeakPos);

        /// <summary>
        /// The phase-error and magnitude-error groups each give RMS, peak and peak position, with
        /// the same types as the EVM group.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_PhaseError_Rms_Get(System.IntPtr nID, out Single phaseErrorRms);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_PhaseError_Peak_Get(System.IntPtr nID, out Single phaseErrorPeak);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_PhaseError_Peak_Position_Get(System.IntPtr nID, out Int32 phaseErrorPeakPos);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_MagnitudeError_Rms_Get(System.IntPtr nID, out Single magnitudeErrorRms);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_MagnitudeError_Peak_Get(System.IntPtr nID, out Single magnitudeErrorPeak);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_MagnitudeError_Peak_Position_Get(System.IntPtr nID, out Int32 magnitudeErrorPeakPos);

        /// <summary>
        /// The frequency error is a Single, whereas afGenericDll_CWFreqOffset_Get and the FSK
        /// results use Double.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_FreqError_Get(System.IntPtr nID, out Single freqError);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_IQOriginOffset_Get(System.IntPtr nID, out Single iQOriginOffset);

        /// <summary>
        /// The I/Q impairment results, origin offset, gain imbalance and skew, are all Singles.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_IQGainImbalance_Get(System.IntPtr nID, out Single iQGainImbalance);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_IQSkew_Get(System.IntPtr nID, out Single iQSkew);

        /// <summary>
        /// The average and peak power results are Singles.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_AveragePower_Get(System.IntPtr nID, out Single averagePower);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_PeakPower_Get(System.IntPtr nID, out Single peakPower);

        /// <summary>
        /// The FSK error values are Doubles, unlike the Single EVM and phase/magnitude errors, so
        /// their out types must not be aligned with those.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_FskError_Rms_Get(System.IntPtr nID, out Double fskErrorRms);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_FskError_Peak_Get(System.IntPtr nID, out Double fskErrorPeak);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_FskError_Peak_Position_Get(System.IntPtr nID, out Int32 fskErrorPeakPos);

        /// <summary>
        /// The FSK deviation is a Double, matching the FSK error values above.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_FskFrequencyDeviation_Get(System.IntPtr nID, out Double fskDeviation);

        /// <summary>
        /// The symbol clock error is a Single.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SymbolClkError_Get(System.IntPtr nID, out Single symClkError);

        /// <summary>
        /// The detection result comes back as an Int32, not a bool.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SyncPattern_Detected_Get(System.IntPtr nID, out Int32 syncPatternDetected);

        /// <summary>
        /// Gives the count used to size the array for afGenericDll_GetDemodSymbols.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_NumDemodSymbols_Get(System.IntPtr nID, out Int32 numDemodSymbols);

        /// <summary>
        /// Gives the count used to size the array for afGenericDll_GetDemodBits.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_NumDemodBits_Get(System.IntPtr nID, out Int32 numDemodBits);

		/// <summary>
		/// Read afGenericDll_NumDemodBits_Get first, allocate an int[] of that length, and pass the
		/// same number as len (SizeParamIndex 2). The array is [In][Out], so the native side writes
		/// into the caller's buffer.
		/// </summary>
		[DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_GetDemodBits(System.IntPtr nID, [In][Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] bitsOut, Int32 len);

		/// <summary>
		/// Same shape as afGenericDll_GetDemodBits and keeps the parameter name bitsOut, but the
		/// length to use comes from afGenericDll_NumDemodSymbols_Get.
		/// </summary>
		[DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_GetDemodSymbols(System.IntPtr nID, [In][Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] bitsOut, Int32 len);

        // Audio measurements
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_Frequency_Get(System.IntPtr nID, GenericAudioChannel channel, out Double frequency);

        /// <summary>
        /// Each audio result takes a GenericAudioChannel selector, so every channel needs its own
        /// call.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_LevelRms_Get(System.IntPtr nID, GenericAudioChannel channel, out Single level);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_Snr_Get(System.IntPtr nID, GenericAudioChannel channel, out Single snr);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_Sinad_Get(System.IntPtr nID, GenericAudioChannel channel, out Single sinad);

        /// <summary>
        /// THD is a Single per channel, like the other audio results except frequency, which is a
        /// Double.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_Thd_Get(System.IntPtr nID, GenericAudioChannel channel, out Single thd);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_ThdPlusNoise_Get(System.IntPtr nID, GenericAudioChannel channel, out Single thdPlusNoise);

        /// <summary>
        /// Stereo isolation also takes the channel selector, with the same signature as the other
        /// per-channel audio results.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Audio_StereoIsolation_Get(System.IntPtr nID, GenericAudioChannel channel, out Single stereoIsolation);

        // FM measurements
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_FM_FrequencyDeviation_Get(System.IntPtr nID, out Double deviation);

        /// <summary>
        /// The FM deviation variants all share the plain deviation's signature with a Double out
        /// value and differ only in entry point.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_FM_FrequencyDeviation_M_Get(System.IntPtr nID, out Double deviation);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_FM_FrequencyDeviation_S_Get(System.IntPtr nID, out Double deviation);

        /// <summary>
        /// Last FM deviation variant, with the same Double out value.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_FM_FrequencyDeviation_P_Get(System.IntPtr nID, out Double deviation);

        // Constellation
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Constellation_SetSymbolMapping(System.IntPtr nID, GenericModType modType, [In][Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Int32[] mapping, Int32 len);

        /// <summary>
        /// For a given GenericModType, afGenericDll_Constellation_NumSymbolMappingPoints_Get
        /// reports the element count. Allocate the Int32[] with that length and pass it as len
        /// (SizeParamIndex 3, after nID, modType and mapping).
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Constellation_GetSymbolMapping(System.IntPtr nID, GenericModType modType, [In][Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] Int32[] mapping, Int32 len);

        /// <summary>
        /// Resets the mapping for one GenericModType only. It takes no array, so other modulation
        /// types are not addressed by the call.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Constellation_ResetSymbolMapping(System.IntPtr nID, GenericModType modType);

        /// <summary>
        /// Allocate i and q with the count from afGenericDll_Constellation_NumCoordinates_Get for
        /// the same modType. Both arrays are described by len at index 4.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Constellation_GetCoordinates(System.IntPtr nID, GenericModType modType, [In][Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Single[] i, [In][Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Single[] q, Int32 len);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Constellation_NumCoordinates_Get(System.IntPtr nID, GenericModType modType, out Int32 numPoints);

        /// <summary>
        /// The element count for the get/set symbol-mapping calls, queried for each modulation
        /// type.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_Constellation_NumSymbolMappingPoints_Get(System.IntPtr nID, GenericModType modType, out Int32 numElem);

        // Sync Pattern
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SyncPattern_SetUserDefinedBits(System.IntPtr nID, [In][Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Int32[] bits, Int32 len);

        /// <summary>
        /// Size the buffer from afGenericDll_SyncPattern_NumUserDefinedBits_Get and pass that count
        /// as len (SizeParamIndex 2), as with the set call above.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SyncPattern_GetUserDefinedBits(System.IntPtr nID, [In][Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Int32[] bits, Int32 len);

        /// <summary>
        /// Reads the bits currently in use, not only the user-defined ones. Its length comes from
        /// afGenericDll_SyncPattern_NumBits_Get.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SyncPattern_GetCurrentBits(System.IntPtr nID, [In][Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Int32[] bits, Int32 len);

        /// <summary>
        /// The search setting is exchanged as an Int32.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SyncPattern_SearchEnabled_Set(System.IntPtr nID, Int32 syncPattern_SearchEnabled);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SyncPattern_SearchEnabled_Get(System.IntPtr nID, out Int32 syncPattern_SearchEnabled);

        /// <summary>
        /// The sync-pattern symbol offset is an Int32 and is separate from
        /// afGenericDll_SymbolOffset_Set.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SyncPattern_SymbolOffset_Set(System.IntPtr nID, Int32 syncPattern_SymbolOffset);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SyncPattern_SymbolOffset_Get(System.IntPtr nID, out Int32 syncPattern_SymbolOffset);

        /// <summary>
        /// The GenericSyncPatternType enum is passed by value and read back through an out
        /// parameter of the same type.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SyncPattern_Type_Set(System.IntPtr nID, GenericSyncPatternType syncPattern_Type);

        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SyncPattern_Type_Get(System.IntPtr nID, out GenericSyncPatternType syncPattern_Type);

        /// <summary>
        /// Sizing count for afGenericDll_SyncPattern_GetCurrentBits.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SyncPattern_NumBits_Get(System.IntPtr nID, out Int32 syncPatternNumBits);

        /// <summary>
        /// Sizing count for afGenericDll_SyncPattern_GetUserDefinedBits.
        /// </summary>
        [DllImport("afGenericDll.dll")]
        public static extern Int32 afGenericDll_SyncPattern_NumUserDefinedBits_Get(System.IntPtr nID, out Int32 syncPatternNumUserDefinedBits);
    }
}
