/*
 * Declares the native entry points of afPolarAlignDll.dll that the PolarAlign wrapper calls. Each
 * function returns an Int32 status, which Utility.CheckError turns into an exception: values of
 * zero or above pass, values at or below -16384 become PolarAlignErrorException, and other
 * negative values become AnalysisErrorException. The PolarAlign constructor runs Utility.LoadDLL
 * before any of these imports is used, then calls CreateObject and stores the handle it returns.
 * That handle is passed as nID to the instance functions. The IQ key and conversion functions take
 * no handle, and the wrapper calls the error-message functions with IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Security;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// DLL function declarations
    /// </summary>
    class Imports
    {
        // General Functions
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_CreateObject([Out] out IntPtr ptrID);

        /// <summary>
        /// Takes the handle that CreateObject wrote into ptrID; after this call that handle must
        /// not be passed to any other nID parameter.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_DestroyObject(System.IntPtr nID);

        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_GetVersion([Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] int[] version);

        // Measurement Functions
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Analyse(System.IntPtr nID,
                                                           PolarAlignMeasurement nMeasurements,
                                                           [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData,
                                                           [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData,
                                                           Int32 nNumIQ);
        /// <summary>
        /// nNumIQ (parameter index 4) sets how many elements are marshaled from both arrays. The
        /// offset-and-length wrapper passes length + offset here, not the length. For example,
        /// offset 100 and length 50 send nNumIQ 150 with nOffset 100. The wrapper throws
        /// InvalidInputParameter first if 150 exceeds iData.Length.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_AnalyseWithOffset(System.IntPtr nID,
                                                                     PolarAlignMeasurement nMeasurements,
                                                                     [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData,
                                                                     [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData,
                                                                     Int32 nNumIQ,
                                                                     Int32 nOffset);

        // IQ Data Functions
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_AnalyseIQ(System.IntPtr nID,
                                                             PolarAlignMeasurement measurements,
                                                             [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData,
                                                             [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData,
                                                             Int32 numIQ,
                                                             Int32 analyseOffset,
                                                             Int32 analyseNumber,
                                                             double tag,
                                                             double key);

        /// <summary>
        /// A static helper with no handle. numIQ (index 2) sizes both input arrays. The derived tag
        /// and key come back through the two out doubles, which the wrapper packs into a
        /// Common.IQDataKey. Following the wrapper's documentation, a subsetNumber of 0 means from
        /// subsetOffset to the end of the buffer.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_IQ_Subset_Key_Get([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData,
                                                                    [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData,
                                                                    Int32 numIQ,
                                                                    double tag,
                                                                    double key,
                                                                    Int32 subsetOffset,
                                                                    Int32 subsetNumber,
                                                                    out double newTag,
                                                                    out double newKey);

        /// <summary>
        /// Each buffer pair is sized by its own count: numIQ1 at index 2 and numIQ2 at index 7. The
        /// two sets may therefore have different lengths, and each wrapper overload passes each
        /// pair's own IData.Length.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_IQ_MergedSet_Key_Get([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData1,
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
        /// data is sized by dataLength (index 1), while iBuffer and qBuffer are sized by numIQ
        /// (index 6). The caller allocates both output arrays and the native side fills them. The
        /// wrapper rejects numIQ of zero or less before allocating, so a request for 1024 pairs
        /// gets two 1024-float arrays.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_IQ_Key_Convert16([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] short[] data,
                                                                    Int32 dataLength,
                                                                    double tag,
                                                                    double key,
                                                                    [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] iBuffer,
                                                                    [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] qBuffer,
                                                                    Int32 numIQ,
                                                                    float scale,
                                                                    out double newTag,
                                                                    out double newKey);

        /// <summary>
        /// Works the same as Convert16, except that the interleaved source holds Int32 samples;
        /// scale is applied to those values.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_IQ_Key_Convert32([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Int32[] data,
                                                                    Int32 dataLength,
                                                                    double tag,
                                                                    double key,
                                                                    [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] iBuffer,
                                                                    [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] qBuffer,
                                                                    Int32 numIQ,
                                                                    float scale,
                                                                    out double newTag,
                                                                    out double newKey);

        // Error Functions
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_GetErrorMsgLength(System.IntPtr nID, 
                                                                     Int32 nErrorCode,
                                                                     out Int32 ptrLength);

        /// <summary>
        /// Called only after GetErrorMsgLength. The wrapper sizes the StringBuilder capacity to l +
        /// 1 but passes l as nBufferSize, so a 20-character message uses capacity 21 with size 20.
        /// GetErrorMsgInternal falls back to "Error Code: n" when either call returns a negative
        /// value, so CheckError never throws while it is building a message.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_GetErrorMsg(System.IntPtr nID,
                                                               Int32 nErrorCode,
                                                               StringBuilder ptrBuffer,
                                                               Int32 nBufferSize);

        /// <summary>
        /// Reports the longest message length through an out value, so a buffer sized from it can
        /// hold the message for any error code.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_MaxErrorMsgLength_Get(System.IntPtr nID, 
                                                                         out Int32 ptrLength);

        // Property Access Functions
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_SamplingFreq_Set(System.IntPtr nID, 
                                                                    double sampFreq);

        /// <summary>
        /// Reads back the sampling frequency most recently stored on the object identified by nID.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_SamplingFreq_Get(System.IntPtr nID, 
                                                                    out double sampFreq);

        /// <summary>
        /// numMaskLines (index 2) sets how many elements are marshaled. Because the array is marked
        /// In and Out, anything the native side writes into it is visible in the caller's array
        /// after the call.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_SetRfLevelCalArray(System.IntPtr nID,
                                                                      [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] levelCalArray,
                                                                      Int32 numMaskLines);

        /// <summary>
        /// Sets a single float level calibration on the object.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_RfLevelCal_Set(System.IntPtr nID,
                                                                  float levelCal);

        /// <summary>
        /// Returns the single float level calibration through the out parameter.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_RfLevelCal_Get(System.IntPtr nID,
                                                                  out float levelCal);
        /// <summary>
        /// The step count is a plain int, unlike the step length and measurement settings, which
        /// are doubles.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Step_Total_Set(IntPtr nID,
                                                                  int total);

        /// <summary>
        /// Returns the stored step count through the out parameter.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Step_Total_Get(IntPtr nID,
                                                                  out int total);

        /// <summary>
        /// The step length is passed as a double.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Step_Length_Set(IntPtr nID,
                                                                   Double length);

        /// <summary>
        /// Reads back the step length as a double.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Step_Length_Get(IntPtr nID,
                                                                   out Double length);
      
        /// <summary>
        /// The in-step measurement length, also a double.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Step_Measurement_Length_Set(IntPtr nID,
                                                                  Double length);

        /// <summary>
        /// Reads back the in-step measurement length.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Step_Measurement_Length_Get(IntPtr nID,
                                                                   out Double length);
        
        /// <summary>
        /// Despite its name, the parameter is the measurement offset value.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Step_Measurement_Offset_Set(IntPtr nID,
                                                                               Double length);

        /// <summary>
        /// Reads the measurement offset back into the out parameter.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Step_Measurement_Offset_Get(IntPtr nID,
                                                                               out Double length);

        /// <summary>
        /// Common.TimeUnits is marshaled as the enum's underlying integer type, so its numeric
        /// values must match the native definition.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Step_Time_Units_Set(IntPtr nID,
                                                        Common.TimeUnits unit);

        /// <summary>
        /// The out enum is filled from the native integer with no range check, so it can hold a
        /// value the enum does not name.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Step_Time_Units_Get(IntPtr nID,
                                                        out Common.TimeUnits unit);
        
        /// <summary>
        /// Read-only, with no matching setter. The value is written through the out int.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_MinNumberOfSamples_Get(IntPtr nID,
                                                                          out int minSamples);

        /// <summary>
        /// Common.PhaseUnits is passed as its underlying integer, the same way as TimeUnits.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Phase_Units_Set(IntPtr nID,
                                                         Common.PhaseUnits unit);

        /// <summary>
        /// Reads the phase units back as the out enum value.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Phase_Units_Get(IntPtr nID,
                                                         out Common.PhaseUnits unit);
      
        /// <summary>
        /// Selects the phase reference mode with a PolarAlignPhaseReferenceSteps value, marshaled
        /// as its underlying integer.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Phase_Reference_Steps_Set(IntPtr nID,
                                                         PolarAlignPhaseReferenceSteps mode);

        /// <summary>
        /// Returns the current phase reference mode.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Phase_Reference_Steps_Get(IntPtr nID,
                                                         out PolarAlignPhaseReferenceSteps mode);

        /// <summary>
        /// Gives the step count of the latest results, which a caller can use to size the arrays
        /// passed to the Results_Get functions.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Results_NoOfSteps_Get(IntPtr nID,
                                                                         out Int32 noOfSteps);

        /// <summary>
        /// resultsSize (index 2) sets how many elements are marshaled. Marking the array In and Out
        /// carries the values the native side writes back into the caller's array.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Results_GetPower(IntPtr nID,
                                                                    [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] powerResults,
                                                                    Int32 resultsSize);

        /// <summary>
        /// Uses the same array-and-size pattern as GetPower, filling the caller's array with the
        /// frequency error results.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Results_GetFreqError(IntPtr nID,
                                                                        [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] freqResults,
                                                                        Int32 resultsSize);

        /// <summary>
        /// Uses the same array-and-size pattern, filling the array with the phase results.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Results_GetPhase(IntPtr nID,
                                                                    [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] phaseResults,
                                                                    Int32 resultsSize);

        /// <summary>
        /// A separate entry point from GetPhase that fills the array with the wrapped phase
        /// results.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Results_GetPhaseWrapped(IntPtr nID,
                                                                    [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] phaseResults,
                                                                    Int32 resultsSize);

        /// <summary>
        /// Returns a single float through the out parameter rather than filling an array.
        /// </summary>
        [DllImport("afPolarAlignDll.dll")]
        public static extern Int32 afPolarAlignDll_Results_PhaseOrigin_Get(IntPtr nID,
                                                                           out float origin);
    }
}
