using System;
using System.Runtime.InteropServices;
using System.Text;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Each method binds to the export of the same name in afCDMA2000RDll.dll, using the default
    /// DllImport settings for calling convention and string character set.
    /// </summary>
    internal class Imports
    {
        /// <summary>
        /// Writes the new object's handle into ptrID; that handle is the nID argument the other
        /// per-object calls take.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_CreateObject(out IntPtr ptrID);
        /// <summary>
        /// Takes the handle that CreateObject produced; it is the only declared call that releases
        /// a native object.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_DestroyObject(IntPtr nID);
        /// <summary>
        /// Needs no object handle; the caller passes a four-element array, which Utility.LoadDLL
        /// reads as major, minor, build and revision.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_GetVersion([MarshalAs(UnmanagedType.LPArray, SizeConst = 4), Out] int[] version);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_Analyse(IntPtr nID, Cdma2000RMeasurement nMeasurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, int nNumIQ);
        /// <summary>
        /// nOffset is an extra trailing argument, so count index 4 still refers to nNumIQ.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_AnalyseWithOffset(IntPtr nID, Cdma2000RMeasurement nMeasurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, int nNumIQ, int nOffset);
        /// <summary>
        /// Takes an offset and a count into the arrays, plus a tag and key pair of the same types
        /// that the key functions below return.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_AnalyseIQ(IntPtr nID, Cdma2000RMeasurement measurements, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, int numIQ, int analyseOffset, int analyseNumber, double tag, double key);
        /// <summary>
        /// Given an IQ set with its tag and key, returns through newTag and newKey the values for
        /// the subsetNumber samples starting at subsetOffset; the sample arrays are marked In only.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_IQ_Subset_Key_Get([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData, int numIQ, double tag, double key, int subsetOffset, int subsetNumber, out double newTag, out double newKey);
        /// <summary>
        /// Indices 2 and 7 tie the first pair of arrays to numIQ1 and the second pair to numIQ2, so
        /// the two sets may differ in length; one tag and key pair comes back for the merged set.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_IQ_MergedSet_Key_Get([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData1, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData1, int numIQ1, double tag1, double key1, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] float[] ptrIData2, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] float[] ptrQData2, int numIQ2, double tag2, double key2, out double newTag, out double newKey);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_IQ_Key_Convert16([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] Int16[] data, int dataLength, double tag, double key, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] iBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] qBuffer, int numIQ, float scale, out double newTag, out double newKey);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_IQ_Key_Convert32([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] Int32[] data, int dataLength, double tag, double key, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] iBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=6)] float[] qBuffer, int numIQ, float scale, out double newTag, out double newKey);
        /// <summary>
        /// Reports through ptrLength how many points the given trace type holds, a count that can
        /// size the arrays handed to GetTraceData.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_GetTraceDataLength(IntPtr nID, Cdma2000RTraceData nTraceType, out int ptrLength);
        /// <summary>
        /// Fills caller-allocated X and Y arrays, each sized by nNumPoints.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_GetTraceData(IntPtr nID, Cdma2000RTraceData nTraceType, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] ptrX, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] ptrY, int nNumPoints);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_GetErrorMsgLength(IntPtr nID, int nErrorCode, out int ptrLength);
        /// <summary>
        /// The StringBuilder is marshalled as a writable character buffer whose capacity should
        /// match nBufferSize; GetErrorMsgLength and MaxErrorMsgLength_Get give lengths for sizing
        /// it.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_GetErrorMsg(IntPtr nID, int nErrorCode, StringBuilder ptrBuffer, int nBufferSize);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_MaxErrorMsgLength_Get(IntPtr nID, out int ptrLength);
        /// <summary>
        /// Most settings come in Set and Get pairs on the same object: the Set passes the value
        /// directly and the Get returns it through an out parameter.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_SamplingFreq_Set(IntPtr nID, double sampFreq);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_SamplingFreq_Get(IntPtr nID, out double sampFreq);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_LevelCal_Set(IntPtr nID, float levelCal);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_LevelCal_Get(IntPtr nID, out float levelCal);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_FreqAxis_Centre_Set(IntPtr nID, double freqAxisCentre);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_FreqAxis_Centre_Get(IntPtr nID, out double freqAxisCentre);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_FreqAxis_Units_Set(IntPtr nID, Fenmenia.PXI.Analysis.Common.FreqUnits freqAxisUnits);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_FreqAxis_Units_Get(IntPtr nID, out FreqUnits freqAxisUnits);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_MaskType_Set(IntPtr nID, Cdma2000RMaskType maskType);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_MaskType_Get(IntPtr nID, out Cdma2000RMaskType maskType);
        /// <summary>
        /// Both arrays are sized by numMaskPoints and marked In, Out, so values the native side
        /// writes into them are visible to the caller afterwards.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_SetUserMaskPoints(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] maskFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] maskLevels, int numMaskPoints);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_AcprSpec_Set(IntPtr nID, Cdma2000RAcprSpec acprSpec);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_AcprSpec_Get(IntPtr nID, out Cdma2000RAcprSpec acprSpec);
        /// <summary>
        /// Declares a fixed length of five doubles and has no count argument, so the array passed
        /// should hold at least five entries.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_SetAcprFreqs(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 5)] double[] acprFreqs);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_LongCodeMask_Set(IntPtr nID, double longCodeMask);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_LongCodeMask_Get(IntPtr nID, out double longCodeMask);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_LongCodeState_Set(IntPtr nID, double longCodeState);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_LongCodeState_Get(IntPtr nID, out double longCodeState);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_NumQPSKSymbols_Set(IntPtr nID, int numQPSKSyms);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_NumQPSKSymbols_Get(IntPtr nID, out int numQPSKSyms);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_RadioConfig_Set(IntPtr nID, Cdma2000RRadioConfig radioConfig);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_RadioConfig_Get(IntPtr nID, out Cdma2000RRadioConfig radioConfig);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_ChannelDetectThreshold_Set(IntPtr nID, float threshold);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_ChannelDetectThreshold_Get(IntPtr nID, out float threshold);
        /// <summary>
        /// Each getter from here to the end takes only the handle and one out value, so it reads
        /// back state held by the native object rather than taking input.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_EVM_rms_Get(IntPtr nID, out float eVMrms);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_EVM_peak_Get(IntPtr nID, out float eVMpeak);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_PhaseError_rms_Get(IntPtr nID, out float phaseErrorRms);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_PhaseError_peak_Get(IntPtr nID, out float phaseErrorPeak);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_MagnitudeError_rms_Get(IntPtr nID, out float magnitudeErrorRms);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_MagnitudeError_peak_Get(IntPtr nID, out float magnitudeErrorPeak);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_Rho_Get(IntPtr nID, out float rho);
        /// <summary>
        /// The transmit time error and the mask fail frequency come back as double, while most
        /// level and error results are float.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_TransmitTimeError_Get(IntPtr nID, out double timeError);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_CarrierLeak_Get(IntPtr nID, out float carrierLeak);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_FreqError_Get(IntPtr nID, out float freqError);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_PeakCDE_I_Get(IntPtr nID, out float peakCDE_I);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_PeakCDE_Q_Get(IntPtr nID, out float peakCDE_Q);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_QPSK_OriginOffset_Get(IntPtr nID, out float originOffset);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_AveragePower_Get(IntPtr nID, out float avPower);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_ChannelPower_Get(IntPtr nID, out float channelPower);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_NumAcprFreqs_Get(IntPtr nID, out int numAcprFreqs);
        /// <summary>
        /// The mask outcome is a PassFailResult, with the fail count, worst fail level and
        /// frequency, and level error read by the calls that follow.
        /// </summary>
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_Mask_Result_Get(IntPtr nID, out PassFailResult passFail);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_Mask_NumFailPoints_Get(IntPtr nID, out int numFailPoints);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_Mask_MaxFailLevel_Get(IntPtr nID, out float failLevel);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_Mask_MaxFailFreq_Get(IntPtr nID, out double failFreq);
        [DllImport("afCDMA2000RDll.dll")] public static extern int afCdma2000RDll_Mask_LevelError_Get(IntPtr nID, out float levelError);

    }
}
