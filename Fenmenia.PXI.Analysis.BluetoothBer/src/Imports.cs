using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Fenmenia.PXI.Analysis
{
    //! \cond DUMMY
    /// <summary>
    /// Not for user use.
    /// Platform invokes that will call the unmanaged C/C++ library.
    /// This is done in a way that the library can be changed (with a compatible, equivalent library)
    /// without affecting the C# interface.
    /// </summary>
    class Imports
    {
        /// <summary>
        /// Every import names the same file as LoadDLL's default, so LoadDLL must run before any of
        /// these for a custom path to take effect. Each call returns a code meant for
        /// Utility.CheckError.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_CreateObject(out System.IntPtr ptrID);

        /// <summary>
        /// The handle must come from CreateObject and must not be used after this call.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_DestroyObject(IntPtr nID);

        /// <summary>
        /// The caller must pass an array of at least four ints, which receives major, minor, build
        /// and revision.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
		public static extern Int32 afBluetoothBerDll_GetVersion
			([Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] 
			int[] version);

        /// <summary>
        /// SizeParamIndex is zero-based, so index 4 is nNumIQ. Both arrays are marshalled with
        /// nNumIQ elements, so neither may be shorter than nNumIQ.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Analyse(IntPtr nID, 
                BluetoothBerMeasurement nMeasurements, 
                [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData,
                [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, 
                Int32 nNumIQ);

        /// <summary>
        /// Same as Analyse, with nOffset passed through as an extra argument.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_AnalyseWithOffset(IntPtr nID, 
                BluetoothBerMeasurement nMeasurements, 
                [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData,
                [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, 
                Int32 nNumIQ, Int32 nOffset);

        /// <summary>
        /// Index 4 is numIQ, which sets the marshalled length of both arrays. analyseOffset and
        /// analyseNumber come after it, and tag and key go with the capture.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_AnalyseIQ(
            System.IntPtr nID,
            BluetoothBerMeasurement measurements,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData,
            Int32 numIQ,
            Int32 analyseOffset,
            Int32 analyseNumber,
            double tag,
            double key);

        /// <summary>
        /// Get the new tag and key values from a subset of data.
        /// </summary>
        /// <param name="ptrIData">Pointer to the I samples.</param>
        /// <param name="ptrQData">Pointer to the Q samples.</param>
        /// <param name="numIQ">The number of samples.</param>
        /// <param name="tag">The original tag.</param>
        /// <param name="key">The original key.</param>
        /// <param name="subsetOffset">The subset offset.</param>
        /// <param name="subsetNumber">The number of subset samples.</param>
        /// <param name="newTag">The new tag.</param>
        /// <param name="newKey">The new key.</param>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_IQ_Subset_Key_Get(
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData,
            Int32 numIQ,
            double tag,
            double key,
            Int32 subsetOffset,
            Int32 subsetNumber,
            out double newTag,
            out double newKey);

        //--------------------------------------------------------------
        /// Get the new tag and key values from two merged sets of I & Q samples.
        //--------------------------------------------------------------
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_IQ_MergedSet_Key_Get(
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData1,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData1,
            Int32 numIQ1,
            double tag1,
            double key1,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] float[] ptrIData2,
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] float[] ptrQData2,
            Int32 numIQ2,
            double tag2,
            double key2,
            out double newTag,
            out double newKey);

        /// <summary>
        /// Index 1 (dataLength) sizes the input array, and index 6 (numIQ) sizes both output
        /// buffers. The caller allocates iBuffer and qBuffer with at least numIQ elements.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        //! Convert Int16 input data to I & Q pairs
        /*!
            \param[in] data the Int16 input data
            \param[in] dataLength the Number of input data values
            \param[in] tag the MeasurementTag
            \param[in] key the MeasurementKey
            \param[out] iBuffer the buffer to contain the I samples
            \param[out] qBuffer the buffer to contain the Q samples
            \param[in] numIQ the number of I and Q samples
            \param[in] scale scaling value to multiply the input data by before filling the I & Q buffers.
            \param[out] newTag the new MeasurementTag
            \param[out] newKey the new MeasurementKey
            \return 0 on success, or a negative value that can be passed to MeasError::getErrorText() to determine 
            the reason for failure.
        */

        public static extern Int32 afBluetoothBerDll_IQ_Key_Convert16(
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Int16[] data, Int32 dataLength,
			double tag, 
			double key,
			[Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] iBuffer,
			[Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] qBuffer,
			Int32 numIQ, Single scale,
			out double newTag, 
			out double newKey);

        /// <summary>
        /// Same layout as Convert16, with Int32 input: index 1 sizes the input, and index 6 sizes
        /// the output buffers, which the caller allocates.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        //! Convert Int32 input data to I & Q pairs
        /*!
            \param[in] data the Int32 input data
            \param[in] dataLength the Number of input data values
            \param[in] tag the MeasurementTag
            \param[in] key the MeasurementKey
            \param[out] iBuffer the buffer to contain the I samples
            \param[out] qBuffer the buffer to contain the Q samples
            \param[in] numIQ the number of I and Q samples
            \param[in] scale scaling value to multiply the input data by before filling the I & Q buffers.
            \param[out] newTag the new MeasurementTag
            \param[out] newKey the new MeasurementKey
            \return 0 on success, or a negative value that can be passed to MeasError::getErrorText() to determine 
            the reason for failure.
        */

        public static extern Int32 afBluetoothBerDll_IQ_Key_Convert32(
			[In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Int32[] data, Int32 dataLength,
			double tag,
			double key,
			[Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] iBuffer,
			[Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] qBuffer,
			Int32 numIQ, Single scale, 
			out double newTag, 
			out double newKey);

        /// <summary>
        /// Gives the buffer size to pass to GetErrorMsg for one code.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_GetErrorMsgLength
            (System.IntPtr nID, Int32 nErrorCode, out Int32 ptrLength);

        /// <summary>
        /// The StringBuilder's capacity must be at least nBufferSize, because the native side
        /// writes up to that many characters into it.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_GetErrorMsg
            (System.IntPtr nID, Int32 nErrorCode, StringBuilder ptrBuffer, Int32 nBufferSize);

        /// <summary>
        /// Gives one buffer size large enough for any error message, so the same buffer can be
        /// reused.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_MaxErrorMsgLength_Get
            (System.IntPtr nID, out Int32 ptrLength);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_SamplingFreq_Set(IntPtr nID, Double dSampFreq);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_SamplingFreq_Get(IntPtr nID, out Double dSampFreq);

        /// <summary>
        /// Depends on which measurements are requested, so call it with the same flags that will be
        /// passed to Analyse.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_GetMinSamplingFreq(IntPtr nID, BluetoothBerMeasurement nMeasurements, out Double dSampFreq);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_PacketType_Set(IntPtr nID, BluetoothBerPacketType nPacketType);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_PacketType_Get(IntPtr nID, out BluetoothBerPacketType nPacketType);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_PayloadBitPattern_Set(IntPtr nID, BluetoothBerBitPattern nPayloadBitPattern);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_PayloadBitPattern_Get(IntPtr nID, out BluetoothBerBitPattern nPayloadBitPattern);

        /// <summary>
        /// Payload size, packet type and bit pattern are set on the native object. They stay until
        /// changed and apply to every later analysis.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_PayloadSize_Set(IntPtr nID, Int32 nPayloadSize);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_PayloadSize_Get(IntPtr nID, out Int32 nPayloadSize);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_NumBitsToAnalyse_Set(IntPtr nID, Int32 nNumBits);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_NumBitsToAnalyse_Get(IntPtr nID, out Int32 nNumBits);

        /// <summary>
        /// Depends on the current settings, so read it after the packet and payload setters.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_RecommendedIQCaptureSize_Get(IntPtr nID, out Int32 nIqCaptureSize);

        /// <summary>
        /// Lap, Uap and Nap are each passed as a whole Int32 value.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Lap_Set(IntPtr nID, Int32 nLap);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Lap_Get(IntPtr nID, out Int32 nLap);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Uap_Set(IntPtr nID, Int32 nUap);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Uap_Get(IntPtr nID, out Int32 nUap);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Nap_Set(IntPtr nID, Int32 nNap);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Nap_Get(IntPtr nID, out Int32 nNap);

        /// <summary>
        /// The burst settings from here on take Single time values, except ComparatorDelay, which
        /// takes an Int32.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_PreTriggerTime_Set(IntPtr nID, Single fPreTriggerTime);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_PreTriggerTime_Get(IntPtr nID, out Single fPreTriggerTime);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_MinimumOnTime_Set(IntPtr nID, Single fMinOnTime);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_MinimumOnTime_Get(IntPtr nID, out Single fMinOnTime);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_MinimumOffTime_Set(IntPtr nID, Single fMinOffTime);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_MinimumOffTime_Get(IntPtr nID, out Single fMinOffTime);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_IntegrationTime_Set(IntPtr nID, Single fTime);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_IntegrationTime_Get(IntPtr nID, out Single fTime);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_IntegrationSkipTime_Set(IntPtr nID, Single fSkipTime);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_IntegrationSkipTime_Get(IntPtr nID, out Single fSkipTime);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_ComparatorDelay_Set(IntPtr nID, Int32 nDelay);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_ComparatorDelay_Get(IntPtr nID, out Int32 nDelay);

        /// <summary>
        /// The rising and falling thresholds are set separately.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_RisingEdge_Threshold_Set(IntPtr nID, Single fThreshold);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_RisingEdge_Threshold_Get(IntPtr nID, out Single fThreshold);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_FallingEdge_Threshold_Set(IntPtr nID, Single fThreshold);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_Burst_FallingEdge_Threshold_Get(IntPtr nID, out Single fThreshold);

        /// <summary>
        /// The counters and rates below report the most recent analysis on this object.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_NumPacketsAnalysed_Get(IntPtr nID, out Int32 nNumPacketsAnalysed);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_NumBitsAnalysed_Get(IntPtr nID, out Int32 nNumBitsAnalysed);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_NumInvalidPackets_Get(IntPtr nID, out Int32 nNumInvalidPackets);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_NumMissingPackets_Get(IntPtr nID, out Int32 nNumMissingPackets);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_NumCRCErrorPackets_Get(IntPtr nID, out Int32 nNumCRCErrorPackets);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_NumErrorBits_Get(IntPtr nID, out Int32 nNumErrorBits);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_NumErrorPackets_Get(IntPtr nID, out Int32 nNumErrorPackets);

        /// <summary>
        /// BER and PER are returned as Single, while the counts above are Int32.
        /// </summary>
        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_BitErrorRate_Get(IntPtr nID, out Single fBer);

        [DllImport("afBluetoothBerDll.dll")]
        public static extern Int32 afBluetoothBerDll_PacketErrorRate_Get(IntPtr nID, out Single fPer);

    }
    //! \endcond
}
