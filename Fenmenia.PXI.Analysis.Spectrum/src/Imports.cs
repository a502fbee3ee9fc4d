/*
 * Declares the managed signatures for the entry points of the native afSpectrumDll library,
 * through which the program drives a spectrum-analysis object that lives on the native side. A
 * caller creates that object with afSpectrumDll_CreateObject and gets back an IntPtr handle. It
 * passes that handle as nID to each handle-taking call until afSpectrumDll_DestroyObject releases
 * it, so settings written through the _Set functions, the IQ data handed to the analyse and
 * compute calls, and the results read back all meet in that one object. Array arguments are tied
 * to a count parameter through SizeParamIndex. Variable-size results are fetched in two steps: a
 * length or count query first, then a call that fills arrays the caller has allocated to that
 * size. Every function returns an Int32, and the enum types from the Common namespace travel as
 * their underlying integer values.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Holds only static extern declarations and no instance state; with no access modifier it is
    /// internal to this assembly. Each DllImport binds by its EntryPoint string when the method is
    /// first called, so renaming a C# method here changes nothing on the native side. A wrong
    /// EntryPoint string surfaces as EntryPointNotFoundException, and a missing afSpectrumDll.dll
    /// surfaces as DllNotFoundException, at that first call rather than at load.
    /// </summary>
    class Imports
    {
        #region Import Functions

        /******************* MAIN CLASS ******************************/

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_CreateObject")]
        public static extern Int32 afSpectrumDll_CreateObject(out IntPtr ptrID);

        /// <summary>
        /// Takes the handle that CreateObject wrote into ptrID. The IntPtr is a plain value, so the
        /// caller's copy still holds the old number after this call, and nothing on the managed
        /// side stops it from being passed again; the handle must not be used once it has been
        /// destroyed.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_DestroyObject")]
        public static extern Int32 afSpectrumDll_DestroyObject(IntPtr nID);

        /// <summary>
        /// SizeConst = 4 describes a fixed four-element buffer, so the caller allocates new
        /// Int32[4] and the native side fills it in place. The array must hold at least four
        /// elements. No handle is taken, so this can be called before any object exists.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_GetVersion")]
        public static extern Int32 afSpectrumDll_GetVersion([Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 4)] Int32[] version);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Analyse")]
        public static extern Int32 afSpectrumDll_Analyse(IntPtr nID, SpectrumMeasurement nMeasurements,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, Int32 nNumIQ);

        /// <summary>
        /// Has the same parameters as Analyse plus a trailing nOffset. Because nOffset is appended
        /// after the count, nNumIQ stays at index 4 and both SizeParamIndex values still point at
        /// it. Inserting any parameter before nNumIQ would require updating both indices.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_AnalyseWithOffset")]
        public static extern Int32 afSpectrumDll_AnalyseWithOffset(IntPtr nID, SpectrumMeasurement nMeasurements,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData, Int32 nNumIQ, Int32 nOffset);

        /// <summary>
        /// Keeps the count at index 4 (nID, measurements, I, Q, numIQ), then appends analyseOffset
        /// and analyseNumber as Int32 and the tag and key pair as doubles passed by value. The
        /// arrays are sized by numIQ only, so the declaration itself does nothing to relate
        /// analyseOffset or analyseNumber to the array length.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_AnalyseIQ")]
        public static extern Int32 afSpectrumDll_AnalyseIQ(IntPtr nID, SpectrumMeasurement measurements,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrIData, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] ptrQData,
            Int32 numIQ, Int32 analyseOffset, Int32 analyseNumber, double tag, double key);


        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_IQ_Subset_Key_Get")]
        public static extern Int32 afSpectrumDll_IQ_Subset_Key_Get(
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData,
            Int32 numIQ, double tag, double key, Int32 subsetOffset, Int32 subsetNumber, out double newTag, out double newKey);

        /// <summary>
        /// Describes two independent IQ sets with their own counts. Positions 0 to 4 are the first
        /// set's I, Q, numIQ1, tag1 and key1, so its arrays use SizeParamIndex = 2. Positions 5 to
        /// 9 repeat that pattern for the second set, so its arrays use 7. The signature lets numIQ1
        /// and numIQ2 differ, and a single newTag and newKey pair comes back for the two sets
        /// together.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_IQ_MergedSet_Key_Get")]
        public static extern Int32 afSpectrumDll_IQ_MergedSet_Key_Get(
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrIData1,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] ptrQData1,
            Int32 numIQ1, double tag1, double key1,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] float[] ptrIData2,
            [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] float[] ptrQData2,
            Int32 numIQ2, double tag2, double key2,
            out double newTag, out double newKey);

        /// <summary>
        /// Reads a short[] whose length is given by dataLength (SizeParamIndex = 1) and fills
        /// iBuffer and qBuffer, which are both sized by numIQ (SizeParamIndex = 6: data,
        /// dataLength, tag, key, iBuffer, qBuffer, numIQ). The [Out] buffers are allocated by the
        /// caller before the call and must each hold at least numIQ elements. The scale value is
        /// passed as a float by value.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_IQ_Key_Convert16")]
        public static extern Int32 afSpectrumDll_IQ_Key_Convert16([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] short[] data,
            Int32 dataLength, double tag, double key, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] iBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] qBuffer,
            Int32 numIQ, float scale, out double newTag, out double newKey);

        /// <summary>
        /// Uses exactly the same parameter layout and size indices as Convert16; only the element
        /// type of data changes to Int32. A caller can therefore pick between the two by sample
        /// width without touching the other arguments.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_IQ_Key_Convert32")]
        public static extern Int32 afSpectrumDll_IQ_Key_Convert32([In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Int32[] data,
            Int32 dataLength, double tag, double key, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] iBuffer, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] float[] qBuffer,
            Int32 numIQ, float scale, out double newTag, out double newKey);

        /// <summary>
        /// First half of a two-step read. It reports in ptrLength how many points the trace
        /// selected by nTraceType holds, so the caller can allocate the X and Y arrays for
        /// GetTraceData before asking for them.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_GetTraceDataLength")]
        public static extern Int32 afSpectrumDll_GetTraceDataLength(IntPtr nID, SpectrumTraceData nTraceType, out Int32 ptrLength);

        /// <summary>
        /// Second half of the read. ptrX and ptrY are both sized by nNumPoints (index 4) and are
        /// filled in place. Pass the same nTraceType used for the length query. For example, if the
        /// length query reports 801, allocate two double[801] arrays and pass 801.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_GetTraceData")]
        public static extern Int32 afSpectrumDll_GetTraceData(IntPtr nID, SpectrumTraceData nTraceType,
             [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] ptrX, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] double[] ptrY, Int32 nNumPoints);

        /// <summary>
        /// Reports, for one error code on this handle, how long its message is. This lets the
        /// caller size the StringBuilder that GetErrorMsg fills.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_GetErrorMsgLength")]
        public static extern Int32 afSpectrumDll_GetErrorMsgLength(IntPtr nID, Int32 nErrorCode, out Int32 ptrLength);

        /// <summary>
        /// A StringBuilder parameter is marshaled as a writable character buffer whose size comes
        /// from the builder's Capacity, so nBufferSize should match that capacity. No CharSet is
        /// set, so C# defaults to ANSI and the text is converted from single-byte characters.
        /// Allocating one more than the reported length leaves room for a terminating null whether
        /// or not the length counts it; for example, a length of 40 calls for new StringBuilder(41)
        /// and a size of 41.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_GetErrorMsg")]
        public static extern Int32 afSpectrumDll_GetErrorMsg(IntPtr nID, Int32 nErrorCode, StringBuilder ptrBuffer, Int32 nBufferSize);

        /// <summary>
        /// Offers an alternative to the per-code length query. A single buffer sized from this
        /// value can be reused across error codes instead of sizing one for each message.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_MaxErrorMsgLength_Get")]
        public static extern Int32 afSpectrumDll_MaxErrorMsgLength_Get(IntPtr nID, out Int32 ptrLength);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ComputeSpectrum")]
        public static extern Int32 afSpectrumDll_ComputeSpectrum(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] iData, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] float[] qData, Int32 numIQ);

        /// <summary>
        /// acpResults is caller-allocated and sized by numResults at index 2. Acp_NumResults_Get
        /// reports a count that can be used to size it.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ComputeAcp")]
        public static extern Int32 afSpectrumDll_ComputeAcp(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] acpResults, Int32 numResults);

        /// <summary>
        /// Takes only the handle, so its whole effect is on state kept inside the native object; no
        /// caller array is touched.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ResetSpectrum")]
        public static extern Int32 afSpectrumDll_ResetSpectrum(IntPtr nID);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ZeroSpan_PowerVsTime")]
        public static extern Int32 afSpectrumDll_ZeroSpan_PowerVsTime(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] float[] iData, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] float[] qData,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] float[] power, Int32 numIQ);

        /// <summary>
        /// Has the same layout as PowerVsTime, except that the fourth array is a double frequency
        /// array instead of a float power array. Passing a float[] there is rejected by the C#
        /// compiler.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ZeroSpan_FrequencyVsTime")]
        public static extern Int32 afSpectrumDll_ZeroSpan_FrequencyVsTime(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] float[] iData, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] float[] qData,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] time, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] frequency, Int32 numIQ);

        /// <summary>
        /// The out float avgPower comes before numIQ, which is why SizeParamIndex is 4 here: the
        /// index counts every parameter, including the handle at 0 and the out value at 3.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ZeroSpan_AveragePower")]
        public static extern Int32 afSpectrumDll_ZeroSpan_AveragePower(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] iData,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] float[] qData, out float avgPower, Int32 numIQ);


        /*********************** SPECTRUM PARAMETERS ************************/

        // Frequency settings
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_GetMinSamplingFreq")]
        public static extern Int32 afSpectrumDll_GetMinSamplingFreq(IntPtr nID, SpectrumMeasurement measurements, out double sampFreq);

        /// <summary>
        /// Like GetMinSamplingFreq above, this takes the measurement selection as an argument
        /// rather than reading it from the object, and it returns a minimum span for that selection
        /// through an out double.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_GetMinMeasurementSpan")]
        public static extern Int32 afSpectrumDll_GetMinMeasurementSpan(IntPtr nID, SpectrumMeasurement measurements, out double span);

        /// <summary>
        /// Throughout these parameters, frequencies, spans and bandwidths are doubles, while
        /// levels, calibrations, thresholds and most times are floats. Each Set and Get pair uses
        /// the same type, passed by value going in and through out coming back.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_SamplingFreq_Set")]
        public static extern Int32 afSpectrumDll_SamplingFreq_Set(IntPtr nID, double sampFreq);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_SamplingFreq_Get")]
        public static extern Int32 afSpectrumDll_SamplingFreq_Get(IntPtr nID, out double sampFreq);

        /// <summary>
        /// The level calibration is a float, unlike the frequency values around it.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_RfLevelCal_Set")]
        public static extern Int32 afSpectrumDll_RfLevelCal_Set(IntPtr nID, float levelCal);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_RfLevelCal_Get")]
        public static extern Int32 afSpectrumDll_RfLevelCal_Get(IntPtr nID, out float levelCal);

        /// <summary>
        /// The digitizer span and the measurement span that follows are separate settings, each
        /// with its own Set and Get.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_DigitizerSpan_Set")]
        public static extern Int32 afSpectrumDll_DigitizerSpan_Set(IntPtr nID, double digSpan);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_DigitizerSpan_Get")]
        public static extern Int32 afSpectrumDll_DigitizerSpan_Get(IntPtr nID, out double digSpan);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_MeasurementSpan_Set")]
        public static extern Int32 afSpectrumDll_MeasurementSpan_Set(IntPtr nID, double span);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_MeasurementSpan_Get")]
        public static extern Int32 afSpectrumDll_MeasurementSpan_Get(IntPtr nID, out double span);

        /// <summary>
        /// RBW and VBW share the parameter name measBandwidth but are separate entry points, so
        /// each one must be set on its own.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_MeasurementRBW_Set")]
        public static extern Int32 afSpectrumDll_MeasurementRBW_Set(IntPtr nID, double measBandwidth);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_MeasurementRBW_Get")]
        public static extern Int32 afSpectrumDll_MeasurementRBW_Get(IntPtr nID, out double measBandwidth);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_MeasurementVBW_Set")]
        public static extern Int32 afSpectrumDll_MeasurementVBW_Set(IntPtr nID, double measBandwidth);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_MeasurementVBW_Get")]
        public static extern Int32 afSpectrumDll_MeasurementVBW_Get(IntPtr nID, out double measBandwidth);

        /// <summary>
        /// The FFT size is an Int32 and is set directly here; RecommendedFFTSize_Get below reports
        /// a separate value.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_FFTSize_Set")]
        public static extern Int32 afSpectrumDll_FFTSize_Set(IntPtr nID, Int32 fftSize);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_FFTSize_Get")]
        public static extern Int32 afSpectrumDll_FFTSize_Get(IntPtr nID, out Int32 fftSize);

        /// <summary>
        /// Has no matching Set among these declarations, so this value can only be read from the
        /// object.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_RecommendedFFTSize_Get")]
        public static extern Int32 afSpectrumDll_RecommendedFFTSize_Get(IntPtr nID, out Int32 recommendedFFTSize);

        /// <summary>
        /// Returns three separate counts through out Int32 parameters for the given measurement
        /// selection. Like the other minimum queries, it takes the selection as an argument.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_GetMinNumSamples")]
        public static extern Int32 afSpectrumDll_GetMinNumSamples(IntPtr nID, SpectrumMeasurement measurements,
            out Int32 numMeasSamples, out Int32 numPreSamples, out Int32 numPostSamples);

        /// <summary>
        /// The overlap is a float, in contrast to the Int32 FFT size.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_FFTOverlap_Set")]
        public static extern Int32 afSpectrumDll_FFTOverlap_Set(IntPtr nID, float fftOverlap);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_FFTOverlap_Get")]
        public static extern Int32 afSpectrumDll_FFTOverlap_Get(IntPtr nID, out float fftOverlap);

        /// <summary>
        /// Enum parameters pass the enum's underlying integer value. On the Get side, an out enum
        /// can receive any integer the native side writes, because C# does not range-check enums;
        /// code that switches on the result should handle values outside the declared members.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_WindowType_Set")]
        public static extern Int32 afSpectrumDll_WindowType_Set(IntPtr nID, SpectrumWindowType windowType);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_WindowType_Get")]
        public static extern Int32 afSpectrumDll_WindowType_Get(IntPtr nID, out SpectrumWindowType windowType);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_AnalysisMode_Set")]
        public static extern Int32 afSpectrumDll_AnalysisMode_Set(IntPtr nID, SpectrumAnalysisMode mode);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_AnalysisMode_Get")]
        public static extern Int32 afSpectrumDll_AnalysisMode_Get(IntPtr nID, out SpectrumAnalysisMode mode);

        /// <summary>
        /// Detector mode and configuration mode each use their own enum type from the Common
        /// namespace.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_DetectorMode_Set")]
        public static extern Int32 afSpectrumDll_DetectorMode_Set(IntPtr nID, SpectrumDetectorModeType mode);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_DetectorMode_Get")]
        public static extern Int32 afSpectrumDll_DetectorMode_Get(IntPtr nID, out SpectrumDetectorModeType mode);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ConfigurationMode_Set")]
        public static extern Int32 afSpectrumDll_ConfigurationMode_Set(IntPtr nID, SpectrumConfigurationModeType mode);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ConfigurationMode_Get")]
        public static extern Int32 afSpectrumDll_ConfigurationMode_Get(IntPtr nID, out SpectrumConfigurationModeType mode);

        /// <summary>
        /// The averaging count is a plain Int32, set and read back through out.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_NumAverage_Set")]
        public static extern Int32 afSpectrumDll_NumAverage_Set(IntPtr nID, Int32 numAverage);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_NumAverage_Get")]
        public static extern Int32 afSpectrumDll_NumAverage_Get(IntPtr nID, out Int32 numAverage);

        /// <summary>
        /// The peak-hold flag is passed as the SpectrumPeakHoldEnabled enum, whereas the gate flag
        /// further down uses a bare Int32.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_PeakHoldEnabled_Set")]
        public static extern Int32 afSpectrumDll_PeakHoldEnabled_Set(IntPtr nID, SpectrumPeakHoldEnabled peakHoldEnabled);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_PeakHoldEnabled_Get")]
        public static extern Int32 afSpectrumDll_PeakHoldEnabled_Get(IntPtr nID, out SpectrumPeakHoldEnabled peakHoldEnabled);

        /// <summary>
        /// Reports how many stitches the object holds; the stitch index set below is an Int32 in
        /// that same count space.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Spectrum_NumStitches_Get")]
        public static extern Int32 afSpectrumDll_Spectrum_NumStitches_Get(IntPtr nID, out Int32 numStitches);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Spectrum_StitchIndex_Set")]
        public static extern Int32 afSpectrumDll_Spectrum_StitchIndex_Set(IntPtr nID, Int32 index);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Spectrum_StitchIndex_Get")]
        public static extern Int32 afSpectrumDll_Spectrum_StitchIndex_Get(IntPtr nID, out Int32 index);

        /// <summary>
        /// Takes no index argument, so which stitch's offset it returns is decided by state inside
        /// the object, such as the index last passed to StitchIndex_Set.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Spectrum_StitchOffsetFreq_Get")]
        public static extern Int32 afSpectrumDll_Spectrum_StitchOffsetFreq_Get(IntPtr nID, out double ptrFreq);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Xaxis_CentreFreq_Set")]
        public static extern Int32 afSpectrumDll_Xaxis_CentreFreq_Set(IntPtr nID, double centreFreq);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Xaxis_CentreFreq_Get")]
        public static extern Int32 afSpectrumDll_Xaxis_CentreFreq_Get(IntPtr nID, out double centreFreq);

        /// <summary>
        /// The x-axis scaling uses FreqUnits, the same enum as the zero-span frequency scaling, so
        /// the same values are valid for both.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Xaxis_Scaling_Set")]
        public static extern Int32 afSpectrumDll_Xaxis_Scaling_Set(IntPtr nID, FreqUnits scaling);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Xaxis_Scaling_Get")]
        public static extern Int32 afSpectrumDll_Xaxis_Scaling_Get(IntPtr nID, out FreqUnits scaling);

        /// <summary>
        /// The burst position and length are Int32, unlike the float thresholds and times in the
        /// burst group below.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_Position_Set")]
        public static extern Int32 afSpectrumDll_Burst_Position_Set(IntPtr nID, Int32 burstPos);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_Position_Get")]
        public static extern Int32 afSpectrumDll_Burst_Position_Get(IntPtr nID, out Int32 burstPos);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_Length_Set")]
        public static extern Int32 afSpectrumDll_Burst_Length_Set(IntPtr nID, Int32 burstLen);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_Length_Get")]
        public static extern Int32 afSpectrumDll_Burst_Length_Get(IntPtr nID, out Int32 burstLen);


        // Burst parameters
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_RisingEdge_Threshold_Set")]
        public static extern Int32 afSpectrumDll_Burst_RisingEdge_Threshold_Set(IntPtr nID, float threshold);

        /// <summary>
        /// Rising-edge and falling-edge thresholds are separate float settings, each with its own
        /// Set and Get.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_RisingEdge_Threshold_Get")]
        public static extern Int32 afSpectrumDll_Burst_RisingEdge_Threshold_Get(IntPtr nID, out float threshold);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_FallingEdge_Threshold_Set")]
        public static extern Int32 afSpectrumDll_Burst_FallingEdge_Threshold_Set(IntPtr nID, float threshold);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_FallingEdge_Threshold_Get")]
        public static extern Int32 afSpectrumDll_Burst_FallingEdge_Threshold_Get(IntPtr nID, out float threshold);

        /// <summary>
        /// The pre-trigger time, integration time, skip time and minimum on and off times are all
        /// floats, set and read one at a time.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_PreTriggerTime_Set")]
        public static extern Int32 afSpectrumDll_Burst_PreTriggerTime_Set(IntPtr nID, float preTriggerTime);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_PreTriggerTime_Get")]
        public static extern Int32 afSpectrumDll_Burst_PreTriggerTime_Get(IntPtr nID, out float preTriggerTime);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_IntegrationTime_Set")]
        public static extern Int32 afSpectrumDll_Burst_IntegrationTime_Set(IntPtr nID, float time);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_IntegrationTime_Get")]
        public static extern Int32 afSpectrumDll_Burst_IntegrationTime_Get(IntPtr nID, out float time);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_IntegrationSkipTime_Set")]
        public static extern Int32 afSpectrumDll_Burst_IntegrationSkipTime_Set(IntPtr nID, float skipTime);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_IntegrationSkipTime_Get")]
        public static extern Int32 afSpectrumDll_Burst_IntegrationSkipTime_Get(IntPtr nID, out float skipTime);

        /// <summary>
        /// The comparator delay is the only burst parameter in this group passed as an Int32 rather
        /// than a float.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_ComparatorDelay_Set")]
        public static extern Int32 afSpectrumDll_Burst_ComparatorDelay_Set(IntPtr nID, Int32 delay);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_ComparatorDelay_Get")]
        public static extern Int32 afSpectrumDll_Burst_ComparatorDelay_Get(IntPtr nID, out Int32 delay);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_MinimumOnTime_Set")]
        public static extern Int32 afSpectrumDll_Burst_MinimumOnTime_Set(IntPtr nID, float minOnTime);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_MinimumOnTime_Get")]
        public static extern Int32 afSpectrumDll_Burst_MinimumOnTime_Get(IntPtr nID, out float minOnTime);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_MinimumOffTime_Set")]
        public static extern Int32 afSpectrumDll_Burst_MinimumOffTime_Set(IntPtr nID, float minOffTime);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Burst_MinimumOffTime_Get")]
        public static extern Int32 afSpectrumDll_Burst_MinimumOffTime_Get(IntPtr nID, out float minOffTime);

        // Gate parameters
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Gate_Enabled_Set")]
        public static extern Int32 afSpectrumDll_Gate_Enabled_Set(IntPtr nID, Int32 enabled);

        /// <summary>
        /// Gate enabled travels as a raw Int32 both ways, with no enum to limit its values.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Gate_Enabled_Get")]
        public static extern Int32 afSpectrumDll_Gate_Enabled_Get(IntPtr nID, out Int32 enabled);

        /// <summary>
        /// The gate start and length are Int32 values, matching the burst position and length above
        /// rather than the float burst times.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Gate_Start_Set")]
        public static extern Int32 afSpectrumDll_Gate_Start_Set(IntPtr nID, Int32 start);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Gate_Start_Get")]
        public static extern Int32 afSpectrumDll_Gate_Start_Get(IntPtr nID, out Int32 start);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Gate_Length_Set")]
        public static extern Int32 afSpectrumDll_Gate_Length_Set(IntPtr nID, Int32 length);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Gate_Length_Get")]
        public static extern Int32 afSpectrumDll_Gate_Length_Get(IntPtr nID, out Int32 length);

        // Peak search parameters
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Peak_SearchStart_Set")]
        public static extern Int32 afSpectrumDll_Peak_SearchStart_Set(IntPtr nID, double start);

        /// <summary>
        /// The peak search start and stop are doubles, like the other frequency settings.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Peak_SearchStart_Get")]
        public static extern Int32 afSpectrumDll_Peak_SearchStart_Get(IntPtr nID, out double start);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Peak_SearchStop_Set")]
        public static extern Int32 afSpectrumDll_Peak_SearchStop_Set(IntPtr nID, double stop);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Peak_SearchStop_Get")]
        public static extern Int32 afSpectrumDll_Peak_SearchStop_Get(IntPtr nID, out double stop);

        // Mask parameters
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_RefLevel_Mode_Set")]
        public static extern Int32 afSpectrumDll_Mask_RefLevel_Mode_Set(IntPtr nID, SpectrumMaskRefLevelMode mode);

        /// <summary>
        /// The reference-level mode is an enum; the channel bandwidth, filter type, filter alpha
        /// and user level that follow are separate settings of differing types.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_RefLevel_Mode_Get")]
        public static extern Int32 afSpectrumDll_Mask_RefLevel_Mode_Get(IntPtr nID, out SpectrumMaskRefLevelMode mode);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_RefLevel_ChannelBW_Set")]
        public static extern Int32 afSpectrumDll_Mask_RefLevel_ChannelBW_Set(IntPtr nID, double channelBW);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_RefLevel_ChannelBW_Get")]
        public static extern Int32 afSpectrumDll_Mask_RefLevel_ChannelBW_Get(IntPtr nID, out double channelBW);

        /// <summary>
        /// FilterType is shared with the ACP filter setting, so the same enum values apply to both.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_RefLevel_FilterType_Set")]
        public static extern Int32 afSpectrumDll_Mask_RefLevel_FilterType_Set(IntPtr nID, FilterType filter);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_RefLevel_FilterType_Get")]
        public static extern Int32 afSpectrumDll_Mask_RefLevel_FilterType_Get(IntPtr nID, out FilterType filter);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_RefLevel_FilterAlpha_Set")]
        public static extern Int32 afSpectrumDll_Mask_RefLevel_FilterAlpha_Set(IntPtr nID, float alpha);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_RefLevel_FilterAlpha_Get")]
        public static extern Int32 afSpectrumDll_Mask_RefLevel_FilterAlpha_Get(IntPtr nID, out float alpha);

        /// <summary>
        /// This user reference level is a setting; Mask_RefLevel_Get further down is a separate
        /// read-only result.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_RefLevel_User_Set")]
        public static extern Int32 afSpectrumDll_Mask_RefLevel_User_Set(IntPtr nID, float level);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_RefLevel_User_Get")]
        public static extern Int32 afSpectrumDll_Mask_RefLevel_User_Get(IntPtr nID, out float level);

        /// <summary>
        /// Takes four parallel arrays with one entry per mask point, all sized by numMaskPoints at
        /// index 5: a double frequency, a float level, a SpecMaskLevelUnits unit marshaled as an
        /// array of its underlying integers, and a double measurement bandwidth. For a three-point
        /// mask, each array has length 3 and numMaskPoints is 3.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_SetUserDefined")]
        public static extern Int32 afSpectrumDll_Mask_SetUserDefined(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] float[] maskLevels,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] SpecMaskLevelUnits[] maskLevelUnits, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskMeasBWs, Int32 numMaskPoints);

        /// <summary>
        /// Uses the same four-array layout to read the mask back. Mask_NumUserPoints_Get gives a
        /// count to allocate each array with and to pass as numMaskPoints.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_GetUserDefined")]
        public static extern Int32 afSpectrumDll_Mask_GetUserDefined(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] float[] maskLevels,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] SpecMaskLevelUnits[] maskLevelUnits, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] double[] maskMeasBWs, Int32 numMaskPoints);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_NumUserPoints_Get")]
        public static extern Int32 afSpectrumDll_Mask_NumUserPoints_Get(IntPtr nID, out Int32 numPoints);

        /// <summary>
        /// Takes only the handle; it acts on the user-defined mask points stored in the object, and
        /// no caller array is involved.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_ResetUserDefined")]
        public static extern Int32 afSpectrumDll_Mask_ResetUserDefined(IntPtr nID);

        // Occupied Bandwidth parameters
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_OccupiedBW_MeasWidth_Set")]
        public static extern Int32 afSpectrumDll_OccupiedBW_MeasWidth_Set(IntPtr nID, double measWidth);

        /// <summary>
        /// The occupied-bandwidth width is a double, while the percentage is a float.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_OccupiedBW_MeasWidth_Get")]
        public static extern Int32 afSpectrumDll_OccupiedBW_MeasWidth_Get(IntPtr nID, out double measWidth);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_OccupiedBW_Percentage_Set")]
        public static extern Int32 afSpectrumDll_OccupiedBW_Percentage_Set(IntPtr nID, float percentage);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_OccupiedBW_Percentage_Get")]
        public static extern Int32 afSpectrumDll_OccupiedBW_Percentage_Get(IntPtr nID, out float percentage);

        // Adjacent channel power parameters
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_Mode_Set")]
        public static extern Int32 afSpectrumDll_Acp_Mode_Set(IntPtr nID, SpectrumAcpMode mode);

        /// <summary>
        /// The ACP mode is an enum, followed by a double centre frequency, channel width and
        /// spacing, and an Int32 channel count.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_Mode_Get")]
        public static extern Int32 afSpectrumDll_Acp_Mode_Get(IntPtr nID, out SpectrumAcpMode mode);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_CentreFreq_Set")]
        public static extern Int32 afSpectrumDll_Acp_CentreFreq_Set(IntPtr nID, double centreFreq);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_CentreFreq_Get")]
        public static extern Int32 afSpectrumDll_Acp_CentreFreq_Get(IntPtr nID, out double centreFreq);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_ChanWidth_Set")]
        public static extern Int32 afSpectrumDll_Acp_ChanWidth_Set(IntPtr nID, double dChanWidth);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_ChanWidth_Get")]
        public static extern Int32 afSpectrumDll_Acp_ChanWidth_Get(IntPtr nID, out double dChanWidth);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_ChannelSpacing_Set")]
        public static extern Int32 afSpectrumDll_Acp_ChannelSpacing_Set(IntPtr nID, double channelSpacing);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_ChannelSpacing_Get")]
        public static extern Int32 afSpectrumDll_Acp_ChannelSpacing_Get(IntPtr nID, out double channelSpacing);

        /// <summary>
        /// This channel count is a setting, distinct from Acp_NumUserChannels_Get, which is the
        /// count to use with the user-defined channel arrays.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_NumChannels_Set")]
        public static extern Int32 afSpectrumDll_Acp_NumChannels_Set(IntPtr nID, Int32 numChannels);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_NumChannels_Get")]
        public static extern Int32 afSpectrumDll_Acp_NumChannels_Get(IntPtr nID, out Int32 numChannels);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_FilterType_Set")]
        public static extern Int32 afSpectrumDll_Acp_FilterType_Set(IntPtr nID, FilterType filterType);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_FilterType_Get")]
        public static extern Int32 afSpectrumDll_Acp_FilterType_Get(IntPtr nID, out FilterType filterType);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_FilterAlpha_Set")]
        public static extern Int32 afSpectrumDll_Acp_FilterAlpha_Set(IntPtr nID, float filterAlpha);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_FilterAlpha_Get")]
        public static extern Int32 afSpectrumDll_Acp_FilterAlpha_Get(IntPtr nID, out float filterAlpha);

        /// <summary>
        /// Takes two parallel double arrays, channel frequencies and channel bandwidths, both sized
        /// by numChannels at index 3, so each must hold at least numChannels entries.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_SetUserDefined")]
        public static extern Int32 afSpectrumDll_Acp_SetUserDefined(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] chanFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] chanBWs, Int32 numChannels);

        /// <summary>
        /// Uses the same two-array layout as the Set. Acp_NumUserChannels_Get supplies a count for
        /// allocating and passing numChannels.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_GetUserDefined")]
        public static extern Int32 afSpectrumDll_Acp_GetUserDefined(IntPtr nID,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] chanFreqs, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] chanBWs, Int32 numChannels);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_NumUserChannels_Get")]
        public static extern Int32 afSpectrumDll_Acp_NumUserChannels_Get(IntPtr nID, out Int32 numChannels);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_ResetUserDefined")]
        public static extern Int32 afSpectrumDll_Acp_ResetUserDefined(IntPtr nID);

        /// <summary>
        /// A separate entry point from Acp_SetUserDefined: its second array holds channel spacings,
        /// not channel frequencies. Both arrays are sized by numChannels at index 3.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_SetUserDefinedAcpChannels")]
        public static extern Int32 afSpectrumDll_SetUserDefinedAcpChannels(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] chanBandWidths, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] chanSpacings, Int32 numChannels);

        // Zero Span parameters
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ZeroSpan_TimeScaling_Set")]
        public static extern Int32 afSpectrumDll_ZeroSpan_TimeScaling_Set(IntPtr nID, TimeUnits timeScaling);

        /// <summary>
        /// The zero-span time axis uses the TimeUnits enum, and the frequency axis that follows
        /// uses FreqUnits.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ZeroSpan_TimeScaling_Get")]
        public static extern Int32 afSpectrumDll_ZeroSpan_TimeScaling_Get(IntPtr nID, out TimeUnits timeScaling);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ZeroSpan_FrequencyScaling_Set")]
        public static extern Int32 afSpectrumDll_ZeroSpan_FrequencyScaling_Set(IntPtr nID, FreqUnits frequencyScaling);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ZeroSpan_FrequencyScaling_Get")]
        public static extern Int32 afSpectrumDll_ZeroSpan_FrequencyScaling_Get(IntPtr nID, out FreqUnits frequencyScaling);

        /// <summary>
        /// The phase units are a separate enum setting for the zero-span results.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ZeroSpan_PhaseUnits_Set")]
        public static extern Int32 afSpectrumDll_ZeroSpan_PhaseUnits_Set(IntPtr nID, PhaseUnits units);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ZeroSpan_PhaseUnits_Get")]
        public static extern Int32 afSpectrumDll_ZeroSpan_PhaseUnits_Get(IntPtr nID, out PhaseUnits units);

        /// <summary>
        /// The reference time is a double, unlike the float burst times.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ZeroSpan_ReferenceTime_Set")]
        public static extern Int32 afSpectrumDll_ZeroSpan_ReferenceTime_Set(IntPtr nID, double refTime);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_ZeroSpan_ReferenceTime_Get")]
        public static extern Int32 afSpectrumDll_ZeroSpan_ReferenceTime_Get(IntPtr nID, out double refTime);

        // Get a trace
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_GetTraceLength")]
        public static extern Int32 afSpectrumDll_GetTraceLength(IntPtr nID, out Int32 traceLen);

        /// <summary>
        /// Takes no trace-type argument, unlike GetTraceData. The x and y arrays are sized by
        /// numPoints at index 3, and GetTraceLength, just above, supplies a count for sizing them.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_GetTrace")]
        public static extern Int32 afSpectrumDll_GetTrace(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] x, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] double[] y, Int32 numPoints);

        // Get a single point from the spectrum
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_GetPowerAtFreq")]
        public static extern Int32 afSpectrumDll_GetPowerAtFreq(IntPtr nID, double dFrequencyOffset, out float power);

        /// <summary>
        /// Takes a double frequency argument and returns a float power through out, like
        /// GetPowerAtFreq, but through its own entry point.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_GetNoiseMarkerPowerAtFreq")]
        public static extern Int32 afSpectrumDll_GetNoiseMarkerPowerAtFreq(IntPtr nID, double dFrequencyOffset, out float noiseMarkerPower);

        // Find spectrum peaks
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Peak_Find")]
        public static extern Int32 afSpectrumDll_Peak_Find(IntPtr nID, out double peakFreq, out float peakPower);

        /// <summary>
        /// Takes no starting frequency, so which peak it returns depends on search state kept in
        /// the object after Peak_Find.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Peak_FindNext")]
        public static extern Int32 afSpectrumDll_Peak_FindNext(IntPtr nID, out double nextPeakFreq, out float nextPeakPower);

        // Get results from mask test
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_PassFail_Get")]
        public static extern Int32 afSpectrumDll_Mask_PassFail_Get(IntPtr nID, out PassFailResult passFail);

        /// <summary>
        /// Returns the fail level as a float; the two calls that follow return the fail frequency
        /// as doubles.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_FailLevel_Get")]
        public static extern Int32 afSpectrumDll_Mask_FailLevel_Get(IntPtr nID, out float failLevel);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_FailFreq_Absolute_Get")]
        public static extern Int32 afSpectrumDll_Mask_FailFreq_Absolute_Get(IntPtr nID, out double failFreq);

        /// <summary>
        /// Absolute and relative fail frequencies are separate entry points that each return a
        /// double.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_FailFreq_Relative_Get")]
        public static extern Int32 afSpectrumDll_Mask_FailFreq_Relative_Get(IntPtr nID, out double failFreq);

        /// <summary>
        /// A read-only result, separate from Mask_RefLevel_User_Get, which reads back the user
        /// setting.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Mask_RefLevel_Get")]
        public static extern Int32 afSpectrumDll_Mask_RefLevel_Get(IntPtr nID, out float level);

        // Get results from occupied bandwidth test
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_OccupiedBW_Get")]
        public static extern Int32 afSpectrumDll_OccupiedBW_Get(IntPtr nID, out double occupiedBW);

        /// <summary>
        /// Upper and lower frequencies are read through separate calls, each returning a double,
        /// alongside the OccupiedBW_Get value.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_OccupiedBW_UpperFreq_Get")]
        public static extern Int32 afSpectrumDll_OccupiedBW_UpperFreq_Get(IntPtr nID, out double upperFreq);

        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_OccupiedBW_LowerFreq_Get")]
        public static extern Int32 afSpectrumDll_OccupiedBW_LowerFreq_Get(IntPtr nID, out double lowerFreq);

        // Get adjacent channel power test results
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_GetResults")]
        public static extern Int32 afSpectrumDll_Acp_GetResults(IntPtr nID, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] float[] acpResults, Int32 numResults);

        /// <summary>
        /// Supplies the count used to allocate the float array for Acp_GetResults and to pass as
        /// its numResults, which is its SizeParamIndex = 2 target.
        /// </summary>
        [DllImport("afSpectrumDll.dll", EntryPoint = "afSpectrumDll_Acp_NumResults_Get")]
        public static extern Int32 afSpectrumDll_Acp_NumResults_Get(IntPtr nID, out Int32 numResults);
        #endregion
    }
}
