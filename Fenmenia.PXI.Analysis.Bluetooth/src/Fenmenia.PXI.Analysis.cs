/*
 * Declares the managed entry points into the native afBluetoothDll library, which analyses
 * Bluetooth IQ sample arrays and reports the results. A caller first obtains an opaque handle from
 * afBluetoothDll_CreateObject. Every function with an nID parameter takes that handle, so the
 * settings, the Analyse calls and the result getters all act on one native object until
 * afBluetoothDll_DestroyObject is given it. GetVersion and the tag/key IQ helpers take no handle.
 * Each function returns an int, and variable-length results are read in two steps: one call
 * reports a count, then a second call is given arrays sized by that count.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Holds only static extern declarations, so it keeps no state of its own; every value lives in
    /// the native library or in the caller's arrays. All entries share the same DllImport settings.
    /// StdCall is the calling convention. ExactSpelling makes the runtime bind to the exact export
    /// name without trying A or W suffixed variants. CharSet.Ansi only matters for the
    /// StringBuilder in afBluetoothDll_GetErrorMsg, because no other signature carries text. The
    /// first declaration, afBluetoothDll_CreateObject, writes the new handle into ptrID; check its
    /// int result before using that IntPtr as nID.
    /// </summary>
    class Imports
    {
        //------------------------------------------------------------------
        // Function Definitions
        //------------------------------------------------------------------

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_CreateObject(out IntPtr ptrID);

        /// <summary>
        /// This is the counterpart to afBluetoothDll_CreateObject and takes the handle by value.
        /// Once it has been called, that IntPtr must not be passed to any other nID function.
        /// Because IntPtr is a plain value, every copy the caller holds becomes stale at the same
        /// moment.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_DestroyObject(IntPtr nID);

        /// <summary>
        /// SizeConst = 4 tells the marshaller the buffer holds four ints, so the caller must pass
        /// an int[] of at least length 4, which [Out] marks as filled by the native side. It takes
        /// no handle, so it can be called before any object is created.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_GetVersion([Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] int[] version);

        /// <summary>
        /// SizeParamIndex = 4 counts nID as parameter 0, so it points at nNumIQ as the element
        /// count for both ptrIData and ptrQData. Both arrays therefore follow one length rule: each
        /// must hold at least nNumIQ floats. The BluetoothMeasurement value crosses the boundary as
        /// its underlying integer.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Analyse(IntPtr nID, BluetoothMeasurement nMeasurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, int nNumIQ);
        
        /// <summary>
        /// Uses the same array layout as afBluetoothDll_Analyse, with nOffset appended as a
        /// trailing argument. SizeParamIndex stays 4 because the new parameter comes after nNumIQ.
        /// Inserting a parameter before the count would mean updating every SizeParamIndex on the
        /// line.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_AnalyseWithOffset(IntPtr nID, BluetoothMeasurement nMeasurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, int nNumIQ, int nOffset);
        
        /// <summary>
        /// Extends the offset form with analyseNumber and a tag/key pair of doubles, while the
        /// array count is still numIQ at index 4. The marshaller matches arguments purely by
        /// position. Reordering them, or declaring tag or key as float, would misalign the StdCall
        /// stack the export reads.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_AnalyseIQ(IntPtr nID, BluetoothMeasurement measurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, int numIQ, int analyseOffset, int analyseNumber, double tag, double key);  

        /// <summary>
        /// Takes no handle, so it works only on the arrays and values passed in, not on an analysis
        /// object. The count numIQ sits at index 2 here because the two arrays are the first
        /// parameters. subsetOffset and subsetNumber follow the input tag and key, and the
        /// resulting pair comes back through newTag and newKey.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_IQ_Subset_Key_Get([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData, int numIQ, double tag, double key, int subsetOffset, int subsetNumber, out double newTag, out double newKey);

        /// <summary>
        /// Takes two independent sample sets, each with its own count. SizeParamIndex = 2 ties
        /// ptrIData1 and ptrQData1 to numIQ1, and SizeParamIndex = 7 ties ptrIData2 and ptrQData2
        /// to numIQ2. For example, sets of 1000 and 500 samples need arrays of at least 1000 and
        /// 500 floats. Each set carries its own tag and key, and one pair is returned.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_IQ_MergedSet_Key_Get([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData1, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData1, int numIQ1, double tag1, double key1, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] float[] ptrIData2, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] float[] ptrQData2, int numIQ2, double tag2, double key2, out double newTag, out double newKey);
        
        /// <summary>
        /// Reads dataLength Int16 values from data (index 1) and fills iBuffer and qBuffer, each
        /// sized by numIQ at index 6. The caller must allocate both output arrays, at numIQ
        /// elements or more, before the call. scale is a float, and the tag/key inputs and outputs
        /// are doubles, as in the other tag/key functions.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_IQ_Key_Convert16([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Int16[] data, int dataLength, double tag, double key, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] iBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] qBuffer, int numIQ, float scale, out double newTag, out double newKey);
        
        /// <summary>
        /// Matches the Int16 form parameter for parameter, except that data is an int[]. Because
        /// the layouts are parallel, index 1 for the input length and index 6 for the output length
        /// hold in both.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_IQ_Key_Convert32([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] int[] data, int dataLength, double tag, double key, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] iBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] qBuffer, int numIQ, float scale, out double newTag, out double newKey);
        
        /// <summary>
        /// Reports through ptrLength how many points the selected trace has on this handle. That
        /// number is the size to allocate for both arrays given to afBluetoothDll_GetTraceData, and
        /// the value to pass as its nNumPoints.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_GetTraceDataLength(IntPtr nID, BluetoothTraceData nTraceType, out int ptrLength);

        /// <summary>
        /// Fills ptrX and ptrY, both sized by nNumPoints at index 4, so element k of one pairs with
        /// element k of the other. For example, if GetTraceDataLength reported 2048, allocate two
        /// double[2048] arrays and pass 2048. A count larger than the arrays would let the native
        /// side write past them.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_GetTraceData(IntPtr nID, BluetoothTraceData nTraceType, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] ptrX, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] ptrY, int nNumPoints);

        /// <summary>
        /// Takes the handle and an error code and reports the length of that code's message text.
        /// Use it to size the StringBuilder for afBluetoothDll_GetErrorMsg.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_GetErrorMsgLength(IntPtr nID, int nErrorCode, out int ptrLength);

        /// <summary>
        /// Because of CharSet.Ansi, the StringBuilder is marshalled as a writable ANSI character
        /// buffer, and its text is converted back after the call. Its Capacity must be at least
        /// nBufferSize, since that is how many characters the native side is told it may write. For
        /// example, create the builder with capacity 64 and pass 64.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_GetErrorMsg(IntPtr nID, int nErrorCode, StringBuilder ptrBuffer, int nBufferSize);

        /// <summary>
        /// Unlike afBluetoothDll_GetErrorMsgLength, this takes no error code, so the length it
        /// reports is not tied to one particular message.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_MaxErrorMsgLength_Get(IntPtr nID, out int ptrLength);

        /// <summary>
        /// Sampling frequency is a double here and in both getters, while the level, threshold and
        /// time settings below are floats. Each C# type must match the native parameter width
        /// exactly, because StdCall passes arguments by position and size.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_SamplingFreq_Set(IntPtr nID, double sampFreq);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_SamplingFreq_Get(IntPtr nID, out double sampFreq);
        
        /// <summary>
        /// Unlike afBluetoothDll_SamplingFreq_Get, this also takes a measurement selection. The
        /// value it reports therefore depends on which measurements are passed as well as on the
        /// handle.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_MinSamplingFreq_Get(IntPtr nID, BluetoothMeasurement nMeasurements, out double sampFreq);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_RfLevelCal_Set(IntPtr nID, float levelCal);


        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_RfLevelCal_Get(IntPtr nID, out float levelCal);

        /// <summary>
        /// BluetoothPacketType crosses the boundary as its underlying integer value, so its member
        /// numbers must stay in step with the native library. The out form in the getter is read
        /// back the same way.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_PacketType_Set(IntPtr nID, BluetoothPacketType packetType);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_PacketType_Get(IntPtr nID, out BluetoothPacketType packetType);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_PayloadSize_Set(IntPtr nID, int payloadSize);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_PayloadSize_Get(IntPtr nID, out int payloadSize);

        /// <summary>
        /// Common.TimeUnits, like Common.FreqUnits further down, comes from outside this namespace.
        /// It is passed as its integer value, just like the Bluetooth enums.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_TimeScaling_Set(IntPtr nID, Common.TimeUnits timeScale);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_TimeScaling_Get(IntPtr nID, out Common.TimeUnits timeScale);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_Devm_Threshold_Set(IntPtr nID, float devmThreshold);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_Devm_Threshold_Get(IntPtr nID, out float devmThreshold);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Spectrum_FreqAxis_Centre_Set(IntPtr nID, double centreFreq);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Spectrum_FreqAxis_Centre_Get(IntPtr nID, out double centreFreq);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Spectrum_FreqAxis_Scale_Units_Set(IntPtr nID, Common.FreqUnits freqUnits);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Spectrum_FreqAxis_Scale_Units_Get(IntPtr nID, out Common.FreqUnits freqUnits);

        /// <summary>
        /// Burst position, burst length and the comparator delay are ints, while the pre-trigger,
        /// on, off, integration and skip times are floats. Binding goes by name alone, so a managed
        /// type that drifts from the export would misread the value rather than fail to load.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_Position_Set(IntPtr nID, int burstPos);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_Position_Get(IntPtr nID, out int burstPos);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_Length_Set(IntPtr nID, int burstLen);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_Length_Get(IntPtr nID, out int burstLen);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_PreTriggerTime_Set(IntPtr nID, float preTriggerTime);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_PreTriggerTime_Get(IntPtr nID, out float preTriggerTime);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_MinimumOnTime_Set(IntPtr nID, float minOnTime);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_MinimumOnTime_Get(IntPtr nID, out float minOnTime);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_MinimumOffTime_Set(IntPtr nID, float minOffTime);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_MinimumOffTime_Get(IntPtr nID, out float minOffTime);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_IntegrationTime_Set(IntPtr nID, float time);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_IntegrationTime_Get(IntPtr nID, out float time);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_IntegrationSkipTime_Set(IntPtr nID, float skipTime);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_IntegrationSkipTime_Get(IntPtr nID, out float skipTime);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_ComparatorDelay_Set(IntPtr nID, int delay);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_ComparatorDelay_Get(IntPtr nID, out int delay);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_RisingEdge_Threshold_Set(IntPtr nID, float threshold);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_RisingEdge_Threshold_Get(IntPtr nID, out float threshold);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_FallingEdge_Threshold_Set(IntPtr nID, float threshold);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_FallingEdge_Threshold_Get(IntPtr nID, out float threshold);

        /// <summary>
        /// This and the next two getters take only the handle and write one value through an out
        /// parameter. The bandwidths come back as doubles and the power density as a float.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_OccupiedBandwidth_Get(IntPtr nID, out double occBw);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Minus20dBBandwidth_Get(IntPtr nID, out double minus20dbBw);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_PowerDensity_Get(IntPtr nID, out float powerDensity);

        /// <summary>
        /// This is the count half of a two-step read. The number it reports is the length to
        /// allocate for the float array and the numChannels value to pass to
        /// afBluetoothDll_GetAdjChanPower.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_NumAcpChannels_Get(IntPtr nID, out int numChannels);
        
        /// <summary>
        /// [In, Out] with SizeParamIndex = 2 ties acpResults to numChannels. For example, if
        /// NumAcpChannels reported 5, pass a float[5] together with 5, and the native side's writes
        /// to those 5 elements reach the caller's array.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_GetAdjChanPower(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] acpResults, int numChannels);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_NumEseChannels_Get(IntPtr nID, out int numChannels);
        
        /// <summary>
        /// Pairs with afBluetoothDll_NumEseChannels_Get in the same way as the adjacent-channel
        /// functions: read the count first, then pass an array of that length along with the same
        /// number.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_GetEdrSpuriousEmissions(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] spuriousEmissions, int numChannels);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_NumInBandEmissionChannels_Get(IntPtr nID, out int numSeChannels);
        
        /// <summary>
        /// The count here is named numSeChannels, matching its getter just above, and
        /// SizeParamIndex = 2 again names it as the length of spectralEmissions.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_GetInBandEmissions(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] spectralEmissions, int numSeChannels);

        /// <summary>
        /// Reads back a single double span through the handle, like the bandwidth getters, with no
        /// input besides nID.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_FreqBandPowerMeasSpan_Get(IntPtr nID, out double freqBandSpan);

        /// <summary>
        /// Unlike its neighbours, this getter takes a centre frequency and bandwidth as double
        /// inputs and returns one float. Each call chooses its band through its own arguments
        /// rather than through a Set call.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_FrequencyBandPower_Get(IntPtr nID, double centreFreq, double bandwidth, out float freqBandPower);

        /// <summary>
        /// The burst profile peak and average powers are floats, while the rising and falling edge
        /// times that follow are doubles. The out variables a caller declares must use those exact
        /// types.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_Profile_PeakPower_Get(IntPtr nID, out float power);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_Profile_AveragePower_Get(IntPtr nID, out float power);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_Profile_RisingEdge_Time_Get(IntPtr nID, out double time);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Burst_Profile_FallingEdge_Time_Get(IntPtr nID, out double time);

        /// <summary>
        /// All four gated statistics take the same relStartPos and relStopPos float pair. Passing
        /// one pair to each of them reads minimum, maximum, average and standard deviation over the
        /// same window.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_GatedBurst_Power_Min_Get(IntPtr nID, float relStartPos, float relStopPos, out float minPower);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_GatedBurst_Power_Max_Get(IntPtr nID, float relStartPos, float relStopPos, out float maxPower);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_GatedBurst_Power_Avg_Get(IntPtr nID, float relStartPos, float relStopPos, out float avgPower);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_GatedBurst_Power_Stdev_Get(IntPtr nID, float relStartPos, float relStopPos, out float stdevPower);

        /// <summary>
        /// These GFSK and PSK burst length and position getters return ints, the same type that
        /// afBluetoothDll_Burst_Position_Set and afBluetoothDll_Burst_Length_Set take.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Gfsk_Burst_Length_Get(IntPtr nID, out int burstLength);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Gfsk_Burst_Position_Get(IntPtr nID, out int burstPos);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_Burst_Length_Get(IntPtr nID, out int burstLength);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_Burst_Position_Get(IntPtr nID, out int burstPos);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_AveragePower_Get(IntPtr nID, out float power);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Gfsk_AveragePower_Get(IntPtr nID, out float power);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Gfsk_PeakPower_Get(IntPtr nID, out float power);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Edr_RelativeTxPower_Get(IntPtr nID, out float relTxPower);

        /// <summary>
        /// This is the count for afBluetoothDll_Gfsk_GetDeltaFmaxValues. Allocate a float array of
        /// this length and pass the same number as numDeltaFmaxValues.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Gfsk_NumDeltaFmaxValues_Get(IntPtr nID, out int numDeltaFmaxValues);

        /// <summary>
        /// SizeParamIndex = 2 names numDeltaFmaxValues. The max and min getters that follow each
        /// return one float through an out parameter instead of filling an array.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Gfsk_GetDeltaFmaxValues(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] deltaFmaxValues, int numDeltaFmaxValues);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Gfsk_MaxDeltaFmax_Get(IntPtr nID, out float maxDeltaFmax);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Gfsk_MinDeltaFmax_Get(IntPtr nID, out float minDeltaFmax);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Gfsk_DeltaFavg_Get(IntPtr nID, out float deltaFavg);

        /// <summary>
        /// The out parameter is an enum, so whatever integer the native side writes is read back as
        /// a BluetoothBitPattern, even if it matches none of the named members.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Gfsk_PayloadBitPattern_Get(IntPtr nID, out BluetoothBitPattern bitPattern);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_Devm_MaxRms_Get(IntPtr nID, out float maxRmsDevm);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_Devm_MaxPeak_Get(IntPtr nID, out float maxPeakDevm);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_Devm_Pc99_Get(IntPtr nID, out float devm99);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_Devm_Threshold_Result_Get(IntPtr nID, out float percentage);

        /// <summary>
        /// Reports a block count. The block-indexed getters near the end of the class take a
        /// blockIndex alongside the handle.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_NumBlocks_Get(IntPtr nID, out int numBlocks);
        
        /// <summary>
        /// This is reported separately from the block count. The length of the array for
        /// afBluetoothDll_Psk_Devm_GetBlockValues comes from its own numValues argument, not from
        /// either getter.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_BlockSize_Get(IntPtr nID, out int blockSize);
        
        /// <summary>
        /// Returns one frequency error for the handle without an index.
        /// afBluetoothDll_Edr_BlockFreqError_Get at the end takes a blockIndex instead.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Edr_InitialFreqError_Get(IntPtr nID, out float freqError);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_InitialCarrierFreqTolerance_Get(IntPtr nID, out float iniCarrierFreqTolerance);

        /// <summary>
        /// This is the count for afBluetoothDll_Carrier_GetFrequencyDrifts; the two are linked by
        /// the shared parameter name numTenBitGroups.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Carrier_NumTenBitGroupsInPayload_Get(IntPtr nID, out int numTenBitGroups);
        
        /// <summary>
        /// SizeParamIndex = 2 names numTenBitGroups. For example, a float[12] passed with 12 gives
        /// the native side room for 12 values.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Carrier_GetFrequencyDrifts(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] freqDrifts, int numTenBitGroups);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Carrier_MaxFreqDrift_Get(IntPtr nID, out float maxFreqDrift);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Carrier_MaxFreqDriftRate_Get(IntPtr nID, out float maxFreqDriftRate);

        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Carrier_MaxFreqDev_Get(IntPtr nID, out float maxFreqDev);

        /// <summary>
        /// The CW frequency comes back as a double, like the other frequency values in this class,
        /// and its average power as a float.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_CW_Freq_Get(IntPtr nID, out double cWFreq);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_CW_AveragePower_Get(IntPtr nID, out float cWAveragePower);

        /// <summary>
        /// The array count is at index 3 here, not 2, because blockIndex sits between the handle
        /// and the array. numValues is both the length of devmValues and the limit on how far the
        /// native side may write.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_Devm_GetBlockValues(IntPtr nID, int blockIndex, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] devmValues, int numValues);
        
        /// <summary>
        /// Each block-indexed getter takes blockIndex by value and writes one float. The origin
        /// offset has two forms, PC and dB, read by separate calls with the same index.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_Devm_BlockRms_Get(IntPtr nID, int blockIndex, out float rmsDevm);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_Devm_BlockPeak_Get(IntPtr nID, int blockIndex, out float peakDevm);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_OriginOffset_PC_Get(IntPtr nID, int blockIndex, out float originOffset);
        
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Psk_OriginOffset_dB_Get(IntPtr nID, int blockIndex, out float originOffset);
        
        /// <summary>
        /// This is the last of the block-indexed getters. Like the others, it takes the handle and
        /// a blockIndex and writes one float through freqError.
        /// </summary>
        [DllImport("afBluetoothDll.dll", CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int
            afBluetoothDll_Edr_BlockFreqError_Get(IntPtr nID, int blockIndex, out float freqError);
    }
}
#pragma warning restore 1591
