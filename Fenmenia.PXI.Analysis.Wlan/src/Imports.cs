using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// The class has no access modifier, so it is internal to its assembly. All of its members are
	/// static extern, so callers use the type name and never create an instance. No DllImport here
	/// sets CharSet or CallingConvention, so strings use the ANSI default and calls use the
	/// platform's default convention.
	/// </summary>
	class Imports
	{ 
		#region Function Imports

		/// <summary>
		/// Writes a new native handle through the out IntPtr, and that value is what the other
		/// imports take as nID. The int result comes back separately from the handle, so a caller
		/// has both to look at before using ptrID.
		/// </summary>
		[DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_CreateObject")]
		public static extern int afWlanDll_CreateObject(out IntPtr ptrID);

		/// <summary>
		/// Takes the handle by value, so the caller's IntPtr variable still holds the same value
		/// after the call; nothing on the managed side clears it.
		/// </summary>
		[DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_DestroyObject")]
		public static extern int afWlanDll_DestroyObject(IntPtr nID);

		/// <summary>
		/// Takes no handle. int[] is blittable, so the caller's array is pinned and the native side
		/// writes straight into it. SizeConst states four elements, so the caller allocates new
		/// int[4].
		/// </summary>
		[DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_GetVersion")]
		public static extern int afWlanDll_GetVersion([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 4), Out]int[] version);
		
		[DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Analyse")]
		public static extern int afWlanDll_Analyse(IntPtr nID, WlanMeasurement nMeasurements, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4), In]float[] ptrIData, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4), In]float[] ptrQData, int nNumIQ);
        
        /// <summary>
        /// nOffset comes after nNumIQ, so SizeParamIndex 4 still refers to the count, and both
        /// arrays are still described by their full nNumIQ length whatever value nOffset has.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_AnalyseWithOffset")]
        public static extern int afWlanDll_AnalyseWithOffset(IntPtr nID, WlanMeasurement nMeasurements, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4), In]float[] ptrIData, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4), In]float[] ptrQData, int nNumIQ, int nOffset);
        
        /// <summary>
        /// Adds analyseOffset and analyseNumber after the count, plus a tag and key pair of
        /// doubles. Those two doubles match the newTag and newKey out parameters written by the
        /// subset, merge and conversion calls below, so a buffer produced by one of those calls can
        /// be passed here together with the pair it produced.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_AnalyseIQ")]
		public static extern int afWlanDll_AnalyseIQ(IntPtr nID, WlanMeasurement measurements, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4), In]float[] ptrIData, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4), In]float[] ptrQData, int numIQ, int analyseOffset, int analyseNumber, double tag, double key);
		
        /// <summary>
        /// Takes no single nID. ptrIDs is an array of handles whose length is numIDs
        /// (SizeParamIndex 1), so two handles h0 and h1 are passed as new[] { h0, h1 } with numIDs
        /// = 2. IntPtr[] is blittable and is pinned for the call.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_AnalyseMIMO")]
		public static extern int afWlanDll_AnalyseMIMO([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1), In]IntPtr[] ptrIDs, int numIDs);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_IQ_Subset_Key_Get")]
		public static extern int afWlanDll_IQ_Subset_Key_Get([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2), In]float[] ptrIData, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2), In]float[] ptrQData, int numIQ, double tag, double key, int subsetOffset, int subsetNumber, out double newTag, out double newKey);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_IQ_MergedSet_Key_Get")]
		public static extern int afWlanDll_IQ_MergedSet_Key_Get([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2), In]float[] ptrIData1, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2), In]float[] ptrQData1, int numIQ1, double tag1, double key1, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7), In]float[] ptrIData2, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7), In]float[] ptrQData2, int numIQ2, double tag2, double key2, out double newTag, out double newKey);
		
        /// <summary>
        /// Reads dataLength shorts from data (SizeParamIndex 1) and writes into iBuffer and
        /// qBuffer, which are both sized by numIQ (SizeParamIndex 6). The output buffers are marked
        /// Out, but float[] is blittable and pinned, so the native writes land directly in the
        /// caller's arrays. Those arrays must be allocated beforehand with at least numIQ elements
        /// each. scale travels as a float, and the resulting tag and key come back through the out
        /// doubles.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_IQ_Key_Convert16")]
		public static extern int afWlanDll_IQ_Key_Convert16([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1), In]short[] data, int dataLength, double tag, double key, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6), Out]float[] iBuffer, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6), Out]float[] qBuffer, int numIQ, float scale, out double newTag, out double newKey);
		
        /// <summary>
        /// Has the same parameter layout as the 16-bit form but takes an int[] input, so only the
        /// width of each data element changes. dataLength is still an element count, because
        /// LPArray size parameters count elements, not bytes.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_IQ_Key_Convert32")]
		public static extern int afWlanDll_IQ_Key_Convert32([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1), In]int[] data, int dataLength, double tag, double key, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6), Out]float[] iBuffer, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6), Out]float[] qBuffer, int numIQ, float scale, out double newTag, out double newKey);
		
        /// <summary>
        /// Reports a point count for one trace type through an out int. GetTraceData takes the same
        /// nID and nTraceType, so allocating its X and Y arrays with this count keeps the two calls
        /// in step.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_GetTraceDataLength")]
		public static extern int afWlanDll_GetTraceDataLength(IntPtr nID, WlanTraceData nTraceType, out int ptrLength);
		
        /// <summary>
        /// ptrX and ptrY share nNumPoints (SizeParamIndex 4). Both double arrays must be allocated
        /// by the caller with at least nNumPoints entries: a reported length of 801 leads to two
        /// new double[801] arrays and nNumPoints = 801. The arrays are pinned, so the native side
        /// fills them in place.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_GetTraceData")]
		public static extern int afWlanDll_GetTraceData(IntPtr nID, WlanTraceData nTraceType, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4), Out]double[] ptrX, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4), Out]double[] ptrY, int nNumPoints);
		
        /// <summary>
        /// Takes an int error code and reports a message length through an out int. Every import in
        /// this class returns int, which is the same type this call takes as nErrorCode.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_GetErrorMsgLength")]
		public static extern int afWlanDll_GetErrorMsgLength(IntPtr nID, int nErrorCode, out int ptrLength);

        /// <summary>
        /// The StringBuilder is marshaled as a writable buffer; under the ANSI default the native
        /// narrow characters are converted back to managed text on return. nBufferSize should not
        /// exceed the builder's Capacity, so a caller constructs new StringBuilder(n) and passes
        /// the same n.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_GetErrorMsg")]
        public static extern int afWlanDll_GetErrorMsg(IntPtr nID, int nErrorCode, StringBuilder ptrBuffer, int nBufferSize);
		
        /// <summary>
        /// Takes no error code, unlike GetErrorMsgLength, so the single length it writes is not
        /// tied to any one code.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_MaxErrorMsgLength_Get")]
		public static extern int afWlanDll_MaxErrorMsgLength_Get(IntPtr nID, out int ptrLength);
		
        /// <summary>
        /// The measurement enum is passed by value as its underlying integer type, and one double
        /// comes back through sampFreq.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_GetMinSamplingFreq")]
        public static extern int afWlanDll_GetMinSamplingFreq(IntPtr nID, WlanMeasurement measurements, out double sampFreq);
       
        /// <summary>
        /// Has the same signature as the minimum sampling call, so the two results can be compared
        /// for the same handle and measurement set.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_GetRecommendedSamplingFreq")]
        public static extern int afWlanDll_GetRecommendedSamplingFreq(IntPtr nID, WlanMeasurement measurements, out double sampFreq);
        
        /// <summary>
        /// Writes one span as a double for a measurement set. It has the same double type that
        /// MeasurementSpan_Set and DigitizerSpan_Set take.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_GetMinMeasurementSpan")]
        public static extern int afWlanDll_GetMinMeasurementSpan(IntPtr nID, WlanMeasurement measurements, out double span);
        
        /// <summary>
        /// This flag, like the other on/off settings here, is a plain int rather than a bool. No
        /// Boolean marshaling applies, so the caller passes the integer value directly.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_AutoDetectSignalFields_Set")]
		public static extern int afWlanDll_AutoDetectSignalFields_Set(IntPtr nID, int autoDetectFlag);
		
        /// <summary>
        /// Reads the flag back through an out int, mirroring the setter's type so that a value set
        /// can be compared with the value read.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_AutoDetectSignalFields_Get")]
		public static extern int afWlanDll_AutoDetectSignalFields_Get(IntPtr nID, out int autoDetectFlag);
		
        /// <summary>
        /// The MCS, short guard interval and stream-count overrides are each written as an int on
        /// the handle and read back by the matching _Get call.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_UserDefined_MCS_Set")]
		public static extern int afWlanDll_UserDefined_MCS_Set(IntPtr nID, int mcs);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_UserDefined_MCS_Get")]
		public static extern int afWlanDll_UserDefined_MCS_Get(IntPtr nID, out int mcs);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_UserDefined_ShortGI_Set")]
		public static extern int afWlanDll_UserDefined_ShortGI_Set(IntPtr nID, int shortGI);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_UserDefined_ShortGI_Get")]
		public static extern int afWlanDll_UserDefined_ShortGI_Get(IntPtr nID, out int shortGI);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_UserDefined_Nss_Set")]
		public static extern int afWlanDll_UserDefined_Nss_Set(IntPtr nID, int nss);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_UserDefined_Nss_Get")]
		public static extern int afWlanDll_UserDefined_Nss_Get(IntPtr nID, out int nss);
		
        /// <summary>
        /// The sampling frequency is set as a double, while ChannelOffset below is an int and
        /// CaptureOffset is a double, so each offset needs the matching numeric type.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SamplingFreq_Set")]
		public static extern int afWlanDll_SamplingFreq_Set(IntPtr nID, double sampFreq);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SamplingFreq_Get")]
		public static extern int afWlanDll_SamplingFreq_Get(IntPtr nID, out double sampFreq);
		
        /// <summary>
        /// Channel offset is the integer member of the offset pair and has its own getter.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_ChannelOffset_Set")]
		public static extern int afWlanDll_ChannelOffset_Set(IntPtr nID, int chanOffset);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_ChannelOffset_Get")]
		public static extern int afWlanDll_ChannelOffset_Get(IntPtr nID, out int chanOffset);
		
        /// <summary>
        /// Capture offset is a double, unlike the integer channel offset above it.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_CaptureOffset_Set")]
		public static extern int afWlanDll_CaptureOffset_Set(IntPtr nID, double captureOffset);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_CaptureOffset_Get")]
		public static extern int afWlanDll_CaptureOffset_Get(IntPtr nID, out double captureOffset);
		
        /// <summary>
        /// The level calibration is a float, which is narrower than the double frequency settings
        /// around it.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_RfLevelCal_Set")]
		public static extern int afWlanDll_RfLevelCal_Set(IntPtr nID, float levelCal);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_RfLevelCal_Get")]
		public static extern int afWlanDll_RfLevelCal_Get(IntPtr nID, out float levelCal);
		
        /// <summary>
        /// The analysis mode travels as an enum; its underlying integer is what crosses to the
        /// native side.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_AnalysisMode_Set")]
		public static extern int afWlanDll_AnalysisMode_Set(IntPtr nID, WlanAnalysisMode anaMode);
		
        /// <summary>
        /// An out enum holds whatever integer the native side writes, even one with no named
        /// member, so a switch on the result needs a default branch. This holds for every enum
        /// getter in the class.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_AnalysisMode_Get")]
		public static extern int afWlanDll_AnalysisMode_Get(IntPtr nID, out WlanAnalysisMode anaMode);
		
        /// <summary>
        /// Channel bandwidth and frequency segment are each written as their own enum type and read
        /// back through the matching getter.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_ChannelBandwidth_Set")]
		public static extern int afWlanDll_ChannelBandwidth_Set(IntPtr nID, WlanChannelBandwidth chanBW);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_ChannelBandwidth_Get")]
		public static extern int afWlanDll_ChannelBandwidth_Get(IntPtr nID, out WlanChannelBandwidth chanBW);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_FrequencySegment_Set")]
		public static extern int afWlanDll_FrequencySegment_Set(IntPtr nID, WlanFrequencySegment frequencySegment);

        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_FrequencySegment_Get")]
		public static extern int afWlanDll_FrequencySegment_Get(IntPtr nID, out WlanFrequencySegment frequencySegment);
		
        /// <summary>
        /// Takes only the handle and no other arguments.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Stitched160MHz_Reset")]
		public static extern int afWlanDll_Stitched160MHz_Reset(IntPtr nID);
		
        /// <summary>
        /// The stitched-160 mode is an int flag. The capture segment below is a WlanCapture enum,
        /// so these two settings use different types.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Stitched160MHzMode_Set")]
		public static extern int afWlanDll_Stitched160MHzMode_Set(IntPtr nID, int flag);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Stitched160MHzMode_Get")]
		public static extern int afWlanDll_Stitched160MHzMode_Get(IntPtr nID, out int flag);
		
        /// <summary>
        /// Selects the capture segment as a WlanCapture value on the handle.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Capture160MHz_Set")]
		public static extern int afWlanDll_Capture160MHz_Set(IntPtr nID, WlanCapture captureSegment);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Capture160MHz_Get")]
		public static extern int afWlanDll_Capture160MHz_Get(IntPtr nID, out WlanCapture captureSegment);
		
        /// <summary>
        /// Antenna number and stream number are both plain ints set on the handle.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_AntennaNumber_Set")]
		public static extern int afWlanDll_AntennaNumber_Set(IntPtr nID, int antNum);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_AntennaNumber_Get")]
		public static extern int afWlanDll_AntennaNumber_Get(IntPtr nID, out int antNum);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_StreamNumber_Set")]
		public static extern int afWlanDll_StreamNumber_Set(IntPtr nID, int strmNum);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_StreamNumber_Get")]
		public static extern int afWlanDll_StreamNumber_Get(IntPtr nID, out int strmNum);
		
        /// <summary>
        /// Sets the VHT data-length source as an enum on the handle.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_VHTDataLengthSource_Set")]
		public static extern int afWlanDll_VHTDataLengthSource_Set(IntPtr nID, WlanVHTDataLengthSource field);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_VHTDataLengthSource_Get")]
		public static extern int afWlanDll_VHTDataLengthSource_Get(IntPtr nID, out WlanVHTDataLengthSource field);
		
        /// <summary>
        /// Digitizer span and measurement span are separate double settings, and each has its own
        /// getter.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_DigitizerSpan_Set")]
		public static extern int afWlanDll_DigitizerSpan_Set(IntPtr nID, double span);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_DigitizerSpan_Get")]
		public static extern int afWlanDll_DigitizerSpan_Get(IntPtr nID, out double span);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_MeasurementSpan_Set")]
		public static extern int afWlanDll_MeasurementSpan_Set(IntPtr nID, double span);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_MeasurementSpan_Get")]
		public static extern int afWlanDll_MeasurementSpan_Get(IntPtr nID, out double span);
		
        /// <summary>
        /// The spectrum analysis mode uses its own enum type, separate from WlanAnalysisMode.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Spectrum_AnalysisMode_Set")]
		public static extern int afWlanDll_Spectrum_AnalysisMode_Set(IntPtr nID, WlanSpectrumAnalysisMode anaMode);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Spectrum_AnalysisMode_Get")]
		public static extern int afWlanDll_Spectrum_AnalysisMode_Get(IntPtr nID, out WlanSpectrumAnalysisMode anaMode);
		
        /// <summary>
        /// Only reports a count; there is no setter for it. StitchIndex_Set and
        /// StitchOffsetFreq_Get are the calls that work with a single stitch.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Spectrum_NumStitches_Get")]
		public static extern int afWlanDll_Spectrum_NumStitches_Get(IntPtr nID, out int numStitches);
		
        /// <summary>
        /// The stitch index is an int set on the handle, and its getter reads it back.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Spectrum_StitchIndex_Set")]
		public static extern int afWlanDll_Spectrum_StitchIndex_Set(IntPtr nID, int index);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Spectrum_StitchIndex_Get")]
		public static extern int afWlanDll_Spectrum_StitchIndex_Get(IntPtr nID, out int index);
		
        /// <summary>
        /// Reports a frequency as a double for the stitch state held by the handle; no index is
        /// passed in.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Spectrum_StitchOffsetFreq_Get")]
		public static extern int afWlanDll_Spectrum_StitchOffsetFreq_Get(IntPtr nID, out double freq);
		
        /// <summary>
        /// The frequency-axis centre is a double, and its units are set separately as a
        /// WlanFreqScale.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Spectrum_FreqAxis_Centre_Set")]
		public static extern int afWlanDll_Spectrum_FreqAxis_Centre_Set(IntPtr nID, double centreFreq);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Spectrum_FreqAxis_Centre_Get")]
		public static extern int afWlanDll_Spectrum_FreqAxis_Centre_Get(IntPtr nID, out double centreFreq);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Spectrum_FreqAxis_Scale_Units_Set")]
		public static extern int afWlanDll_Spectrum_FreqAxis_Scale_Units_Set(IntPtr nID, WlanFreqScale freqUnits);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Spectrum_FreqAxis_Scale_Units_Get")]
		public static extern int afWlanDll_Spectrum_FreqAxis_Scale_Units_Get(IntPtr nID, out WlanFreqScale freqUnits);
		
        /// <summary>
        /// The mask type is an enum; SetUserDefined below supplies point data directly.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralMask_Type_Set")]
		public static extern int afWlanDll_SpectralMask_Type_Set(IntPtr nID, WlanSpectralMaskType maskType);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralMask_Type_Get")]
		public static extern int afWlanDll_SpectralMask_Type_Get(IntPtr nID, out WlanSpectralMaskType maskType);
		
        /// <summary>
        /// maskFreqs (double) and maskLevels (float) are parallel arrays sized by numMaskPoints
        /// (SizeParamIndex 3). Because their element types differ, each is allocated separately,
        /// for example double[6] and float[6] with numMaskPoints = 6. Both arrays are blittable and
        /// pinned, so marking them In, Out adds no copy.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralMask_SetUserDefined")]
		public static extern int afWlanDll_SpectralMask_SetUserDefined(IntPtr nID, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3), In, Out]double[] maskFreqs, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3), In, Out]float[] maskLevels, int numMaskPoints);
		
        /// <summary>
        /// The four double arrays (primary and secondary frequency and power) are all sized by
        /// numFreqPoints (SizeParamIndex 7), and each needs at least that many entries. A float
        /// mask peak level sits after each pair; its type matches what SpectralMask_PeakLevel_Get
        /// writes. The arrays are pinned, so any native writes are visible in the caller's arrays
        /// afterwards.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_CombineSpectrumSegments")]
		public static extern int afWlanDll_CombineSpectrumSegments(IntPtr nID, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7), In, Out]double[] primaryFreq, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7), In, Out]double[] primaryPower, float primaryMaskPeakLevel, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7), In, Out]double[] secondaryFreq, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7), In, Out]double[] secondaryPower, float secondaryMaskPeakLevel, int numFreqPoints);
		
        /// <summary>
        /// Takes only the handle and no other arguments.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_MIMO_Reset")]
		public static extern int afWlanDll_MIMO_Reset(IntPtr nID);
		
        /// <summary>
        /// Burst position and length are ints, while the burst time settings that follow are
        /// floats.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_Position_Set")]
		public static extern int afWlanDll_Burst_Position_Set(IntPtr nID, int burstPos);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_Position_Get")]
		public static extern int afWlanDll_Burst_Position_Get(IntPtr nID, out int burstPos);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_Length_Set")]
		public static extern int afWlanDll_Burst_Length_Set(IntPtr nID, int burstLen);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_Length_Get")]
		public static extern int afWlanDll_Burst_Length_Get(IntPtr nID, out int burstLen);
		
        /// <summary>
        /// The pre-trigger time and the minimum on and off times are floats, each with a matching
        /// getter.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_PreTriggerTime_Set")]
		public static extern int afWlanDll_Burst_PreTriggerTime_Set(IntPtr nID, float preTriggerTime);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_PreTriggerTime_Get")]
		public static extern int afWlanDll_Burst_PreTriggerTime_Get(IntPtr nID, out float preTriggerTime);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_MinimumOnTime_Set")]
		public static extern int afWlanDll_Burst_MinimumOnTime_Set(IntPtr nID, float minOnTime);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_MinimumOnTime_Get")]
		public static extern int afWlanDll_Burst_MinimumOnTime_Get(IntPtr nID, out float minOnTime);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_MinimumOffTime_Set")]
		public static extern int afWlanDll_Burst_MinimumOffTime_Set(IntPtr nID, float minOffTime);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_MinimumOffTime_Get")]
		public static extern int afWlanDll_Burst_MinimumOffTime_Get(IntPtr nID, out float minOffTime);
		
        /// <summary>
        /// The integration time and skip time are floats set on the handle.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_IntegrationTime_Set")]
		public static extern int afWlanDll_Burst_IntegrationTime_Set(IntPtr nID, float time);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_IntegrationTime_Get")]
		public static extern int afWlanDll_Burst_IntegrationTime_Get(IntPtr nID, out float time);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_IntegrationSkipTime_Set")]
		public static extern int afWlanDll_Burst_IntegrationSkipTime_Set(IntPtr nID, float skipTime);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_IntegrationSkipTime_Get")]
		public static extern int afWlanDll_Burst_IntegrationSkipTime_Get(IntPtr nID, out float skipTime);
		
        /// <summary>
        /// The comparator delay is an int, unlike the float burst times around it.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_ComparatorDelay_Set")]
		public static extern int afWlanDll_Burst_ComparatorDelay_Set(IntPtr nID, int delay);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_ComparatorDelay_Get")]
		public static extern int afWlanDll_Burst_ComparatorDelay_Get(IntPtr nID, out int delay);
		
        /// <summary>
        /// The rising and falling edge thresholds are separate float settings.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_RisingEdge_Threshold_Set")]
		public static extern int afWlanDll_Burst_RisingEdge_Threshold_Set(IntPtr nID, float threshold);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_RisingEdge_Threshold_Get")]
		public static extern int afWlanDll_Burst_RisingEdge_Threshold_Get(IntPtr nID, out float threshold);

        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_FallingEdge_Threshold_Set")]
		public static extern int afWlanDll_Burst_FallingEdge_Threshold_Set(IntPtr nID, float threshold);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_FallingEdge_Threshold_Get")]
		public static extern int afWlanDll_Burst_FallingEdge_Threshold_Get(IntPtr nID, out float threshold);
		
        /// <summary>
        /// The detection mode type comes from Common rather than from this namespace's Wlan enums,
        /// so it is shared with that scope.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_DetectionMode_Set")]
		public static extern int afWlanDll_Burst_DetectionMode_Set(IntPtr nID, Common.BurstDetectionMode mode);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Burst_DetectionMode_Get")]
		public static extern int afWlanDll_Burst_DetectionMode_Get(IntPtr nID, out Common.BurstDetectionMode mode);

        /// <summary>
        /// The burst profile mode is an enum set on the handle and read back below.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_BurstProfile_Mode_Set")]
		public static extern int afWlanDll_BurstProfile_Mode_Set(IntPtr nID, WlanBurstProfileMode mode);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_BurstProfile_Mode_Get")]
		public static extern int afWlanDll_BurstProfile_Mode_Get(IntPtr nID, out WlanBurstProfileMode mode);
		
        /// <summary>
        /// The DSSS analysis mode is an enum; the reference filter settings follow.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Dsss_AnalysisMode_Set")]
		public static extern int afWlanDll_Dsss_AnalysisMode_Set(IntPtr nID, WlanDsssAnalysisMode dsssMode);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Dsss_AnalysisMode_Get")]
		public static extern int afWlanDll_Dsss_AnalysisMode_Get(IntPtr nID, out WlanDsssAnalysisMode dsssMode);
		
        /// <summary>
        /// The filter type uses Common.FilterType, while its alpha and BT parameters below are
        /// separate floats.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Dsss_ReferenceFilter_Type_Set")]
		public static extern int afWlanDll_Dsss_ReferenceFilter_Type_Set(IntPtr nID, Common.FilterType refDsssFilter);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Dsss_ReferenceFilter_Type_Get")]
		public static extern int afWlanDll_Dsss_ReferenceFilter_Type_Get(IntPtr nID, out Common.FilterType refDsssFilter);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Dsss_ReferenceFilter_Alpha_Set")]
		public static extern int afWlanDll_Dsss_ReferenceFilter_Alpha_Set(IntPtr nID, float refDsssFilterAlpha);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Dsss_ReferenceFilter_Alpha_Get")]
		public static extern int afWlanDll_Dsss_ReferenceFilter_Alpha_Get(IntPtr nID, out float refDsssFilterAlpha);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Dsss_ReferenceFilter_BT_Set")]
		public static extern int afWlanDll_Dsss_ReferenceFilter_BT_Set(IntPtr nID, float refDsssFilterBT);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Dsss_ReferenceFilter_BT_Get")]
		public static extern int afWlanDll_Dsss_ReferenceFilter_BT_Get(IntPtr nID, out float refDsssFilterBT);
		
        /// <summary>
        /// The equalization filter state is an int flag, and its length is a separate int.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Dsss_EqualizationFilter_Set")]
		public static extern int afWlanDll_Dsss_EqualizationFilter_Set(IntPtr nID, int eqDsssFilterState);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Dsss_EqualizationFilter_Get")]
		public static extern int afWlanDll_Dsss_EqualizationFilter_Get(IntPtr nID, out int eqDsssFilterState);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Dsss_EqualizationFilter_Length_Set")]
		public static extern int afWlanDll_Dsss_EqualizationFilter_Length_Set(IntPtr nID, int eqDsssFilterLength);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Dsss_EqualizationFilter_Length_Get")]
		public static extern int afWlanDll_Dsss_EqualizationFilter_Length_Get(IntPtr nID, out int eqDsssFilterLength);
		
        /// <summary>
        /// The carrier index is an int set on the handle.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_CarrierIndex_Set")]
		public static extern int afWlanDll_CarrierIndex_Set(IntPtr nID, int carrierIndex);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_CarrierIndex_Get")]
		public static extern int afWlanDll_CarrierIndex_Get(IntPtr nID, out int carrierIndex);
		
        /// <summary>
        /// Amplitude, phase and timing pilot tracking are three independent int flags, each with
        /// its own setter and getter.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_PilotTracking_Amplitude_Set")]
		public static extern int afWlanDll_PilotTracking_Amplitude_Set(IntPtr nID, int trackAmplitude);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_PilotTracking_Amplitude_Get")]
		public static extern int afWlanDll_PilotTracking_Amplitude_Get(IntPtr nID, out int trackAmplitude);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_PilotTracking_Phase_Set")]
		public static extern int afWlanDll_PilotTracking_Phase_Set(IntPtr nID, int trackPhase);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_PilotTracking_Phase_Get")]
		public static extern int afWlanDll_PilotTracking_Phase_Get(IntPtr nID, out int trackPhase);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_PilotTracking_Timing_Set")]
		public static extern int afWlanDll_PilotTracking_Timing_Set(IntPtr nID, int trackTiming);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_PilotTracking_Timing_Get")]
		public static extern int afWlanDll_PilotTracking_Timing_Get(IntPtr nID, out int trackTiming);
		
        /// <summary>
        /// Clock correction is an int flag.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_ClockCorrectionEnable_Set")]
		public static extern int afWlanDll_ClockCorrectionEnable_Set(IntPtr nID, int flag);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_ClockCorrectionEnable_Get")]
		public static extern int afWlanDll_ClockCorrectionEnable_Get(IntPtr nID, out int flag);
		
        /// <summary>
        /// The flatness mode uses Common.SpectralFlatnessMode.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralFlatness_Mode_Set")]
		public static extern int afWlanDll_SpectralFlatness_Mode_Set(IntPtr nID, Common.SpectralFlatnessMode mode);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralFlatness_Mode_Get")]
		public static extern int afWlanDll_SpectralFlatness_Mode_Get(IntPtr nID, out Common.SpectralFlatnessMode mode);

        /// <summary>
        /// carriers (int) and limits (float) are parallel arrays sized by numPoints (SizeParamIndex
        /// 3). For example, ten limit points are passed as int[10] and float[10] with numPoints =
        /// 10.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralFlatness_Upper_SetUserLimits")]
		public static extern int afWlanDll_SpectralFlatness_Upper_SetUserLimits(IntPtr nID, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3), In, Out]int[] carriers, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3), In, Out]float[] limits, int numPoints);
		
        /// <summary>
        /// Uses the same layout as the setter, but the caller allocates both arrays and the native
        /// side fills them in place. NumUserPoints_Get gives a count to size them with.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralFlatness_Upper_GetUserLimits")]
		public static extern int afWlanDll_SpectralFlatness_Upper_GetUserLimits(IntPtr nID, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3), In, Out]int[] carriers, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3), In, Out]float[] limits, int numPoints);
		
        /// <summary>
        /// Writes the number of stored upper points through an out int.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralFlatness_Upper_NumUserPoints_Get")]
		public static extern int afWlanDll_SpectralFlatness_Upper_NumUserPoints_Get(IntPtr nID, out int numPoints);
		
        /// <summary>
        /// The OFDM equalization mode is an enum set on the handle.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Ofdm_EqualizationMode_Set")]
		public static extern int afWlanDll_Ofdm_EqualizationMode_Set(IntPtr nID, WlanOfdmEqMode equalizationMode);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Ofdm_EqualizationMode_Get")]
		public static extern int afWlanDll_Ofdm_EqualizationMode_Get(IntPtr nID, out WlanOfdmEqMode equalizationMode);

        /// <summary>
        /// The lower limits use the same array layout as the upper ones: int carriers, float limits
        /// and a shared numPoints.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralFlatness_Lower_SetUserLimits")]
		public static extern int afWlanDll_SpectralFlatness_Lower_SetUserLimits(IntPtr nID, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3), In, Out]int[] carriers, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3), In, Out]float[] limits, int numPoints);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralFlatness_Lower_GetUserLimits")]
		public static extern int afWlanDll_SpectralFlatness_Lower_GetUserLimits(IntPtr nID, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3), In, Out]int[] carriers, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3), In, Out]float[] limits, int numPoints);

        /// <summary>
        /// Reports the lower point count used to size the arrays for Lower_GetUserLimits.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralFlatness_Lower_NumUserPoints_Get")]
		public static extern int afWlanDll_SpectralFlatness_Lower_NumUserPoints_Get(IntPtr nID, out int numPoints);

		/// <summary>
		/// The auto-detect flag is an int, separate from the explicit symbol count set below.
		/// </summary>
		[DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_NumSymbolsToAnalyse_AutoDetect_Set")]
		public static extern int afWlanDll_NumSymbolsToAnalyse_AutoDetect_Set(IntPtr nID, int autoDetect);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_NumSymbolsToAnalyse_AutoDetect_Get")]
		public static extern int afWlanDll_NumSymbolsToAnalyse_AutoDetect_Get(IntPtr nID, out int autoDetect);
		
        /// <summary>
        /// The number of symbols is a plain int on the handle.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_NumSymbolsToAnalyse_Set")]
		public static extern int afWlanDll_NumSymbolsToAnalyse_Set(IntPtr nID, int numSymbols);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_NumSymbolsToAnalyse_Get")]
		public static extern int afWlanDll_NumSymbolsToAnalyse_Get(IntPtr nID, out int numSymbols);
		
        /// <summary>
        /// The burst field type is an enum. OfdmBurstFieldPower_Get at the end reports a power as a
        /// float without taking a field argument.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_OfdmBurstFieldType_Set")]
		public static extern int afWlanDll_OfdmBurstFieldType_Set(IntPtr nID, WlanOfdmBurstFieldType value);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_OfdmBurstFieldType_Get")]
		public static extern int afWlanDll_OfdmBurstFieldType_Get(IntPtr nID, out WlanOfdmBurstFieldType value);

        /// <summary>
        /// The multiple-capture mode is an enum set on the handle.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_MultipleCaptureMode_Set")]
		public static extern int afWlanDll_MultipleCaptureMode_Set(IntPtr nID, WlanMultipleCaptureMode multipleCaptureMode);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_MultipleCaptureMode_Get")]
		public static extern int afWlanDll_MultipleCaptureMode_Get(IntPtr nID, out WlanMultipleCaptureMode multipleCaptureMode);
		
        /// <summary>
        /// The reference-file use is an int flag, and the file name is given by
        /// SetReferenceFilename.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_UseReferenceFile_Set")]
		public static extern int afWlanDll_UseReferenceFile_Set(IntPtr nID, int useRefStrmSymbs);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_UseReferenceFile_Get")]
		public static extern int afWlanDll_UseReferenceFile_Get(IntPtr nID, out int useRefStrmSymbs);

        /// <summary>
        /// The string is marshaled one way as a null-terminated ANSI copy, so characters outside
        /// the system code page do not pass through unchanged.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SetReferenceFilename")]
		public static extern int afWlanDll_SetReferenceFilename(IntPtr nID, string filename);
		
        /// <summary>
        /// The CW frequency comes back as a double and the average power as a float.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_CW_Freq_Get")]
		public static extern int afWlanDll_CW_Freq_Get(IntPtr nID, out double cwFreq);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_CW_AveragePower_Get")]
		public static extern int afWlanDll_CW_AveragePower_Get(IntPtr nID, out float power);
		
        /// <summary>
        /// Occupied bandwidth comes back as a double.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_OccupiedBandwidth_Get")]
		public static extern int afWlanDll_OccupiedBandwidth_Get(IntPtr nID, out double occBw);

        /// <summary>
        /// Mask pass or fail is reported as WlanPassFailResult, the same enum used by the burst,
        /// flatness and status getters.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralMask_PassFail_Get")]
		public static extern int afWlanDll_SpectralMask_PassFail_Get(IntPtr nID, out WlanPassFailResult passFail);
		
        /// <summary>
        /// Absolute and relative failure frequencies are separate double results.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralMask_FailFreq_Absolute_Get")]
		public static extern int afWlanDll_SpectralMask_FailFreq_Absolute_Get(IntPtr nID, out double freq);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralMask_FailFreq_Relative_Get")]
		public static extern int afWlanDll_SpectralMask_FailFreq_Relative_Get(IntPtr nID, out double freq);
		
        /// <summary>
        /// The failure level and peak level are floats.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralMask_FailLevel_Get")]
		public static extern int afWlanDll_SpectralMask_FailLevel_Get(IntPtr nID, out float level);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralMask_PeakLevel_Get")]
		public static extern int afWlanDll_SpectralMask_PeakLevel_Get(IntPtr nID, out float level);

        /// <summary>
        /// acpResults is a caller-allocated float array that is pinned for the call, so native
        /// writes land in it. SizeConst states five elements, and numChannels is passed by value
        /// after it.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_GetAcp")]
		public static extern int afWlanDll_GetAcp(IntPtr nID, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, SizeConst = 5), In, Out]float[] acpResults, int numChannels);

		/// <summary>
		/// The burst profile results report pass or fail as an enum and powers as floats.
		/// </summary>
		[DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_BurstProfile_PassFail_Get")]
		public static extern int afWlanDll_BurstProfile_PassFail_Get(IntPtr nID, out WlanPassFailResult passFail);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_BurstProfile_PeakPower_Get")]
		public static extern int afWlanDll_BurstProfile_PeakPower_Get(IntPtr nID, out float power);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_BurstProfile_AveragePower_Get")]
		public static extern int afWlanDll_BurstProfile_AveragePower_Get(IntPtr nID, out float power);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_BurstProfile_RisingEdge_PassFail_Get")]
		public static extern int afWlanDll_BurstProfile_RisingEdge_PassFail_Get(IntPtr nID, out WlanPassFailResult passFail);
		
        /// <summary>
        /// Rising and falling edge times are doubles, each paired with its own pass/fail getter.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_BurstProfile_RisingEdge_Time_Get")]
		public static extern int afWlanDll_BurstProfile_RisingEdge_Time_Get(IntPtr nID, out double time);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_BurstProfile_FallingEdge_PassFail_Get")]
		public static extern int afWlanDll_BurstProfile_FallingEdge_PassFail_Get(IntPtr nID, out WlanPassFailResult passFail);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_BurstProfile_FallingEdge_Time_Get")]
		public static extern int afWlanDll_BurstProfile_FallingEdge_Time_Get(IntPtr nID, out double time);
		
        /// <summary>
        /// The system type and modulation type come back as enums.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SystemType_Get")]
		public static extern int afWlanDll_SystemType_Get(IntPtr nID, out WlanSystemType type);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_ModulationType_Get")]
		public static extern int afWlanDll_ModulationType_Get(IntPtr nID, out WlanModType modType);
		
        /// <summary>
        /// The data rate and the kbps data rate are separate int results with the same signature.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_DataRate_Get")]
        public static extern int afWlanDll_DataRate_Get(IntPtr nID, out int dataRate);
        
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_DataRatekbps_Get")]
        public static extern int afWlanDll_DataRatekbps_Get(IntPtr nID, out int dataRatekbps);
		
        /// <summary>
        /// The PSDU bit count and symbol count are ints.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_NumberOfPsduBits_Get")]
		public static extern int afWlanDll_NumberOfPsduBits_Get(IntPtr nID, out int numBits);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_NumberOfPsduSymbols_Get")]
		public static extern int afWlanDll_NumberOfPsduSymbols_Get(IntPtr nID, out int numSymbols);
		
        /// <summary>
        /// Frequency error, carrier leak, IQ imbalance and IQ skew each come back as one float.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_FreqError_Get")]
		public static extern int afWlanDll_FreqError_Get(IntPtr nID, out float freqError);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_CarrierLeak_Get")]
		public static extern int afWlanDll_CarrierLeak_Get(IntPtr nID, out float carrierLeak);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_IQImbalance_Get")]
		public static extern int afWlanDll_IQImbalance_Get(IntPtr nID, out float iqImbalance);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_IQSkew_Get")]
		public static extern int afWlanDll_IQSkew_Get(IntPtr nID, out float iqSkew);
		
        /// <summary>
        /// The RMS EVM and RCE results are floats; the peak versions follow.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Evm_Rms_Get")]
		public static extern int afWlanDll_Evm_Rms_Get(IntPtr nID, out float evm);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Rce_Rms_Get")]
		public static extern int afWlanDll_Rce_Rms_Get(IntPtr nID, out float rce);
		
        /// <summary>
        /// Peak EVM and peak RCE each come back as one float.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Evm_Peak_Get")]
		public static extern int afWlanDll_Evm_Peak_Get(IntPtr nID, out float peakEvm);

        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Rce_Peak_Get")]
		public static extern int afWlanDll_Rce_Peak_Get(IntPtr nID, out float peakRce);
		
        /// <summary>
        /// The chip clock error and the symbol clock error further down are separate float results.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_ChipClkError_Get")]
		public static extern int afWlanDll_ChipClkError_Get(IntPtr nID, out float error);
		
        /// <summary>
        /// The per-carrier EVM and RCE take no carrier argument and return one float each.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Evm_Carrier_Get")]
		public static extern int afWlanDll_Evm_Carrier_Get(IntPtr nID, out float evm);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Rce_Carrier_Get")]
		public static extern int afWlanDll_Rce_Carrier_Get(IntPtr nID, out float rce);
		
        /// <summary>
        /// The data-carrier and pilot-carrier EVM and RCE results are four separate float getters.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Evm_DataCarriers_Get")]
		public static extern int afWlanDll_Evm_DataCarriers_Get(IntPtr nID, out float evm);

        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Rce_DataCarriers_Get")]
		public static extern int afWlanDll_Rce_DataCarriers_Get(IntPtr nID, out float rce);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Evm_PilotCarriers_Get")]
		public static extern int afWlanDll_Evm_PilotCarriers_Get(IntPtr nID, out float evm);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Rce_PilotCarriers_Get")]
		public static extern int afWlanDll_Rce_PilotCarriers_Get(IntPtr nID, out float rce);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SymbolClkError_Get")]
		public static extern int afWlanDll_SymbolClkError_Get(IntPtr nID, out float error);

        /// <summary>
        /// Overall, upper and lower flatness pass/fail are three separate enum results.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralFlatness_OverallPassFail_Get")]
		public static extern int afWlanDll_SpectralFlatness_OverallPassFail_Get(IntPtr nID, out WlanPassFailResult passFail);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralFlatness_UpperPassFail_Get")]
		public static extern int afWlanDll_SpectralFlatness_UpperPassFail_Get(IntPtr nID, out WlanPassFailResult passFail);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_SpectralFlatness_LowerPassFail_Get")]
		public static extern int afWlanDll_SpectralFlatness_LowerPassFail_Get(IntPtr nID, out WlanPassFailResult passFail);
		
        /// <summary>
        /// The HT format comes back as Wlan11nHTFormat.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_HT_Format_Get")]
		public static extern int afWlanDll_HT_Format_Get(IntPtr nID, out Wlan11nHTFormat format);

        /// <summary>
        /// MCS_Get and HT_MCS_Get have identical signatures but different entry points. The
        /// antenna, short guard interval and cross-power getters that follow come in the same plain
        /// and HT_ pairs.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_MCS_Get")]
		public static extern int afWlanDll_MCS_Get(IntPtr nID, out int mcs);

        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_HT_MCS_Get")]
		public static extern int afWlanDll_HT_MCS_Get(IntPtr nID, out int mcs);

        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_NumAntennas_Get")]
		public static extern int afWlanDll_NumAntennas_Get(IntPtr nID, out int numAntennas);

        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_HT_NumAntennas_Get")]
		public static extern int afWlanDll_HT_NumAntennas_Get(IntPtr nID, out int numAntennas);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_ShortGI_Detected_Get")]
		public static extern int afWlanDll_ShortGI_Detected_Get(IntPtr nID, out int shortGI);

        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_HT_ShortGI_Detected_Get")]
		public static extern int afWlanDll_HT_ShortGI_Detected_Get(IntPtr nID, out int shortGI);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_CrossPower_Get")]
		public static extern int afWlanDll_CrossPower_Get(IntPtr nID, out float crossPower);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_HT_CrossPower_Get")]
		public static extern int afWlanDll_HT_CrossPower_Get(IntPtr nID, out float crossPower);

        /// <summary>
        /// The per-channel EVM, RCE and cross power are floats read from the handle with no channel
        /// argument.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Channel_Evm_Rms_Get")]
		public static extern int afWlanDll_Channel_Evm_Rms_Get(IntPtr nID, out float chEvmRms);

        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Channel_Evm_DataCarriers_Get")]
		public static extern int afWlanDll_Channel_Evm_DataCarriers_Get(IntPtr nID, out float chEvmDataCarrier);

        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Channel_Evm_PilotCarriers_Get")]
		public static extern int afWlanDll_Channel_Evm_PilotCarriers_Get(IntPtr nID, out float chEvmPilotCar);

        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Channel_Rce_Rms_Get")]
		public static extern int afWlanDll_Channel_Rce_Rms_Get(IntPtr nID, out float chRceRms);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Channel_Rce_DataCarriers_Get")]
		public static extern int afWlanDll_Channel_Rce_DataCarriers_Get(IntPtr nID, out float chRceDataCarrier);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Channel_Rce_PilotCarriers_Get")]
		public static extern int afWlanDll_Channel_Rce_PilotCarriers_Get(IntPtr nID, out float chRcePilotCarrier);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Channel_CrossPower_Get")]
		public static extern int afWlanDll_Channel_CrossPower_Get(IntPtr nID, out float chCrossPower);

        /// <summary>
        /// The per-stream EVM and RCE likewise take no stream argument.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Stream_Evm_Rms_Get")]
		public static extern int afWlanDll_Stream_Evm_Rms_Get(IntPtr nID, out float stEvmRms);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Stream_Evm_DataCarriers_Get")]
		public static extern int afWlanDll_Stream_Evm_DataCarriers_Get(IntPtr nID, out float stEvmDataCarrier);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Stream_Evm_PilotCarriers_Get")]
		public static extern int afWlanDll_Stream_Evm_PilotCarriers_Get(IntPtr nID, out float stEvmPilotCarrier);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Stream_Rce_Rms_Get")]
		public static extern int afWlanDll_Stream_Rce_Rms_Get(IntPtr nID, out float stRceRms);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Stream_Rce_DataCarriers_Get")]
		public static extern int afWlanDll_Stream_Rce_DataCarriers_Get(IntPtr nID, out float stRceDataCarrier);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Stream_Rce_PilotCarriers_Get")]
		public static extern int afWlanDll_Stream_Rce_PilotCarriers_Get(IntPtr nID, out float stRcePilotCarrier);

        /// <summary>
        /// The composite stream EVM and RCE are single floats.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Stream_Composite_Evm_Rms_Get")]
		public static extern int afWlanDll_Stream_Composite_Evm_Rms_Get(IntPtr nID, out float stmCmpsiteEvmRms);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Stream_Composite_Rce_Rms_Get")]
		public static extern int afWlanDll_Stream_Composite_Rce_Rms_Get(IntPtr nID, out float stmCmpsiteRceRms);

        /// <summary>
        /// The mean frequency error and mean symbol clock error are floats.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_MeanFrequencyError_Get")]
		public static extern int afWlanDll_MeanFrequencyError_Get(IntPtr nID, out float freqError);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_MeanSymbolClkError_Get")]
		public static extern int afWlanDll_MeanSymbolClkError_Get(IntPtr nID, out float symClkError);

        /// <summary>
        /// Neither matrix getter takes a row or column argument. This one writes real and imaginary
        /// parts; the polar form writes magnitude and angle.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_GetMIMOChannelMatrixElement_Cartesian")]
		public static extern int afWlanDll_GetMIMOChannelMatrixElement_Cartesian(IntPtr nID, out float real, out float imaginary);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_GetMIMOChannelMatrixElement_Polar")]
		public static extern int afWlanDll_GetMIMOChannelMatrixElement_Polar(IntPtr nID, out float magnitude, out float angle);
		
        /// <summary>
        /// The decoded signal-field bits come back as an int for each field.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_DecodedBits_Lsig_Get")]
		public static extern int afWlanDll_DecodedBits_Lsig_Get(IntPtr nID, out int decodedBits);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_DecodedBits_HtSig1_Get")]
		public static extern int afWlanDll_DecodedBits_HtSig1_Get(IntPtr nID, out int decodedBits);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_DecodedBits_HtSig2_Get")]
		public static extern int afWlanDll_DecodedBits_HtSig2_Get(IntPtr nID, out int decodedBits);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_DecodedBits_VhtSigA1_Get")]
		public static extern int afWlanDll_DecodedBits_VhtSigA1_Get(IntPtr nID, out int decodedBits);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_DecodedBits_VhtSigA2_Get")]
		public static extern int afWlanDll_DecodedBits_VhtSigA2_Get(IntPtr nID, out int decodedBits);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_DecodedBits_VhtSigB_Get")]
		public static extern int afWlanDll_DecodedBits_VhtSigB_Get(IntPtr nID, out int decodedBits);
		
        /// <summary>
        /// The parity and CRC status checks report WlanPassFailResult, not an int.
        /// </summary>
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Status_LsigParity_Get")]
		public static extern int afWlanDll_Status_LsigParity_Get(IntPtr nID, out WlanPassFailResult status);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Status_HtSigCrc_Get")]
		public static extern int afWlanDll_Status_HtSigCrc_Get(IntPtr nID, out WlanPassFailResult status);
		
        [DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_Status_VhtSigACrc_Get")]
		public static extern int afWlanDll_Status_VhtSigACrc_Get(IntPtr nID, out WlanPassFailResult status);

		/// <summary>
		/// Reports one field power as a float through the handle; no field type is passed here.
		/// </summary>
		[DllImport("afWlanDll.dll", EntryPoint = "afWlanDll_OfdmBurstFieldPower_Get")]
		public static extern int afWlanDll_OfdmBurstFieldPower_Get(IntPtr nID, out float power);
		
		#endregion Function Imports
	}
}
