/*
 * Declares the native entry points of an I/Q analysis library as static extern methods, so managed
 * code can drive an analyser object that lives in unmanaged memory. CreateObject hands back an
 * opaque IntPtr handle, and nearly every other function takes that handle first: settings are
 * written and read on it, AnalyseIQ runs on it, and the result getters read back what it holds
 * until DestroyObject releases it. A small group needs no handle: GetVersion and the helpers that
 * convert raw samples or derive new tag/key pairs for I/Q buffers. Every function returns an int
 * status, and each array argument has its element count in a separate int parameter that
 * SizeParamIndex points to.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// No access modifier makes the class internal, so these raw bindings are reachable only inside
    /// this assembly. It has no instance members, and every member binds by name to an export of
    /// afUmtsDownlinkDll.dll. The library is loaded on the first call, not when the class is
    /// touched, so a missing DLL or export surfaces as an exception at the first use of that
    /// particular function.
    /// </summary>
    class Imports
    {
        /// <summary>
        /// The handle comes back through the out parameter while the int return carries status, so
        /// a caller has to check both before using ptrID. The handle is an opaque pointer: managed
        /// code never reads through it, only passes it back. Each handle obtained here should
        /// eventually be passed to DestroyObject exactly once.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_CreateObject(out IntPtr ptrID);

        /// <summary>
        /// The handle is passed by value, so the caller's IntPtr keeps its old value after this
        /// call. Any further call with that same value after destruction refers to a released
        /// object.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_DestroyObject(IntPtr nID);

        /// <summary>
        /// SizeConst = 4 fixes the marshalled array at four ints, and [Out] means the native side
        /// fills it. The caller must pass an array of at least four elements. No handle is needed,
        /// so this can be called before any object exists.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_GetVersion([Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] int[] version);

        /// <summary>
        /// SizeParamIndex counts parameters from zero (nID 0, measurements 1, ptrIData 2, ptrQData
        /// 3, numIQ 4), so both arrays share numIQ as their length and must each hold at least that
        /// many samples. analyseOffset and analyseNumber are plain ints handed to the native side
        /// along with the full arrays. The tag and key doubles travel with the data as a pair. Any
        /// results are held behind the handle for the getters further down, which take no sample
        /// data of their own.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_AnalyseIQ(IntPtr nID,
            UmtsDownlinkMeasurement measurements,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData,
            int numIQ,
            int analyseOffset,
            int analyseNumber,
            double tag,
            double key);
        /// <summary>
        /// Needs no handle. SizeParamIndex = 2 ties both arrays to numIQ. The sample arrays are
        /// input only; the only outputs are the two doubles newTag and newKey, computed from the
        /// buffer, its incoming tag and key, and the subset described by subsetOffset and
        /// subsetNumber.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_IQ_Subset_Key_Get(
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData,
            int numIQ,
            double tag,
            double key,
            int subsetOffset,
            int subsetNumber,
            out double newTag,
            out double newKey);

        /// <summary>
        /// Each buffer pair has its own length: index 2 is numIQ1, and index 7 is numIQ2 (counting
        /// ptrIData1 0, ptrQData1 1, numIQ1 2, tag1 3, key1 4, ptrIData2 5, ptrQData2 6, numIQ2 7).
        /// So the two pairs may differ in size, for example 1000 and 500 samples. Like the subset
        /// variant, it returns only a new tag and key and writes nothing into the arrays.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_IQ_MergedSet_Key_Get(
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData1,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData1,
            int numIQ1,
            double tag1,
            double key1,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] float[] ptrIData2,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] float[] ptrQData2,
            int numIQ2,
            double tag2,
            double key2,
            out double newTag,
            out double newKey);

        /// <summary>
        /// Input and output lengths are separate: data is sized by dataLength (index 1), while
        /// iBuffer and qBuffer are sized by numIQ (index 6). Because both buffers are [Out], the
        /// caller allocates them with at least numIQ elements before the call and the native side
        /// fills them. The scale factor and the incoming tag and key are passed through, and a
        /// fresh tag/key pair for the produced buffers comes back through the out doubles.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_IQ_Key_Convert16(
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] short[] data,
            int dataLength,
            double tag,
            double key,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] iBuffer,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] qBuffer,
            int numIQ,
            float scale,
            out double newTag,
            out double newKey);

        /// <summary>
        /// Same layout and index mapping as the 16-bit variant (dataLength at index 1, numIQ at
        /// index 6); only the input element type changes to int. The output is still two float
        /// arrays that the caller allocates.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_IQ_Key_Convert32(
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] int[] data,
            int dataLength,
            double tag,
            double key,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] iBuffer,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] qBuffer,
            int numIQ,
            float scale,
            out double newTag,
            out double newKey);

        /// <summary>
        /// First half of a two-step read: it reports how many points the selected trace holds, so
        /// the caller can allocate arrays of that size before calling GetTraceData.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_GetTraceDataLength(IntPtr nID, UmtsDownlinkTraceData nTraceType, out int ptrLength);

        /// <summary>
        /// X and Y are both sized by nNumPoints (index 4: nID 0, nTraceType 1, ptrX 2, ptrY 3).
        /// Passing the length from GetTraceDataLength for the same trace type keeps the arrays and
        /// the requested count in step. Both arrays are [Out] and caller-allocated.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_GetTraceData(IntPtr nID, UmtsDownlinkTraceData nTraceType,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] ptrX,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] ptrY,
            int nNumPoints);

        /// <summary>
        /// Together with GetErrorMsg this turns an int code into text. Every function here returns
        /// an int, and these take an int code plus the handle. The length query lets the caller
        /// size the text buffer for that one code.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_GetErrorMsgLength(IntPtr nID, int nErrorCode, out int ptrLength);

        /// <summary>
        /// With no CharSet given on DllImport, the StringBuilder is marshalled as an ANSI character
        /// buffer. Its capacity should be at least nBufferSize, because that number tells the
        /// native side how much room it has.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_GetErrorMsg(IntPtr nID, int nErrorCode, StringBuilder ptrBuffer, int nBufferSize);

        /// <summary>
        /// Reports one length for the handle instead of one per code, which lets a caller size a
        /// single buffer up front and reuse it for any error code.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_MaxErrorMsgLength_Get(IntPtr nID, out int ptrLength);

        /// <summary>
        /// From here the _Set/_Get pairs write and read one setting on the handle's object. Each
        /// getter returns its value through an out parameter of the same type the setter takes,
        /// keeping the int return free for status. Nothing on this side checks the ranges of the
        /// values.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SamplingFreq_Set(IntPtr nID, double sampFreq);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SamplingFreq_Get(IntPtr nID, out double sampFreq);

        /// <summary>
        /// The level calibration crosses as a float, unlike the double sampling frequency above. A
        /// caller that holds a double must narrow it before the call.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_RfLevelCal_Set(IntPtr nID, float levelCal);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_RfLevelCal_Get(IntPtr nID, out float levelCal);

        /// <summary>
        /// These three queries take a measurement selection together with the handle. Their answers
        /// can therefore depend on both the requested measurements and the object's current
        /// settings, so they are best asked again after the configuration changes.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_GetMinSamplingFreq(IntPtr nID, UmtsDownlinkMeasurement eMeasurements, out double sampFreq);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_GetMinNumSamples(IntPtr nID, UmtsDownlinkMeasurement eMeasurements, out int numSamples);

        /// <summary>
        /// Separate from GetMinNumSamples, so for the same measurement selection a caller can read
        /// a minimum and a recommended sample count independently.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_GetRecommendedNumSamples(IntPtr nID, UmtsDownlinkMeasurement eMeasurements, out int numSamples);


        /// <summary>
        /// The test model is passed as the enum's integer value, so the enum's numbering in the
        /// common library has to match what the native side expects.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SetupForTestModel(IntPtr nID, UmtsDownlinkTestModel testModel);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ScramblingCode_Set(IntPtr nID, int scramblingCode);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ScramblingCode_Get(IntPtr nID, out int scramblingCode);

        /// <summary>
        /// Five parallel arrays share numChannels at index 6 (nID 0, then chType through chModTypes
        /// at 1 to 5), and entry i of each describes the same channel. For example, three channels
        /// need five arrays of three elements each. [In, Out] marshals the contents in both
        /// directions, although this is a setter.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SetChannelConfig(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] UmtsDownlinkChannelType[] chType,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] int[] chSFs,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] int[] chCodes,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] int[] chTimeOffsetsx256chips,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] UmtsDownlinkModType[] chModTypes,
            int numChannels);

        /// <summary>
        /// Same five-array shape as SetChannelConfig. The caller allocates every array with
        /// numChannels elements, for example using the count from NumChannels_Get, and the native
        /// side fills them in.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_GetChannelConfig(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] UmtsDownlinkChannelType[] chType,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] int[] chSFs,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] int[] chCodes,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] int[] chTimeOffsetsx256chips,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] UmtsDownlinkModType[] chModTypes,
            int numChannels);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_NumChannels_Get(IntPtr nID, out int numChannels);

        /// <summary>
        /// These feature switches cross as int rather than bool, so callers convert their flags to
        /// int themselves, and the getters return them as int too.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_EnableChannelAutodetection_Set(IntPtr nID, int channelAutodetection);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_EnableChannelAutodetection_Get(IntPtr nID, out int channelAutodetection);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_EnableDtxChannelDetection_Set(IntPtr nID, int dtxChannelDetection);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_EnableDtxChannelDetection_Get(IntPtr nID, out int dtxChannelDetection);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_EnableHsdpaChannelDetection_Set(IntPtr nID, int hsdpaChannelDetection);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_EnableHsdpaChannelDetection_Get(IntPtr nID, out int hsdpaChannelDetection);

        /// <summary>
        /// The automatic-threshold switch and the explicit threshold below are separate settings:
        /// one is an int flag, the other a float level. Both can be set independently.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_EnableAutoActiveChannelDetectionThreshold_Set(IntPtr nID, int thresholdAutoselection);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_EnableAutoActiveChannelDetectionThreshold_Get(IntPtr nID, out int thresholdAutoselection);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ActiveChannelDetectionThreshold_Set(IntPtr nID, float detectionThreshold);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ActiveChannelDetectionThreshold_Get(IntPtr nID, out float detectionThreshold);

        /// <summary>
        /// Enum settings are passed by value and read back through out enum parameters. The
        /// marshaller treats them as their underlying integer type.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SyncMethod_Set(IntPtr nID, UmtsDownlinkSyncMethod syncMethod);
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SyncMethod_Get(IntPtr nID, out UmtsDownlinkSyncMethod syncMethod);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_AnalysisMode_Set(IntPtr nID, UmtsDownlinkAnalysisMode analysisMode);
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_AnalysisMode_Get(IntPtr nID, out UmtsDownlinkAnalysisMode analysisMode);

        /// <summary>
        /// Slot selection settings are plain ints. The start slot and the number of slots to
        /// analyse are set and read independently.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SyncStartSlot_Set(IntPtr nID, int syncSlot);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SyncStartSlot_Get(IntPtr nID, out int syncSlot);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_NumSlotsToAnalyse_Set(IntPtr nID, int numSlotsToAnalyse);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_NumSlotsToAnalyse_Get(IntPtr nID, out int numSlotsToAnalyse);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_EnableIQOriginOffsetRemoval_Set(IntPtr nID, int originOffsetRemoval);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_EnableIQOriginOffsetRemoval_Get(IntPtr nID, out int originOffsetRemoval);

        /// <summary>
        /// These selector settings are ints passed straight through. Nothing in this class checks
        /// them against the configured channels or the number of slots.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Cde_SpreadingFactor_Set(IntPtr nID, int spreadingFactor);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Cde_SpreadingFactor_Get(IntPtr nID, out int spreadingFactor);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ChannelResults_SpreadingFactor_Set(IntPtr nID, int spreadingFactor);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ChannelResults_SpreadingFactor_Get(IntPtr nID, out int spreadingFactor);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ChannelResults_CodeNumber_Set(IntPtr nID, int codeNumber);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ChannelResults_CodeNumber_Get(IntPtr nID, out int codeNumber);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SlotResults_SlotOffset_Set(IntPtr nID, int slotOffset);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SlotResults_SlotOffset_Get(IntPtr nID, out int slotOffset);

        /// <summary>
        /// Span settings are doubles. GetMinMeasurementSpan takes the same measurement enum as the
        /// sampling queries, so the minimum can differ with the selected measurements.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_DigitizerSpan_Set(IntPtr nID, double span);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_DigitizerSpan_Get(IntPtr nID, out double span);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_GetMinMeasurementSpan(IntPtr nID, UmtsDownlinkMeasurement eMeasurements, out double span);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_MeasurementSpan_Set(IntPtr nID, double span);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_MeasurementSpan_Get(IntPtr nID, out double span);

        /// <summary>
        /// The count returned here is the natural length for the arrays given to GetAclrFrequencies
        /// and to the two ACLR result getters near the end, all of which take numAclrFreq with
        /// SizeParamIndex = 2.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_NumAclrFrequencies_Get(IntPtr nID, out int numAclrFreq);

        /// <summary>
        /// A single double array whose length is numAclrFreq (index 2: nID 0, aclrFreqs 1). [In,
        /// Out] marshals it in both directions even for this setter.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SetAclrFrequencies(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] double[] aclrFreqs,
            int numAclrFreq);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_GetAclrFrequencies(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] double[] aclrFreqs,
            int numAclrFreq);

        /// <summary>
        /// NumStitches_Get, StitchIndex_Set/_Get and StitchOffsetFreq_Get all work on the same
        /// handle. The index is a plain int, and nothing on this side checks it against the count.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Spectrum_NumStitches_Get(IntPtr nID, out int numStitches);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Spectrum_StitchIndex_Set(IntPtr nID, int index);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Spectrum_StitchIndex_Get(IntPtr nID, out int index);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Spectrum_StitchOffsetFreq_Get(IntPtr nID, out double stitchOffsetFreq);

        /// <summary>
        /// FreqUnits comes from the shared common namespace rather than a UMTS-specific enum, so it
        /// is marshalled as that enum's integer value.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Spectrum_FreqAxis_Scale_Units_Set(IntPtr nID, FreqUnits freqAxisUnits);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Spectrum_FreqAxis_Scale_Units_Get(IntPtr nID, out FreqUnits freqAxisUnits);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Spectrum_FreqAxis_Centre_Set(IntPtr nID, double freqAxisCentre);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Spectrum_FreqAxis_Centre_Get(IntPtr nID, out double freqAxisCentre);

        /// <summary>
        /// Reports how many user mask points the handle holds, which is the length to use for the
        /// three arrays of GetSpectrumMaskUserDefined.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMaskNumUserPoints_Get(IntPtr nID, out int numPoints);

        /// <summary>
        /// Three parallel arrays share numPoints at index 4 (nID 0, freqs 1, levels 2, bWs 3). The
        /// element types are mixed: freqs and bWs are double, levels is float. Entry i of each
        /// array describes the same mask point.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SetSpectrumMaskUserDefined(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] freqs,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] levels,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] bWs,
            int numPoints);

        /// <summary>
        /// Same shape and types as the setter. The caller allocates all three arrays with numPoints
        /// elements before the call.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_GetSpectrumMaskUserDefined(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] freqs,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] levels,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] bWs,
            int numPoints);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_Type_Set(IntPtr nID, UmtsDownlinkSpectrumMaskType maskType);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_Type_Get(IntPtr nID, out UmtsDownlinkSpectrumMaskType maskType);

        /// <summary>
        /// HomeBS is an int switch like the Enable settings, while the maximum output power and
        /// band edges that follow are doubles.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_HomeBS_Set(IntPtr nID, int homeBS);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_HomeBS_Get(IntPtr nID, out int homeBS);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_MaxOutputPower_Set(IntPtr nID, double maxOutputPower);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_MaxOutputPower_Get(IntPtr nID, out double maxOutputPower);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_OperatingBand_HighFreq_Set(IntPtr nID, double highFreq);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_OperatingBand_HighFreq_Get(IntPtr nID, out double highFreq);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_OperatingBand_LowFreq_Set(IntPtr nID, double lowFreq);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_OperatingBand_LowFreq_Get(IntPtr nID, out double lowFreq);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ChannelFreq_Set(IntPtr nID, double channelFreq);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ChannelFreq_Get(IntPtr nID, out double channelFreq);

        /// <summary>
        /// The result selection is an enum setting, set and read back like SyncMethod.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_ResultSelect_Set(IntPtr nID, UmtsDownlinkSpectrumMaskResultType resultType);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_ResultSelect_Get(IntPtr nID, out UmtsDownlinkSpectrumMaskResultType resultType);

        /// <summary>
        /// Autodetection results are read per slot. slotOffset selects the slot, and the count
        /// returned here sizes the arrays for GetSlotConfig with the same slotOffset.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ChannelAutodetection_GetNumChannels(IntPtr nID, int slotOffset, out int numChannels);

        /// <summary>
        /// The extra slotOffset parameter shifts the count to index 7 (nID 0, slotOffset 1, chType
        /// through chModTypes at 2 to 6). All five arrays need numChannels elements.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ChannelAutodetection_GetSlotConfig(IntPtr nID, int slotOffset,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] UmtsDownlinkChannelType[] chType,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] int[] chSFs,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] int[] chCodes,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] int[] chTimeOffsetsx256chips,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] UmtsDownlinkModType[] chModTypes,
            int numChannels);

        /// <summary>
        /// The overall variant takes no slot. Its count sizes the five arrays of GetOverallConfig,
        /// whose numChannels is back at index 6.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ChannelAutodetection_OverallNumChannels_Get(IntPtr nID, out int numChannels);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ChannelAutodetection_GetOverallConfig(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] UmtsDownlinkChannelType[] chType,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] int[] chSFs,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] int[] chCodes,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] int[] chTimeOffsetsx256chips,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] UmtsDownlinkModType[] chModTypes,
            int numChannels);

        /// <summary>
        /// The slot count from this call is the natural length for every per-slot result array
        /// below, since each of them takes numSlots with SizeParamIndex = 2.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_NumSlotsAnalysed_Get(IntPtr nID, out int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SyncSlotNum_Get(IntPtr nID, out int slotNum);

        /// <summary>
        /// Scalar results come back through out parameters with fixed types: EVM, magnitude, phase,
        /// CDE, power, offset and skew values are float, while the two frequency errors are double.
        /// The variable passed must match exactly.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Evm_Rms_Get(IntPtr nID, out float evm);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Evm_MaxRms_Get(IntPtr nID, out float evm);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_MagnitudeError_Rms_Get(IntPtr nID, out float magErr);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_MagnitudeError_MaxRms_Get(IntPtr nID, out float magErr);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_PhaseError_Rms_Get(IntPtr nID, out float phaseErr);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_PhaseError_MaxRms_Get(IntPtr nID, out float phaseErr);

        /// <summary>
        /// Frequency errors are the only scalar results here returned as double.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_FreqError_Mean_Get(IntPtr nID, out double freqError);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_FreqError_Max_Get(IntPtr nID, out double freqError);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Pcde_Mean_Get(IntPtr nID, out float cde);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Pcde_Max_Get(IntPtr nID, out float cde);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Rcde_Get(IntPtr nID, out float rcde);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_PcpichPower_Mean_Get(IntPtr nID, out float cde);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_IQOriginOffset_Mean_Get(IntPtr nID, out float offset);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_IQGainImbalance_Mean_Get(IntPtr nID, out float gainImbalance);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_IQSkew_Mean_Get(IntPtr nID, out float skew);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_ClockError_Get(IntPtr nID, out float clkError);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_RrcFilteredPower_Mean_Get(IntPtr nID, out float power);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Power_Mean_Get(IntPtr nID, out float power);

        /// <summary>
        /// Each per-slot getter fills one caller-allocated array of numSlots entries (index 2: nID
        /// 0, array 1). Entry i holds the value for analysed slot i.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Evm_Rms_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] evmRms,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Chip_Evm_Peak_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] evmPeak,
            int numSlots);

        /// <summary>
        /// Peak positions come back as int arrays, alongside the float peak values from the
        /// matching getters, and are sized by the same numSlots.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Chip_Evm_PeakPosition_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] evmPeakPos,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_MagnitudeError_Rms_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] magErr,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Chip_MagnitudeError_Peak_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] magErrPeak,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Chip_MagnitudeError_PeakPosition_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] magErrPeakPos,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_PhaseError_Rms_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] phaseErr,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Chip_PhaseError_Peak_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] phaseErrPeak,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Chip_PhaseError_PeakPosition_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] phaseErrPeakPos,
            int numSlots);

        /// <summary>
        /// Per-slot frequency error uses a double array, matching the double scalar frequency error
        /// getters above. Every other per-slot measurement array here is float or int.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_FreqError_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] double[] freqError,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Pcde_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] pcde,
            int numSlots);

        /// <summary>
        /// The code numbers come back as ints, one per slot, next to the float values from
        /// Pcde_GetSlotResults.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Pcde_ChCodeNum_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] chCodeNum,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_PcpichPower_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] power,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_IQOriginOffset_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] offset,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_IQSkew_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] skew,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_IQGainImbalance_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] gainImbalance,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_RrcFilteredPower_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] power,
            int numSlots);


        /// <summary>
        /// The Channel_ per-slot getters follow the same array-plus-numSlots pattern as the
        /// chip-level ones above. They are separate calls, so chip and channel results fill
        /// different arrays.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Channel_Evm_Rms_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] evm,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Channel_Symbol_Evm_Peak_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] evm,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Channel_Symbol_Evm_PeakPosition_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] peakPos,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Channel_MagnitudeError_Rms_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] magErr,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Channel_Symbol_MagnitudeError_Peak_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] magErr,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Channel_Symbol_MagnitudeError_PeakPosition_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] peakPos,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Channel_PhaseError_Rms_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] phaseErr,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Channel_Symbol_PhaseError_Peak_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] phaseErr,
            int numSlots);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Channel_Symbol_PhaseError_PeakPosition_GetSlotResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] peakPos,
            int numSlots);

        /// <summary>
        /// Validity comes back as one int per slot. A caller can check entry i before relying on
        /// the channel results at the same index in the arrays above.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Channel_GetSlotResultsValidity(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] validity,
            int numSlots);

        /// <summary>
        /// Relative and absolute ACLR results are separate float arrays of numAclrFreq entries
        /// (index 2). Sizing them with the count from NumAclrFrequencies_Get keeps entry i aligned
        /// with frequency i.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Aclr_GetRelativeResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] aclr,
            int numAclrFreq);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_Aclr_GetAbsoluteResults(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] aclr,
            int numAclrFreq);

        /// <summary>
        /// Occupied bandwidth and the mask failure frequency are doubles, while the failure level
        /// is a float.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_OccupiedBandwidth_Get(IntPtr nID, out double occBw);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_FailFreq_Get(IntPtr nID, out double freq);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_FailLevel_Get(IntPtr nID, out float level);

        /// <summary>
        /// The overall pass/fail comes back as a PassFailResult enum from the common namespace, the
        /// same type the per-region getter fills in bulk.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_PassFail_Get(IntPtr nID, out PassFailResult passFail);

        /// <summary>
        /// The region count sizes all six per-region arrays below, each of which takes numRegions
        /// with SizeParamIndex = 2.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_NumRegions_Get(IntPtr nID, out int numRegions);

        /// <summary>
        /// Start, stop, RBW and failure frequencies are double arrays, and failure levels are
        /// float, so the arrays cannot share a single element type. Entry i of each array describes
        /// region i.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_GetRegion_StartFreq(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] double[] startFreq,
            int numRegions);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_GetRegion_StopFreq(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] double[] stopFreq,
            int numRegions);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_GetRegion_Rbw(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] double[] rbw,
            int numRegions);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_GetRegion_FailFreq(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] double[] failFreq,
            int numRegions);

        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_GetRegion_FailLevel(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] failLevel,
            int numRegions);

        /// <summary>
        /// The per-region pass/fail array holds enum values and uses the same numRegions sizing.
        /// The caller allocates it before the call, like the other result arrays.
        /// </summary>
        [DllImport("afUmtsDownlinkDll.dll")]
        public static extern int afUmtsDownlinkDll_SpectrumMask_GetRegion_PassFail(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] PassFailResult[] passFail,
            int numRegions);
    }
}
