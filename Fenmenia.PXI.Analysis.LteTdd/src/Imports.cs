/*
 * Declares the P/Invoke bindings through which managed code drives a native LTE TDD analysis DLL.
 * A caller gets a handle from CreateObject and passes it as nID to the configuration setters and
 * getters. I/Q sample arrays go to one of the Analyse calls or to the transmit-mask calls. Scalar
 * results come back through out parameters, and per-slot, per-channel or per-symbol results are
 * written into caller-allocated arrays sized by a count argument. The handle then goes to
 * DestroyObject. The managed side keeps no state: every binding returns an int and passes data
 * only through its arguments, and besides CreateObject only the version query and the four I/Q
 * tag/key helpers take no handle.
 */
namespace Fenmenia.PXI.Analysis
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Holds only static extern declarations, with no fields and no logic. None of them sets
    /// EntryPoint, so each C# method name is the exported symbol the runtime looks up, and renaming
    /// a method breaks its binding. None sets SetLastError, so Marshal.GetLastWin32Error tells
    /// nothing after these calls; the int return value is the only status channel. Because the
    /// class is internal, the public methods are still reachable only from this assembly.
    /// </summary>
    internal class Imports
    {
        /// <summary>
        /// ptrID is an out parameter, so the caller needs no initial value. It receives the handle
        /// that every per-object declaration below takes as nID and that DestroyObject takes at the
        /// end. The handle is a raw IntPtr with no SafeHandle wrapper, so nothing on the managed
        /// side ties its lifetime to garbage collection.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_CreateObject(out IntPtr ptrID);
        /// <summary>
        /// Takes the same handle that CreateObject produced. The IntPtr is passed by value, so the
        /// caller's copy is unchanged, and the caller must stop passing it to other functions.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_DestroyObject(IntPtr nID);
        /// <summary>
        /// SizeConst=4 makes this a fixed four-element int array rather than a counted one, and no
        /// length argument is passed. The caller must supply an int[] of at least four elements for
        /// the native side to fill.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_GetVersion([Out, MarshalAs(UnmanagedType.LPArray, SizeConst=4)] int[] version);
        /// <summary>
        /// SizeParamIndex is zero-based over the parameter list: nID is 0, nMeasurements 1,
        /// ptrIData 2, ptrQData 3 and nNumIQ 4, so both sample arrays are tied to nNumIQ. The
        /// native side receives only two pointers and that count, so each array must hold at least
        /// nNumIQ floats. float[] is blittable, so the runtime hands over the managed arrays' own
        /// memory for the duration of the call.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Analyse(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteMeasurement nMeasurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrQData, int nNumIQ);
        /// <summary>
        /// Has the same array and count layout as Analyse, with SizeParamIndex 4 pointing at
        /// nNumIQ. The extra nOffset is a plain int appended after the count, so adding it did not
        /// shift the index.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_AnalyseWithOffset(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteMeasurement nMeasurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrQData, int nNumIQ, int nOffset);
        /// <summary>
        /// Also indexes its arrays from numIQ at position 4. analyseOffset and analyseNumber are
        /// separate from numIQ, so the arrays are sized by numIQ, not by the analysed number. The
        /// tag and key doubles are passed through by value.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_AnalyseIQ(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteMeasurement measurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] ptrQData, int numIQ, int analyseOffset, int analyseNumber, double tag, double key);
        /// <summary>
        /// Needs no object handle. Parameters 0 and 1 are the arrays and 2 is numIQ, which gives
        /// SizeParamIndex=2. subsetOffset and subsetNumber select a range within those numIQ
        /// samples, and newTag and newKey come back through out parameters, so the input tag and
        /// key values are left untouched.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_IQ_Subset_Key_Get([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ptrQData, int numIQ, double tag, double key, int subsetOffset, int subsetNumber, out double newTag, out double newKey);
        /// <summary>
        /// Takes two independent I/Q sets, each with its own count. Counting from zero, ptrIData1
        /// and ptrQData1 follow numIQ1 at index 2. After tag1 (3), key1 (4), ptrIData2 (5) and
        /// ptrQData2 (6), numIQ2 sits at index 7, which is why the second pair uses
        /// SizeParamIndex=7. The two sets may differ in length.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_IQ_MergedSet_Key_Get([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ptrIData1, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ptrQData1, int numIQ1, double tag1, double key1, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=7)] float[] ptrIData2, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=7)] float[] ptrQData2, int numIQ2, double tag2, double key2, out double newTag, out double newKey);
        /// <summary>
        /// The input is a short[] counted by dataLength at index 1, and the outputs are two float
        /// arrays counted by numIQ at index 6: data 0, dataLength 1, tag 2, key 3, iBuffer 4,
        /// qBuffer 5, numIQ 6. Input and output lengths are therefore separate arguments. The [Out]
        /// buffers must be allocated by the caller at numIQ elements or more. scale is a float
        /// passed by value.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_IQ_Key_Convert16([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] short[] data, int dataLength, double tag, double key, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] iBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] qBuffer, int numIQ, float scale, out double newTag, out double newKey);
        /// <summary>
        /// Same layout and indices as Convert16 (dataLength at 1, numIQ at 6), but the raw input is
        /// an int[] instead of a short[]. Callers choose the overload by the width of their raw
        /// samples.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_IQ_Key_Convert32([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] int[] data, int dataLength, double tag, double key, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] iBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] qBuffer, int numIQ, float scale, out double newTag, out double newKey);
        /// <summary>
        /// Returns through ptrLength a point count for one trace type of this object. The caller
        /// can use it to size the two arrays passed to GetTraceData for that same trace type.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_GetTraceDataLength(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteTraceData nTraceType, out int ptrLength);
        /// <summary>
        /// ptrX and ptrY are both counted by nNumPoints at index 4 and are written by the native
        /// side. Both must be allocated with at least nNumPoints doubles; otherwise the native side
        /// writes past the ends of the managed arrays.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_GetTraceData(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteTraceData nTraceType, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] ptrX, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] ptrY, int nNumPoints);
        /// <summary>
        /// Reports, for one error code, a length that can size the buffer passed to GetErrorMsg.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_GetErrorMsgLength(IntPtr nID, int nErrorCode, out int ptrLength);
        /// <summary>
        /// A StringBuilder parameter is marshalled as a writable character buffer. With no CharSet
        /// set, DllImport defaults to ANSI. The builder's Capacity must be at least nBufferSize,
        /// because that is the only bound the native side receives.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_GetErrorMsg(IntPtr nID, int nErrorCode, StringBuilder ptrBuffer, int nBufferSize);
        /// <summary>
        /// Takes no error code, so its single out length can size one reusable buffer for any
        /// message rather than a buffer per code.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_MaxErrorMsgLength_Get(IntPtr nID, out int ptrLength);
        /// <summary>
        /// Along with the two functions after it, takes a measurement selection by value and
        /// returns a frequency or span through an out double. These report requirements for the
        /// given selection without needing any IQ.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_GetMinSamplingFreq(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteMeasurement measurements, out double sampFreq);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_GetRecommendedSamplingFreq(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteMeasurement measurements, out double sampFreq);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_GetMinMeasurementSpan(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteMeasurement measurements, out double span);
        /// <summary>
        /// Shows the Set/Get pattern used through most of this class. Set passes the value by
        /// value; Get returns it through an out parameter of the same type, so a round trip uses
        /// identical types on both sides.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_SamplingFreq_Set(IntPtr nID, double sampFreq);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_SamplingFreq_Get(IntPtr nID, out double sampFreq);
        /// <summary>
        /// The level calibration is a float here, while frequencies and spans elsewhere are
        /// doubles. The managed type must stay float to match the 4-byte native argument.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_RfLevelCal_Set(IntPtr nID, float levelCal);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_RfLevelCal_Get(IntPtr nID, out float levelCal);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_DigitizerSpan_Set(IntPtr nID, double span);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_DigitizerSpan_Get(IntPtr nID, out double span);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_MeasurementSpan_Set(IntPtr nID, double span);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_MeasurementSpan_Get(IntPtr nID, out double span);
        /// <summary>
        /// Reports a stitch count through an out int. The index set by Spectrum_StitchIndex_Set
        /// selects one of these stitches, and StitchOffsetFreq_Get reads a value for the current
        /// selection.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_NumStitches_Get(IntPtr nID, out int numStitches);
        /// <summary>
        /// The stitch index is object state, not a parameter of the offset getter. It must
        /// therefore be set before Spectrum_StitchOffsetFreq_Get is read.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_StitchIndex_Set(IntPtr nID, int index);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_StitchIndex_Get(IntPtr nID, out int index);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_StitchOffsetFreq_Get(IntPtr nID, out double freq);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_FreqAxis_Centre_Set(IntPtr nID, double centreFreq);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_FreqAxis_Centre_Get(IntPtr nID, out double centreFreq);
        /// <summary>
        /// FreqUnits comes from the Common namespace and crosses the boundary by value on Set and
        /// by out on Get. Its managed size must equal the native argument's size.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_FreqAxis_Scale_Units_Set(IntPtr nID, Fenmenia.PXI.Analysis.Common.FreqUnits freqUnits);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_FreqAxis_Scale_Units_Get(IntPtr nID, out Fenmenia.PXI.Analysis.Common.FreqUnits freqUnits);
        /// <summary>
        /// Three parallel arrays share numChannels at index 4 (nID 0, chanBWs 1, chanFreqs 2,
        /// chanAlphas 3). Each must have at least numChannels elements. They are marked [In, Out],
        /// so any native writes are visible in the caller's arrays after the call.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Aclr_SetConfig(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] chanBWs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] chanFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] chanAlphas, int numChannels);
        /// <summary>
        /// Uses the same layout as Aclr_SetConfig, but the caller passes empty arrays that the
        /// native side fills. Size them from Aclr_NumChannels_Get first.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Aclr_GetConfig(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] chanBWs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] chanFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] chanAlphas, int numChannels);
        /// <summary>
        /// Returns the channel count that sizes the arrays for Aclr_GetConfig and Aclr_GetResults.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Aclr_NumChannels_Get(IntPtr nID, out int numChannels);
        /// <summary>
        /// LteTddSpectrumMask is a type of this namespace passed by value and read back by out. Its
        /// layout must match the native argument.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_Mask_Type_Set(IntPtr nID, LteTddSpectrumMask maskType);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_Mask_Type_Get(IntPtr nID, out LteTddSpectrumMask maskType);
        /// <summary>
        /// The user-defined mask is three parallel arrays of points sharing numMaskPoints at index
        /// 4. Frequencies and measurement bandwidths are doubles and levels are floats, so the
        /// arrays differ in element type even though they are all counted by the same number.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_Mask_SetUserDefined(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] maskFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] maskLevels, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] maskMeasBWs, int numMaskPoints);
        /// <summary>
        /// Fills caller-allocated arrays, which must hold at least the count returned by
        /// Spectrum_Mask_NumUserPoints_Get.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_Mask_GetUserDefined(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] maskFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] float[] maskLevels, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)] double[] maskMeasBWs, int numMaskPoints);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_Mask_NumUserPoints_Get(IntPtr nID, out int numPoints);
        /// <summary>
        /// Takes only the handle and returns no data; it acts on the user-defined mask held by the
        /// object.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_Mask_ResetUserDefined(IntPtr nID);
        /// <summary>
        /// This configuration and the special-subframe configuration below are plain ints with no
        /// enum type on the managed side. The compiler therefore checks no range, and out-of-range
        /// values go straight to the native side.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_UplinkDownlinkConfiguration_Set(IntPtr nID, int ulDlConfiguration);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_UplinkDownlinkConfiguration_Get(IntPtr nID, out int ulDlConfiguration);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_SpecialSubframeConfiguration_Set(IntPtr nID, int specialSubframeConfig);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_SpecialSubframeConfiguration_Get(IntPtr nID, out int specialSubframeConfig);
        /// <summary>
        /// LteTddSignalComposition and LteTddAnalysisMode follow the same by-value and out pattern
        /// as the other typed settings.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_SignalComposition_Set(IntPtr nID, LteTddSignalComposition signalComposition);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_SignalComposition_Get(IntPtr nID, out LteTddSignalComposition signalComposition);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_AnalysisMode_Set(IntPtr nID, LteTddAnalysisMode analysisMode);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_AnalysisMode_Get(IntPtr nID, out LteTddAnalysisMode analysisMode);
        /// <summary>
        /// Bandwidth is an object setting here, while GetMaxNumResourceBlocks and
        /// Aclr_GetMeasBandwidth take a bandwidth argument directly and do not touch this setting.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Bandwidth_Set(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteBandwidth bandwidth);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Bandwidth_Get(IntPtr nID, out Fenmenia.PXI.Analysis.Common.LteBandwidth bandwidth);
        /// <summary>
        /// Takes only the handle, so the resource-block count it returns depends on the object's
        /// own configuration.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_MaxNumResourceBlocks_Get(IntPtr nID, out int maxNumRBs);
        /// <summary>
        /// Takes a bandwidth argument instead of reading the object's setting, so a caller can
        /// query another bandwidth without changing state.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_GetMaxNumResourceBlocks(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteBandwidth bandwidth, out int maxNumRBs);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_CellID_Set(IntPtr nID, int cellID);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_CellID_Get(IntPtr nID, out int cellID);
        /// <summary>
        /// Two separate cyclic-prefix settings exist. This pair has no direction in its name, and
        /// the next pair is explicitly downlink; each is set independently.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_CyclicPrefixType_Set(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteCyclicPrefixType cyclicPrefixType);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_CyclicPrefixType_Get(IntPtr nID, out Fenmenia.PXI.Analysis.Common.LteCyclicPrefixType cyclicPrefixType);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Downlink_CyclicPrefixType_Set(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteCyclicPrefixType cyclicPrefixType);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Downlink_CyclicPrefixType_Get(IntPtr nID, out Fenmenia.PXI.Analysis.Common.LteCyclicPrefixType cyclicPrefixType);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_NumSymbolsPerSlot_Get(IntPtr nID, out int numSymbolsPerSlot);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Evm_WindowPosition_Set(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteEvmWindowPosition evmWindowPos);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Evm_WindowPosition_Get(IntPtr nID, out Fenmenia.PXI.Analysis.Common.LteEvmWindowPosition evmWindowPos);
        /// <summary>
        /// The sync slot is an int with no enforced range on the managed side.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_SyncSlot_Set(IntPtr nID, int syncSlot);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_SyncSlot_Get(IntPtr nID, out int syncSlot);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_NumSlotsToAnalyse_Set(IntPtr nID, int numSlotsToAnalyse);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_NumSlotsToAnalyse_Get(IntPtr nID, out int numSlotsToAnalyse);
        /// <summary>
        /// Despite its name, numSlotsMode is a plain int flag passed by value and is separate from
        /// the numSlotsToAnalyse count above.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_NumSlotsToAnalyse_IncludeAll_Set(IntPtr nID, int numSlotsMode);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_NumSlotsToAnalyse_IncludeAll_Get(IntPtr nID, out int numSlotsMode);
        /// <summary>
        /// This and the on/off settings that follow use int rather than bool. No bool marshalling
        /// conversion happens, and the native side gets exactly the int the caller passes.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_ResourceBlock_AutoDetect_Set(IntPtr nID, int autoDetect);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_ResourceBlock_AutoDetect_Get(IntPtr nID, out int autoDetect);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Tracking_Amplitude_Set(IntPtr nID, int trackAmplitude);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Tracking_Amplitude_Get(IntPtr nID, out int trackAmplitude);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Tracking_Phase_Set(IntPtr nID, int trackPhase);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Tracking_Phase_Get(IntPtr nID, out int trackPhase);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Tracking_Timing_Set(IntPtr nID, int trackTiming);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Tracking_Timing_Get(IntPtr nID, out int trackTiming);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_EnableExtendedFreqLock_Set(IntPtr nID, int extendedFreqLock);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_EnableExtendedFreqLock_Get(IntPtr nID, out int extendedFreqLock);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_CarrierIndex_Set(IntPtr nID, int carrierIndex);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_CarrierIndex_Get(IntPtr nID, out int carrierIndex);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TraceData_IncludeNonAllocCarriers_Set(IntPtr nID, int incNonAllocCarriers);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TraceData_IncludeNonAllocCarriers_Get(IntPtr nID, out int incNonAllocCarriers);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TraceData_SlotIndex_Set(IntPtr nID, int slotIndex);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TraceData_SlotIndex_Get(IntPtr nID, out int slotIndex);
        /// <summary>
        /// Returns a measurement bandwidth for the given bandwidth argument without reading the
        /// object's Bandwidth setting.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Aclr_GetMeasBandwidth(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteBandwidth bandwidth, out double measBW);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_HalfSubcarrierShift_Set(IntPtr nID, int halfSubcarrierShift);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_HalfSubcarrierShift_Get(IntPtr nID, out int halfSubcarrierShift);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_PuschPresent_Set(IntPtr nID, int puschPresent);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_PuschPresent_Get(IntPtr nID, out int puschPresent);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_PucchPresent_Set(IntPtr nID, int pucchPresent);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_PucchPresent_Get(IntPtr nID, out int pucchPresent);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_SrsPresent_Set(IntPtr nID, int srsPresent);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_SrsPresent_Get(IntPtr nID, out int srsPresent);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_PrachPresent_Set(IntPtr nID, int prachPresent);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_PrachPresent_Get(IntPtr nID, out int prachPresent);
        /// <summary>
        /// The rising and falling thresholds are independent floats with separate setters. Nothing
        /// here keeps them in any relation to each other.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Burst_RisingEdge_Threshold_Set(IntPtr nID, float threshold);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Burst_RisingEdge_Threshold_Get(IntPtr nID, out float threshold);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Burst_FallingEdge_Threshold_Set(IntPtr nID, float threshold);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Burst_FallingEdge_Threshold_Get(IntPtr nID, out float threshold);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Evm_ExcludeExclusionPeriod_Set(IntPtr nID, int exclusionPeriod);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Evm_ExcludeExclusionPeriod_Get(IntPtr nID, out int exclusionPeriod);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Evm_ConformanceMode_Set(IntPtr nID, int evmConfMode);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Evm_ConformanceMode_Get(IntPtr nID, out int evmConfMode);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Srs_CyclicShift_Set(IntPtr nID, int srsCyclicShift);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Srs_CyclicShift_Get(IntPtr nID, out int srsCyclicShift);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Srs_TransmissionComb_Set(IntPtr nID, int transmissionComb);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Srs_TransmissionComb_Get(IntPtr nID, out int transmissionComb);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_HighSpeedFlag_Set(IntPtr nID, int highSpeedFlag);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_HighSpeedFlag_Get(IntPtr nID, out int highSpeedFlag);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_NcsConfiguration_Set(IntPtr nID, int ncsConfiguration);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_NcsConfiguration_Get(IntPtr nID, out int ncsConfiguration);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_LogicalRootSeqNumber_Set(IntPtr nID, int logicalRootSeqNumber);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_LogicalRootSeqNumber_Get(IntPtr nID, out int logicalRootSeqNumber);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pusch_Dmrs_DeltaSS_Set(IntPtr nID, int deltaSS);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pusch_Dmrs_DeltaSS_Get(IntPtr nID, out int deltaSS);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pusch_Dmrs1_Set(IntPtr nID, int dmrs1);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pusch_Dmrs1_Get(IntPtr nID, out int dmrs1);
        /// <summary>
        /// Adds a per-slot PUSCH entry keyed by slotIndex. The per-slot getters and setters further
        /// down take the same slot index.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_AddPusch(IntPtr nID, int slotIndex);
        /// <summary>
        /// Adds an entry and sets its resource-block offset, count, modulation and dmrs2 in one
        /// call. Each value can also be set separately through the per-slot setters.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_AddPuschWithParams(IntPtr nID, int slotIndex, int rbOffset, int numRBs, Fenmenia.PXI.Analysis.Common.LteModType modType, int dmrs2);
        /// <summary>
        /// Removes the entry for slotIndex, so later per-slot calls for that slot have no entry to
        /// act on.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_DeletePusch(IntPtr nID, int slotIndex);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pucch_DeltaShift_Set(IntPtr nID, int deltaShift);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pucch_DeltaShift_Get(IntPtr nID, out int deltaShift);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pucch_CyclicShift_Set(IntPtr nID, int cyclicShift);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pucch_CyclicShift_Get(IntPtr nID, out int cyclicShift);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pucch_ResourceIndex2_Set(IntPtr nID, int resourceIndex2);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pucch_ResourceIndex2_Get(IntPtr nID, out int resourceIndex2);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pucch_NumReservedResourceBlocks_Set(IntPtr nID, int numReservedRBs);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pucch_NumReservedResourceBlocks_Get(IntPtr nID, out int numReservedRBs);
        /// <summary>
        /// AddPucch and DeletePucch take a slot index in the same way as the PUSCH pair.
        /// Pucch_Format and Pucch_ResourceIndex1 are keyed by that index.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_AddPucch(IntPtr nID, int slotIndex);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_DeletePucch(IntPtr nID, int slotIndex);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Mode_Set(IntPtr nID, LteTddUplinkSpectrumFlatnessMode mode);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Mode_Get(IntPtr nID, out LteTddUplinkSpectrumFlatnessMode mode);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_FreqBand_Low_Set(IntPtr nID, double freq);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_FreqBand_Low_Get(IntPtr nID, out double freq);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_FreqBand_High_Set(IntPtr nID, double freq);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_FreqBand_High_Get(IntPtr nID, out double freq);
        /// <summary>
        /// Carrier indices (int) and limits (float) are parallel arrays sharing numPoints at index
        /// 3 (nID 0, carriers 1, limits 2). The Lower variants below use the same layout.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Upper_SetUserLimits(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] int[] carriers, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] float[] limits, int numPoints);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Upper_GetUserLimits(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] int[] carriers, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] float[] limits, int numPoints);
        /// <summary>
        /// Returns the point count that sizes the arrays for Upper_GetUserLimits.
        /// Lower_NumUserPoints_Get does the same for the lower set.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Upper_NumUserPoints_Get(IntPtr nID, out int numPoints);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Lower_SetUserLimits(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] int[] carriers, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] float[] limits, int numPoints);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Lower_GetUserLimits(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] int[] carriers, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] float[] limits, int numPoints);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Lower_NumUserPoints_Get(IntPtr nID, out int numPoints);
        /// <summary>
        /// Takes two I/Q captures, each with its own count, level calibration, tag and key.
        /// Counting from nID at 0, numIQ1 is index 3. After levelCal1 (4), tag1 (5), key1 (6),
        /// iData2 (7) and qData2 (8), numIQ2 lands at index 9.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_AnalyseTransmitMask(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] float[] iData1, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] float[] qData1, int numIQ1, float levelCal1, double tag1, double key1, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=9)] float[] iData2, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=9)] float[] qData2, int numIQ2, float levelCal2, double tag2, double key2);
        /// <summary>
        /// Has the same two-capture shape as AnalyseTransmitMask without the tag and key pairs.
        /// Dropping those four parameters moves numIQ2 from index 9 to 7, and its SizeParamIndex
        /// must follow.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_ComputeTransmitMask(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] float[] iData1, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=3)] float[] qData1, int numIQ1, float levelCal1, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=7)] float[] iData2, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=7)] float[] qData2, int numIQ2, float levelCal2);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TimeMask_Type_Set(IntPtr nID, LteTddTimeMaskType timeMaskType);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TimeMask_Type_Get(IntPtr nID, out LteTddTimeMaskType timeMaskType);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TimeMask_SlotOffset_Set(IntPtr nID, int timeMaskSlotOffset);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TimeMask_SlotOffset_Get(IntPtr nID, out int timeMaskSlotOffset);
        /// <summary>
        /// Each per-slot setting takes the slot index before the value, and its getter returns the
        /// value through an out parameter after the slot index.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pusch_ResourceBlockOffset_Set(IntPtr nID, int slotIndex, int rbOffset);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pusch_ResourceBlockOffset_Get(IntPtr nID, int slotIndex, out int rbOffset);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pusch_NumResourceBlocks_Set(IntPtr nID, int slotIndex, int numRBs);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pusch_NumResourceBlocks_Get(IntPtr nID, int slotIndex, out int numRBs);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pusch_ModulationType_Set(IntPtr nID, int slotIndex, Fenmenia.PXI.Analysis.Common.LteModType modType);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pusch_ModulationType_Get(IntPtr nID, int slotIndex, out Fenmenia.PXI.Analysis.Common.LteModType modType);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pusch_Dmrs2_Set(IntPtr nID, int slotIndex, int dmrs2);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pusch_Dmrs2_Get(IntPtr nID, int slotIndex, out int dmrs2);
        /// <summary>
        /// LteTddPucchFormat is set and read per slot, using the slot index given to AddPucch.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pucch_Format_Set(IntPtr nID, int slotIndex, LteTddPucchFormat pucchFormat);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pucch_Format_Get(IntPtr nID, int slotIndex, out LteTddPucchFormat pucchFormat);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pucch_ResourceIndex1_Set(IntPtr nID, int slotIndex, int resourceIndex1);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Pucch_ResourceIndex1_Get(IntPtr nID, int slotIndex, out int resourceIndex1);
        /// <summary>
        /// Takes only the handle and returns a float sample offset, which unlike the integer sample
        /// indices elsewhere can be fractional.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_SyncSlot_SampleOffset_Get(IntPtr nID, out float sampleOffset);
        /// <summary>
        /// Total and active slot counts are read separately, so the two can differ.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_NumTotalSlotsAnalysed_Get(IntPtr nID, out int totalSlotsAnalysed);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_NumActiveSlotsAnalysed_Get(IntPtr nID, out int activeSlotsAnalysed);
        /// <summary>
        /// Takes a channel type from Common and returns that channel's resource-block count.
        /// ChannelPower_Get takes the same type.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_ChannelNumRBs_Get(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteSubCarrierContentType channelType, out int numRBs);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_AveragePower_Get(IntPtr nID, out float power);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_ChannelPower_Get(IntPtr nID, Fenmenia.PXI.Analysis.Common.LteSubCarrierContentType channelType, out float channelPower);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_InBandEmissions_Overall_PassFail_Get(IntPtr nID, out Fenmenia.PXI.Analysis.Common.PassFailResult passFail);
        /// <summary>
        /// aclrResults is counted by numChannels at index 2. Aclr_NumChannels_Get gives the count
        /// for the current configuration.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Aclr_GetResults(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] aclrResults, int numChannels);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_OccupiedBandwidth_Get(IntPtr nID, out double occBw);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_OccupiedBandwidth_LowerFreq_Get(IntPtr nID, out double lowerFreq);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_OccupiedBandwidth_UpperFreq_Get(IntPtr nID, out double upperFreq);
        /// <summary>
        /// Pass/fail comes back as a Common PassFailResult through an out parameter. The fail
        /// frequency and fail level are read by two more getters, one value each.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_Mask_PassFail_Get(IntPtr nID, out Fenmenia.PXI.Analysis.Common.PassFailResult passFail);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_Mask_FailFreq_Get(IntPtr nID, out double freq);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Spectrum_Mask_FailLevel_Get(IntPtr nID, out float level);
        /// <summary>
        /// This group of scalar getters takes only the handle and returns one float each. The
        /// values come from the native object's state, which only the Analyse and transmit-mask
        /// calls feed with samples.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Evm_Rms_Get(IntPtr nID, out float evm);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Evm_NonAllocCarriers_Get(IntPtr nID, out float evm);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Evm_Carrier_Get(IntPtr nID, out float evm);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_MagnitudeError_Rms_Get(IntPtr nID, out float magErr);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_PhaseError_Rms_Get(IntPtr nID, out float phaseErr);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_FreqError_Get(IntPtr nID, out float freqError);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_IQOriginOffset_Get(IntPtr nID, out float iQOriginOffset);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_IQGainImbalance_Get(IntPtr nID, out float iQGainImbalance);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_IQSkew_Get(IntPtr nID, out float iQSkew);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_SymbolClkError_Get(IntPtr nID, out float error);
        /// <summary>
        /// The valid flags come back as ints per LteTddChannelType, and the channel EVM and error
        /// getters below take the same type. A caller can check the flag before using the paired
        /// value.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_ChannelResults_Valid_Get(IntPtr nID, LteTddChannelType channelType, out int validResults);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_ChannelEvm_Valid_Get(IntPtr nID, LteTddChannelType channelType, out int validEvm);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_ChannelEvm_Rms_Get(IntPtr nID, LteTddChannelType channelType, out float evm);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_ChannelMagnitudeError_Rms_Get(IntPtr nID, LteTddChannelType channelType, out float magErr);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_ChannelPhaseError_Rms_Get(IntPtr nID, LteTddChannelType channelType, out float phaseErr);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_MagnitudeError_NonAllocCarriers_Get(IntPtr nID, out float magErr);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_PhaseError_NonAllocCarriers_Get(IntPtr nID, out float phaseErr);
        /// <summary>
        /// The sample index is an int, while the leading, on, second on and trailing powers are
        /// floats, each read by its own call.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TimeMask_SampleIndex_Get(IntPtr nID, out int sampleIndex);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TimeMask_LeadingOffPower_Get(IntPtr nID, out float power);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TimeMask_OnPower_Get(IntPtr nID, out float power);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TimeMask_OnPower2_Get(IntPtr nID, out float power);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_TimeMask_TrailingOffPower_Get(IntPtr nID, out float power);
        /// <summary>
        /// The preamble ID, format and RB offset are ints, and the power values are floats. Each
        /// has its own out-parameter getter.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_PreambleID_Get(IntPtr nID, out int preambleID);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_PreambleFormat_Get(IntPtr nID, out int preambleFormat);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_RBOffset_Get(IntPtr nID, out int rBOffset);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_SampleIndex_Get(IntPtr nID, out int sampleIndex);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_LeadingOffPower_Get(IntPtr nID, out float power);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_OnPower_Get(IntPtr nID, out float power);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_TrailingOffPower_Get(IntPtr nID, out float power);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Prach_TrailingGapOffPower_Get(IntPtr nID, out float power);
        /// <summary>
        /// Each ripple getter fills one float per slot, counted by numSlots at index 2 (nID 0,
        /// ripple 1). The array must hold at least numSlots elements.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Range1_GetRipple(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ripple, int numSlots);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Range2_GetRipple(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ripple, int numSlots);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Range12_GetRipple(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ripple, int numSlots);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Range21_GetRipple(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] ripple, int numSlots);
        /// <summary>
        /// The pass/fail arrays have one PassFailResult per slot, counted by numSlots at index 2.
        /// The caller allocates the array and the native side writes into it.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Range1_GetPassFail(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] Fenmenia.PXI.Analysis.Common.PassFailResult[] passFail, int numSlots);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Range2_GetPassFail(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] Fenmenia.PXI.Analysis.Common.PassFailResult[] passFail, int numSlots);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Range12_GetPassFail(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] Fenmenia.PXI.Analysis.Common.PassFailResult[] passFail, int numSlots);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Range21_GetPassFail(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] Fenmenia.PXI.Analysis.Common.PassFailResult[] passFail, int numSlots);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_GetPassFail(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] Fenmenia.PXI.Analysis.Common.PassFailResult[] passFail, int numSlots);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Upper_GetPassFail(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] Fenmenia.PXI.Analysis.Common.PassFailResult[] passFail, int numSlots);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SpectrumFlatness_Lower_GetPassFail(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] Fenmenia.PXI.Analysis.Common.PassFailResult[] passFail, int numSlots);
        /// <summary>
        /// The pass/fail, failing RB (int) and failing level (float) arrays use the same numSlots
        /// count, so the three can be read element-for-element for the same slot.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_InBandEmissions_GetPassFail(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] Fenmenia.PXI.Analysis.Common.PassFailResult[] passFail, int numSlots);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_InBandEmissions_GetFailRB(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] int[] rB, int numSlots);
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_InBandEmissions_GetFailLevel(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] float[] level, int numSlots);
        /// <summary>
        /// Four parallel arrays share numSymbols at index 5 (nID 0, contentType 1, modType 2,
        /// subCarrierIndex 3, subCarrierCount 4). Each must hold at least numSymbols elements, and
        /// the same index in each describes one entry.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_GetSubCarrierAllocation(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=5)] Fenmenia.PXI.Analysis.Common.LteSubCarrierContentType[] contentType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=5)] Fenmenia.PXI.Analysis.Common.LteModType[] modType, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=5)] int[] subCarrierIndex, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=5)] int[] subCarrierCount, int numSymbols);
        /// <summary>
        /// Returns the symbol count that sizes the four arrays passed to
        /// Uplink_GetSubCarrierAllocation.
        /// </summary>
        [DllImport("afLteTddDll.dll")]
        public static extern int afLteTddDll_Uplink_SubCarrierAllocation_NumSymbols_Get(IntPtr nID, out int numSymbols);
    }
}
