using System;
using System.Text;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Holds only static extern declarations and no fields; with no access modifier the class is
    /// internal, so other code in this assembly reaches the native library through it. Nothing here
    /// checks arguments, so array lengths, counts, enum values and handles reach native code
    /// exactly as the caller passes them.
    /// </summary>
    class Imports
    {
        #region creation and destruction

        /// <summary>
        /// Writes a new object handle into ptrID. The IntPtr is opaque to managed code and becomes
        /// the nID argument of the instance calls below; the version, subset, merge and convert
        /// calls are the ones that take no handle.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_CreateObject(out IntPtr ptrID);

        /// <summary>
        /// nID is passed by value, so this call leaves the caller's own IntPtr variable unchanged.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DestroyObject(IntPtr nID);

        /// <summary>
        /// Returns the version of the library.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_GetVersion([Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] int[] version);

        #endregion

        #region general measurements

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Analyse(IntPtr nID, WManMeasurement nMeasurements,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, int nNumIQ);

        /// <summary>
        /// Same shape as afWManOfdmaDll_Analyse with a trailing nOffset; SizeParamIndex still names
        /// nNumIQ at index 4 because nOffset comes after it. Adding a parameter before nNumIQ would
        /// require moving both indices.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_AnalyseWithOffset(IntPtr nID, WManMeasurement nMeasurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData,
                                                     [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, int nNumIQ, int nOffset);

        /// <summary>
        /// Adds analyseOffset and analyseNumber and a tag and key pair. These are the same two
        /// doubles that the subset, merge and convert calls below return through newTag and newKey,
        /// so those outputs can be passed in here together with their matching arrays.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_AnalyseIQ(IntPtr nID, WManMeasurement measurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData,
                                                         [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, int numIQ, 
                                                         int analyseOffset, int analyseNumber,
                                                         double tag, double key);

        #endregion

        #region IQ subset

        /// <summary>
        /// Takes no handle. Index 2 is numIQ, so both input arrays share that count; subsetOffset
        /// and subsetNumber are plain ints passed unchecked. Both arrays are [In], so the only
        /// results declared are the two out doubles.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_IQ_Subset_Key_Get([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData, int numIQ, 
                                                                  double tag, double key, int subsetOffset, int subsetNumber,
                                                                  out double newTag, out double newKey);

        #endregion

        #region IQ merge

        /// <summary>
        /// Two sample sets, each with its own count and tag and key pair. Counting from zero (I1=0,
        /// Q1=1, numIQ1=2, tag1=3, key1=4, I2=5, Q2=6, numIQ2=7), index 2 ties the first pair of
        /// arrays to numIQ1 and index 7 ties the second pair to numIQ2. Like the subset call, it
        /// returns only newTag and newKey.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_IQ_MergedSet_Key_Get([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData1, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData1, int numIQ1, double tag1, double key1,
                                                                     [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] float[] ptrIData2, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] float[] ptrQData2, int numIQ2, double tag2, double key2,
                                                                     out double newTag, out double newKey);

        #endregion

        #region IQ convertor

        /// <summary>
        /// Reads data with dataLength shorts (index 1) and fills iBuffer and qBuffer, which the
        /// caller allocates, with numIQ floats each (index 6). The two counts are separate
        /// parameters and nothing on the managed side relates them. The [Out] arrays must already
        /// exist with at least numIQ elements because native code writes into the memory the caller
        /// supplies.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_IQ_Key_Convert16([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] short[] data, int dataLength, double tag, double key,
                                                            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] iBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] qBuffer, int numIQ, float scale,
                                                            out double newTag, out double newKey);

        /// <summary>
        /// Same layout as the 16-bit form except that data is int[]: index 1 still binds dataLength
        /// and index 6 binds numIQ, and scale is a float in both forms.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_IQ_Key_Convert32([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] int[] data, int dataLength, double tag, double key,
                                                            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] iBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] qBuffer, int numIQ, float scale,
                                                            out double newTag, out double newKey);

        #endregion

        #region trace data access

        /// <summary>
        /// Writes a count for one WManTraceData value into an out int. Querying this first with the
        /// same trace type gives the caller a size to allocate the ptrX and ptrY arrays of
        /// afWManOfdmaDll_GetTraceData with.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_GetTraceDataLength(IntPtr nID, WManTraceData nTraceType, out int ptrLength);

        /// <summary>
        /// Fills two parallel double arrays, X and Y, both counted by nNumPoints at index 4.
        /// nNumPoints must not exceed either array's length, since native code writes into the
        /// caller's buffers. Example: a reported length of 256 means allocating two double[256]
        /// arrays and passing 256.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_GetTraceData(IntPtr nID, WManTraceData nTraceType, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] ptrX, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] ptrY, int nNumPoints);

        #endregion

        #region error handling

        /// <summary>
        /// Reports a message length for one error code on one handle, which lets the caller size
        /// the StringBuilder before calling afWManOfdmaDll_GetErrorMsg with the same code.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_GetErrorMsgLength(IntPtr nID, int nErrorCode, out int ptrLength);

        /// <summary>
        /// No CharSet is set, so the StringBuilder is marshalled as a writable ANSI character
        /// buffer sized from its Capacity; nBufferSize should not exceed that capacity. Example:
        /// new StringBuilder(64) with nBufferSize 64 keeps the buffer and the count in agreement.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_GetErrorMsg(IntPtr nID, int nErrorCode, StringBuilder ptrBuffer, int nBufferSize);

        /// <summary>
        /// Takes no error code, so the length it reports depends only on the handle, unlike
        /// afWManOfdmaDll_GetErrorMsgLength, which is asked per code.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_MaxErrorMsgLength_Get(IntPtr nID, out int ptrLength);

        #endregion

        #region analysis setup (get)

        /// <summary>
        /// Takes the WManMeasurement value as an argument instead of reading it from the handle, so
        /// the frequency written to sampFreq depends on the value passed here.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_GetRecommendedSamplingFreq(IntPtr nID, WManMeasurement measurements, out double sampFreq);

        /// <summary>
        /// Has the same inputs as the recommended-frequency query: one handle, one WManMeasurement
        /// value and one double out.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_GetMinSamplingFreq(IntPtr nID, WManMeasurement measurements, out double sampFreq);

        /// <summary>
        /// Returns the minimum number of I/Q data samples required to carry out analysis.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_MinNumSamples_Get(IntPtr nID, out int numSamples);

        /// <summary>
        /// Also keyed by a WManMeasurement value; its out double has the same type as the span
        /// passed to afWManOfdmaDll_MeasurementSpan_Set.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_GetMinMeasurementSpan(IntPtr nID, WManMeasurement measurements, out double span);

        #endregion

        #region analysis setup

        /// <summary>
        /// The sampling frequency is a double stored on the handle and read back through
        /// afWManOfdmaDll_SamplingFreq_Get.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SamplingFreq_Set(IntPtr nID, double sampFreq);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SamplingFreq_Get(IntPtr nID, out double sampFreq);

        /// <summary>
        /// The RF level calibration is carried as a float, unlike the double frequencies and spans
        /// in this group, so a value passed as a double is narrowed when converted.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_RfLevelCal_Set(IntPtr nID, float levelCal);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_RfLevelCal_Get(IntPtr nID, out float levelCal);

        /// <summary>
        /// Sets the frequency span of the digitizer.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DigitizerSpan_Set(IntPtr nID, double span);

        /// <summary>
        /// Returns the frequency span of the digitizer.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DigitizerSpan_Get(IntPtr nID, out double span);

        /// <summary>
        /// The measurement span is set separately from the digitizer span above, and both take a
        /// double.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_MeasurementSpan_Set(IntPtr nID, double span);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_MeasurementSpan_Get(IntPtr nID, out double span);

        /// <summary>
        /// Returns the number of spectral stitches required to make an accurate spectral mask test.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_NumStitches_Get(IntPtr nID, out int numStitches);

        /// <summary>
        /// <para>Sets the spectral stitch to be analysed.</para>
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_StitchIndex_Set(IntPtr nID, int index);

        /// <summary>
        /// The stitch index is a plain int with no managed range check; the count written by
        /// afWManOfdmaDll_Spectrum_NumStitches_Get is the value the caller has for choosing an
        /// index.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_StitchIndex_Get(IntPtr nID, out int index);

        /// <summary>
        /// The stitch offset frequency has only a getter among these declarations.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_StitchOffsetFreq_Get(IntPtr nID, out double freq);

        /// <summary>
        /// The frequency-axis centre is a double, like the other frequencies here.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_FreqAxis_Centre_Set(IntPtr nID, double centreFreq);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_FreqAxis_Centre_Get(IntPtr nID, out double centreFreq);

        /// <summary>
        /// FreqUnits comes from the Common namespace imported above, as do SpecMaskLevelUnits and
        /// PassFailResult, so these enums are shared with code outside this class.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_FreqAxis_Scale_Units_Set(IntPtr nID, FreqUnits freqUnits);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_FreqAxis_Scale_Units_Get(IntPtr nID, out FreqUnits freqUnits);

        /// <summary>
        /// The mask type is a WManSpectralMaskType value marshalled as its underlying integer.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_Mask_Type_Set(IntPtr nID, WManSpectralMaskType maskType);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_Mask_Type_Get(IntPtr nID, out WManSpectralMaskType maskType);

        /// <summary>
        /// The zero-dBr level is a float, like the other levels in this group.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_Mask_ZerodBrLevel_Set(IntPtr nID, float level);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_Mask_ZerodBrLevel_Get(IntPtr nID, out float level);

        /// <summary>
        /// Passes four parallel arrays with one entry per mask point, all counted by numMaskPoints
        /// at index 5. Example: a 4-point mask needs maskFreqs, maskLevels, maskLevelUnits and
        /// maskMeasBWs each with at least 4 elements, and entry i of each array describes the same
        /// point. All four are marked [In, Out], so values written by native code are marshalled
        /// back into the caller's arrays.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_Mask_SetUserDefined(IntPtr nID, 
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] float[] maskLevels, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] SpecMaskLevelUnits[] maskLevelUnits,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskMeasBWs, int numMaskPoints);

        /// <summary>
        /// The capture threshold is a float held on the handle.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_CaptureThreshold_Set(IntPtr nID, float threshold);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_CaptureThreshold_Get(IntPtr nID, out float threshold);

        /// <summary>
        /// The burst position and burst length are ints, unlike the floating types used here for
        /// frequencies, spans and levels.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_BurstPosition_Set(IntPtr nID, int burstPos);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_BurstPosition_Get(IntPtr nID, out int burstPos);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_BurstLength_Set(IntPtr nID, int burstLen);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_BurstLength_Get(IntPtr nID, out int burstLen);

        /// <summary>
        /// WManLinkDirection is also an argument of afWManOfdmaDll_GetZoneNumSymbolsPerSlot, which
        /// takes it directly instead of reading the value stored here.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_LinkDirection_Set(IntPtr nID, WManLinkDirection linkDirection);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_LinkDirection_Get(IntPtr nID, out WManLinkDirection linkDirection);
 
        /// <summary>
        /// The bandwidth is a double, like the spans and sampling frequency.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Bandwidth_Set(IntPtr nID, double bandwidth);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Bandwidth_Get(IntPtr nID, out double bandwidth);

        /// <summary>
        /// The guard period is chosen from the WManGuardPeriod enum rather than passed as a number.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_GuardPeriod_Set(IntPtr nID, WManGuardPeriod guardPeriod);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_GuardPeriod_Get(IntPtr nID, out WManGuardPeriod guardPeriod);

        /// <summary>
        /// The FFT size is chosen from the WManOfdmaFFTSize enum, not passed as an int count.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_FFTSize_Set(IntPtr nID, WManOfdmaFFTSize fFTSize);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_FFTSize_Get(IntPtr nID, out WManOfdmaFFTSize fFTSize);

        /// <summary>
        /// The carrier index is stored on the handle. The per-carrier EVM getters take no carrier
        /// argument, and this is the declared call that stores a carrier index.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_CarrierIndex_Set(IntPtr nID, int carrierIndex);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_CarrierIndex_Get(IntPtr nID, out int carrierIndex);

        /// <summary>
        /// Only a getter is declared for the raw symbol time, and it is written as a float.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_RawSymbolTime_Get(IntPtr nID, out float rawSymbolTime);

        /// <summary>
        /// The option is passed as an int rather than a bool, so the caller chooses the numeric
        /// value and no bool marshalling conversion applies. The same holds for the pilot-tracking,
        /// use-all-subchannels and frame-number auto-detect options below.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_TraceData_IncludeUnmodCarriers_Set(IntPtr nID, int incUnmodCarriers);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_TraceData_IncludeUnmodCarriers_Get(IntPtr nID, out int incUnmodCarriers);

		/// <summary>
		/// The EVM and other result getters further down take only the handle. So the zone and
		/// burst they describe can only come from state on the object, and this call and the
		/// burst-ID call below store a zone ID and a burst ID without a link direction.
		/// </summary>
		[DllImport("afWManOfdmaDll.dll")]
		public static extern int afWManOfdmaDll_Measurement_Zone_ID_Set(IntPtr nID, int zoneID);

		[DllImport("afWManOfdmaDll.dll")]
		public static extern int afWManOfdmaDll_Measurement_Zone_ID_Get(IntPtr nID, out int zoneID);

		/// <summary>
		/// The burst ID stored here is an int and is set separately from the zone ID above.
		/// </summary>
		[DllImport("afWManOfdmaDll.dll")]
		public static extern int afWManOfdmaDll_Measurement_Zone_BurstID_Set(IntPtr nID, int burstID);

		[DllImport("afWManOfdmaDll.dll")]
		public static extern int afWManOfdmaDll_Measurement_Zone_BurstID_Get(IntPtr nID, out int burstID);

        /// <summary>
        /// Unlike the per-zone getters, which take a zoneID, this query takes a link direction and
        /// a zone type directly. It answers for a combination of values rather than for a
        /// configured zone.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_GetZoneNumSymbolsPerSlot(IntPtr nID, WManLinkDirection linkDirection, WManOfdmaZoneType zoneType, out int numSymbolsPerSlot);

        /// <summary>
        /// The flatness mode is a WManSpectralFlatnessMode value stored on the handle.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_Mode_Set(IntPtr nID, WManSpectralFlatnessMode mode);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_Mode_Get(IntPtr nID, out WManSpectralFlatnessMode mode);

        /// <summary>
        /// carriers and limits are parallel arrays: numPoints at index 3 counts both, so
        /// carriers[i] pairs with limits[i]. Example: five points need two arrays of at least five
        /// elements each.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_Upper_SetUserLimits(IntPtr nID, 
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] carriers, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] limits, int numPoints);

        /// <summary>
        /// Has the same layout as the setter; the [In, Out] marking carries values written by
        /// native code back into the caller's arrays. Sizing them from the count written by
        /// afWManOfdmaDll_SpectralFlatness_Upper_NumUserPoints_Get, and passing that count as
        /// numPoints, keeps the arrays and the count in step.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_Upper_GetUserLimits(IntPtr nID, 
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] carriers, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] limits, int numPoints);

        /// <summary>
        /// Writes the number of upper user points into an out int for the getter above.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_Upper_NumUserPoints_Get(IntPtr nID, out int numPoints);


		/// <summary>
		/// Mirrors the upper-limit setter, with the same parallel carriers and limits arrays and
		/// numPoints at index 3.
		/// </summary>
		[DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_Lower_SetUserLimits(IntPtr nID, 
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] carriers, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] limits, int numPoints);

		/// <summary>
		/// Mirrors the upper-limit getter; size both arrays from the lower point count below before
		/// calling.
		/// </summary>
		[DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_Lower_GetUserLimits(IntPtr nID, 
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] int[] carriers, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] limits, int numPoints);

        /// <summary>
        /// Writes the number of lower user points, which is the count for sizing the arrays of the
        /// lower getter.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_Lower_NumUserPoints_Get(IntPtr nID, out int numPoints);


        /// <summary>
        /// A single float limit, not a table of carriers and limits like the upper and lower
        /// limits.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_AdjacentCarrier_UserLimit_Set(IntPtr nID, float limit);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_AdjacentCarrier_UserLimit_Get(IntPtr nID, out float limit);
 

        // Downlink

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Preamble_Index_Set(IntPtr nID, int preambleIndex);

        /// <summary>
        /// The preamble index is a plain int with no managed range check.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Preamble_Index_Get(IntPtr nID, out int preambleIndex);

        /// <summary>
        /// The subchannel groups are passed as one WManOfdmaDLPuscGroup value.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Pusc_SubchannelGroups_Set(IntPtr nID, WManOfdmaDLPuscGroup groups);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Pusc_SubchannelGroups_Get(IntPtr nID, out WManOfdmaDLPuscGroup groups);

        /// <summary>
        /// The downlink equaliser mode uses WManDLChEqMode, a different enum from the uplink
        /// WManULChEqMode, so values of one cannot be passed to the other without a cast.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_ChannelEqualiser_Mode_Set(IntPtr nID, WManDLChEqMode mode);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_ChannelEqualiser_Mode_Get(IntPtr nID, out WManDLChEqMode mode);

        /// <summary>
        /// Amplitude, phase and timing tracking each have their own int setter and getter, stored
        /// separately on the handle.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_PilotTracking_Amplitude_Set(IntPtr nID, int trackAmplitude);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_PilotTracking_Amplitude_Get(IntPtr nID, out int trackAmplitude);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_PilotTracking_Phase_Set(IntPtr nID, int trackPhase);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_PilotTracking_Phase_Get(IntPtr nID, out int trackPhase);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_PilotTracking_Timing_Set(IntPtr nID, int trackTiming);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_PilotTracking_Timing_Get(IntPtr nID, out int trackTiming);

        /// <summary>
        /// Creates a zone under a zoneID chosen by the caller and sets its type, numSymbols,
        /// symbolOffset and permBase in one call; later zone calls find the zone again by that
        /// zoneID. No setter for the zone type is declared, so among these calls deleting and
        /// re-adding the zone is the way to give a zone ID a different type.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_AddZone(IntPtr nID, int zoneID, WManOfdmaZoneType zoneType, int numSymbols, int symbolOffset, int permBase);

        /// <summary>
        /// Removes the one zone named by zoneID.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_DeleteZone(IntPtr nID, int zoneID);

        /// <summary>
        /// Takes only the handle, so it clears the downlink zones as a group rather than one at a
        /// time.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_DeleteAllZones(IntPtr nID);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Type_Get(IntPtr nID, int zoneID, out WManOfdmaZoneType zoneType);

        /// <summary>
        /// The zone symbol count can be changed after creation, unlike the zone type.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_NumSymbols_Set(IntPtr nID, int zoneID, int numSymbols);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_NumSymbols_Get(IntPtr nID, int zoneID, out int numSymbols);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_SymbolOffset_Set(IntPtr nID, int zoneID, int symbolOffset);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_SymbolOffset_Get(IntPtr nID, int zoneID, out int symbolOffset);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_PermBase_Set(IntPtr nID, int zoneID, int permBase);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_PermBase_Get(IntPtr nID, int zoneID, out int permBase);

        /// <summary>
        /// Only a getter is declared for the subchannel maximum, and it is asked per zoneID.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_MaxNumSubchannels_Get(IntPtr nID, int zoneID, out int maxNumSubchannels);

        /// <summary>
        /// The per-zone option is an int, chosen by the caller like the other int options here.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Pusc_UseAllSubchannels_Set(IntPtr nID, int zoneID, int useAllSubchannels);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Pusc_UseAllSubchannels_Get(IntPtr nID, int zoneID, out int useAllSubchannels);

        /// <summary>
        /// The PRBS ID is stored per zone, not per handle.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_PrbsID_Set(IntPtr nID, int zoneID, int prbsID);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_PrbsID_Get(IntPtr nID, int zoneID, out int prbsID);

        /// <summary>
        /// Adds a burst inside zoneID under burstID and sets numSymbols, numSubchannels,
        /// symbolOffset, subchannelOffset and modulationType in one call. The four counts and
        /// offsets are all ints in that order, so swapping two arguments still compiles but changes
        /// their meaning. Later burst calls address the burst by the zoneID and burstID pair.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_AddBurst(IntPtr nID, int zoneID, int burstID, int numSymbols, int numSubchannels, int symbolOffset, int subchannelOffset, WManModType modulationType);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_DeleteBurst(IntPtr nID, int zoneID, int burstID);

        /// <summary>
        /// Clears the bursts of one zone and leaves the zone itself in place, unlike
        /// afWManOfdmaDll_DL_DeleteZone.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_DeleteAllBursts(IntPtr nID, int zoneID);

        /// <summary>
        /// Each burst field below has a setter and a getter, both keyed by zoneID and burstID.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Burst_NumSymbols_Set(IntPtr nID, int zoneID, int burstID, int numSymbols);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Burst_NumSymbols_Get(IntPtr nID, int zoneID, int burstID, out int numSymbols);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Burst_NumSubchannels_Set(IntPtr nID, int zoneID, int burstID, int numSubchannels);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Burst_NumSubchannels_Get(IntPtr nID, int zoneID, int burstID, out int numSubchannels);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Burst_SymbolOffset_Set(IntPtr nID, int zoneID, int burstID, int symbolOffset);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Burst_SymbolOffset_Get(IntPtr nID, int zoneID, int burstID, out int symbolOffset);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Burst_SubchannelOffset_Set(IntPtr nID, int zoneID, int burstID, int subchannelOffset);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Burst_SubchannelOffset_Get(IntPtr nID, int zoneID, int burstID, out int subchannelOffset);

        /// <summary>
        /// The modulation is a WManModType value, the same enum used when the burst was added.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Burst_Modulation_Set(IntPtr nID, int zoneID, int burstID, WManModType modulationType);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_DL_Zone_Burst_Modulation_Get(IntPtr nID, int zoneID, int burstID, out WManModType modulationType);




        // Uplink

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_CellID_Set(IntPtr nID, int iDcell);

        /// <summary>
        /// The uplink calls include a cell ID, a frame number and frame-number auto-detection. They
        /// have no counterpart for the downlink preamble index, subchannel groups, PRBS ID or
        /// use-all-subchannels option.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_CellID_Get(IntPtr nID, out int iDcell);
 
        /// <summary>
        /// The frame number is an int; the auto-detect option below is a separate int setting.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_FrameNumber_Set(IntPtr nID, int frameNumber);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_FrameNumber_Get(IntPtr nID, out int frameNumber);
 
        /// <summary>
        /// The option is an int rather than a bool, like the other options.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_FrameNumber_AutoDetect_Set(IntPtr nID, int autoDetect);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_FrameNumber_AutoDetect_Get(IntPtr nID, out int autoDetect);
 
        /// <summary>
        /// Takes WManULChEqMode, so downlink equaliser values do not fit here without a cast.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_ChannelEqualiser_Mode_Set(IntPtr nID, WManULChEqMode mode);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_ChannelEqualiser_Mode_Get(IntPtr nID, out WManULChEqMode mode);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_PilotTracking_Amplitude_Set(IntPtr nID, int trackAmplitude);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_PilotTracking_Amplitude_Get(IntPtr nID, out int trackAmplitude);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_PilotTracking_Phase_Set(IntPtr nID, int trackPhase);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_PilotTracking_Phase_Get(IntPtr nID, out int trackPhase);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_PilotTracking_Timing_Set(IntPtr nID, int trackTiming);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_PilotTracking_Timing_Get(IntPtr nID, out int trackTiming);

        /// <summary>
        /// Mirrors the downlink zone creation, with the same parameter order: zoneID, zoneType,
        /// numSymbols, symbolOffset and permBase.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_AddZone(IntPtr nID, int zoneID, WManOfdmaZoneType zoneType, int numSymbols, int symbolOffset, int permBase);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_DeleteZone(IntPtr nID, int zoneID);

        /// <summary>
        /// Takes only the handle and clears the uplink zones together.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_DeleteAllZones(IntPtr nID);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_Type_Get(IntPtr nID, int zoneID, out WManOfdmaZoneType zoneType);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_NumSymbols_Set(IntPtr nID, int zoneID, int numSymbols);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_NumSymbols_Get(IntPtr nID, int zoneID, out int numSymbols);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_SymbolOffset_Set(IntPtr nID, int zoneID, int symbolOffset);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_SymbolOffset_Get(IntPtr nID, int zoneID, out int symbolOffset);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_PermBase_Set(IntPtr nID, int zoneID, int permBase);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_PermBase_Get(IntPtr nID, int zoneID, out int permBase);

        /// <summary>
        /// The subchannel maximum is read per uplink zone, as in the downlink group.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_MaxNumSubchannels_Get(IntPtr nID, int zoneID, out int maxNumSubchannels);

        /// <summary>
        /// Mirrors the downlink burst creation; the same int ordering applies to numSymbols,
        /// numSubchannels, symbolOffset and subchannelOffset.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_AddBurst(IntPtr nID, int zoneID, int burstID, int numSymbols, int numSubchannels, int symbolOffset, int subchannelOffset, WManModType modulationType);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_DeleteBurst(IntPtr nID, int zoneID, int burstID);

        /// <summary>
        /// Clears the bursts of one uplink zone and keeps the zone itself.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_DeleteAllBursts(IntPtr nID, int zoneID);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_Burst_NumSymbols_Set(IntPtr nID, int zoneID, int burstID, int numSymbols);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_Burst_NumSymbols_Get(IntPtr nID, int zoneID, int burstID, out int numSymbols);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_Burst_NumSubchannels_Set(IntPtr nID, int zoneID, int burstID, int numSubchannels);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_Burst_NumSubchannels_Get(IntPtr nID, int zoneID, int burstID, out int numSubchannels);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_Burst_SymbolOffset_Set(IntPtr nID, int zoneID, int burstID, int symbolOffset);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_Burst_SymbolOffset_Get(IntPtr nID, int zoneID, int burstID, out int symbolOffset);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_Burst_SubchannelOffset_Set(IntPtr nID, int zoneID, int burstID, int subchannelOffset);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_Burst_SubchannelOffset_Get(IntPtr nID, int zoneID, int burstID, out int subchannelOffset);

        /// <summary>
        /// Uses the same WManModType enum as the downlink bursts.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_Burst_Modulation_Set(IntPtr nID, int zoneID, int burstID, WManModType modulationType);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_UL_Zone_Burst_Modulation_Get(IntPtr nID, int zoneID, int burstID, out WManModType modulationType);

        #endregion

        #region measurements (get)

        /// <summary>
        /// The results from here on take only the handle, so they report values held by the object.
        /// The Analyse calls are the imports here that pass I/Q samples to that object.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_CW_Freq_Get(IntPtr nID, out double cWFreq);

        /// <summary>
        /// Power results are floats, while frequency results such as the CW frequency are doubles.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_CW_AveragePower_Get(IntPtr nID, out float power);
        
        /// <summary>
        /// The occupied bandwidth is written as a double, like the configured bandwidth.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_OccupiedBandwidth_Get(IntPtr nID, out double occBw);

        /// <summary>
        /// The mask outcome is a PassFailResult, with the failing frequency and level available
        /// from separate getters.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_Mask_PassFail_Get(IntPtr nID, out PassFailResult passFail);

        /// <summary>
        /// The failing frequency is a double, and the level below is a float.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_Mask_FailFreq_Get(IntPtr nID, out double freq);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_Mask_FailLevel_Get(IntPtr nID, out float level);

        /// <summary>
        /// The mask reference level is read from the handle; it has no setter.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Spectrum_Mask_RefLevel_Get(IntPtr nID, out float level);

        /// <summary>
        /// The peak and average burst-profile powers are separate float getters.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_BurstProfile_PeakPower_Get(IntPtr nID, out float power);
         
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_BurstProfile_AveragePower_Get(IntPtr nID, out float power);

        /// <summary>
        /// The zone EVM figures are read as floats. This group also has an unmodulated-carrier
        /// value, which the burst group below lacks.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Evm_Zone_Rms_Get(IntPtr nID, out float evm);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Evm_Zone_PilotCarriers_Get(IntPtr nID, out float evm);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Evm_Zone_DataCarriers_Get(IntPtr nID, out float evm);

        /// <summary>
        /// Takes no carrier argument; afWManOfdmaDll_CarrierIndex_Set is the declared call that
        /// stores a carrier index on the handle.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Evm_Zone_Carrier_Get(IntPtr nID, out float evm);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Evm_Zone_UnmodCarriers_Get(IntPtr nID, out float evm);

        /// <summary>
        /// The burst EVM getters cover the RMS, pilot, data and per-carrier values; no
        /// unmodulated-carrier variant is declared for bursts.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Evm_Burst_Rms_Get(IntPtr nID, out float evm);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Evm_Burst_PilotCarriers_Get(IntPtr nID, out float evm);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Evm_Burst_DataCarriers_Get(IntPtr nID, out float evm);

        /// <summary>
        /// Like the zone form, it takes no carrier argument and relies on the carrier index stored
        /// on the handle.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_Evm_Burst_Carrier_Get(IntPtr nID, out float evm);

        /// <summary>
        /// The frequency error is a float, unlike the double CW frequency.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_FreqError_Get(IntPtr nID, out float freqError);

        /// <summary>
        /// The carrier leak is a single float.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_CarrierLeak_Get(IntPtr nID, out float carrierLeak);

        /// <summary>
        /// The IQ gain imbalance and IQ skew are separate float results.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_IQGainImbalance_Get(IntPtr nID, out float iQGainImbalance);

        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_IQSkew_Get(IntPtr nID, out float iQSkew);

        /// <summary>
        /// The symbol clock error is a float.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SymbolClkError_Get(IntPtr nID, out float error);

        /// <summary>
        /// The combined flatness outcome is read separately from the upper, lower and
        /// adjacent-carrier outcomes below, each as its own PassFailResult.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_PassFail_Get(IntPtr nID, out PassFailResult passFail);

        /// <summary>
        /// Upper-limit outcome, reported alone.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_Upper_PassFail_Get(IntPtr nID, out PassFailResult passFail);

		/// <summary>
		/// Lower-limit outcome, reported alone.
		/// </summary>
		[DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_Lower_PassFail_Get(IntPtr nID, out PassFailResult passFail);

        /// <summary>
        /// Adjacent-carrier outcome, which goes with the single float limit set through
        /// afWManOfdmaDll_SpectralFlatness_AdjacentCarrier_UserLimit_Set.
        /// </summary>
        [DllImport("afWManOfdmaDll.dll")]
        public static extern int afWManOfdmaDll_SpectralFlatness_AdjacentCarrier_PassFail_Get(IntPtr nID, out PassFailResult passFail);

        #endregion
    }
}
