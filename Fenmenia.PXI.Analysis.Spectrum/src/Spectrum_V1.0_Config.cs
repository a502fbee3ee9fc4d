using System;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Defines Spectrum Demodulation configuration functions.
    /// </summary>
    public class SpectrumConfiguration : SpectrumBase
    {
        /// <summary>
        /// Only internal code constructs this, on a native handle that the base class keeps; every
        /// member below passes that handle to the native engine.
        /// </summary>
        internal SpectrumConfiguration(IntPtr objectHandle) : base(objectHandle)
        {
        }
        /// <summary>
        /// Returns the recommended minimum sampling frequency.
        /// </summary>
        /// <param name="measurements">Measurement type.</param>
        /// <param name="sampFreq">Sampling frequency.</param>
        public void GetMinSamplingFreq(SpectrumMeasurement measurements, out double sampFreq)
        {
            // The result depends on which measurement flags are passed, so callers can combine
            // several SpectrumMeasurement values with bitwise OR.
            Utility.CheckError(Imports.afSpectrumDll_GetMinSamplingFreq(Handle, measurements, out sampFreq));
        }
        /// <summary>
        /// Returns the minimum measurement span based on the specified measurementType.
        /// </summary>
        /// <param name="measurements">Measurement type.</param>
        /// <param name="span">Measurement span.</param>
        public void GetMinMeasurementSpan(SpectrumMeasurement measurements, out double span)
        {
            Utility.CheckError(Imports.afSpectrumDll_GetMinMeasurementSpan(Handle, measurements, out span));
        }
        /// <summary>
        /// Sampling frequency.
        /// </summary>
        public double SamplingFreq
        {
            get
            {
                double val;
                // Each getter reads the value from the native engine on every access, so nothing
                // is cached on the managed side and two reads can differ if the engine changes it.
                Utility.CheckError(Imports.afSpectrumDll_SamplingFreq_Get(Handle, out val));
                return val;
            }
            set
            {
                // CheckError turns a failing native status into an exception, so an out-of-range
                // value is rejected by the engine rather than by this wrapper.
                Utility.CheckError(Imports.afSpectrumDll_SamplingFreq_Set(Handle, value));
            }
        }
        /// <summary>
        /// Reference level calibration.
        /// Applies an offset to the power vs. frequency result.
        /// </summary>
        public float RfLevelCal
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_RfLevelCal_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_RfLevelCal_Set(Handle, value));
            }
        }
        /// <summary>
        /// Digitizer span in Hz.
        /// </summary>
        public double DigitizerSpan
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_DigitizerSpan_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_DigitizerSpan_Set(Handle, value));
            }
        }
        /// <summary>
        /// Measurement span in Hz.
        /// </summary>
        public double MeasurementSpan
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_MeasurementSpan_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_MeasurementSpan_Set(Handle, value));
            }
        }
        /// <summary>
        /// Measurement RBW.
        /// </summary>
        public double MeasurementRBW
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_MeasurementRBW_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_MeasurementRBW_Set(Handle, value));
            }
        }
        /// <summary>
        /// Measurement VBW.
        /// </summary>
        public double MeasurementVBW
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_MeasurementVBW_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_MeasurementVBW_Set(Handle, value));
            }
        }
        /// <summary>
        /// Spectrum FFT Size.
        /// </summary>
        public int FFTSize
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_FFTSize_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_FFTSize_Set(Handle, value));
            }
        }
        /// <summary>
        /// Recommended FFT Size.
        /// Read only.
        /// </summary>
        public int RecommendedFFTSize
        {
            get
            {
                int val;
                // Read-only, with no setter; assign FFTSize to apply the recommended value.
                Utility.CheckError(Imports.afSpectrumDll_RecommendedFFTSize_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// Returns the recommended minimum number of samples based on the specified measurementType.
        /// </summary>
        /// <param name="measurements">Measurement type.</param>
        /// <param name="numMeasSamples">Number of samples of the main measurement data.</param>
        /// <param name="numPreSamples">Number of samples prior to the main measurement data.</param>
        /// <param name="numPostSamples">Number of samples after the main measurement data.</param>
        public void GetMinNumSamples(SpectrumMeasurement measurements, out int numMeasSamples, out int numPreSamples, out int numPostSamples)
        {
            // The three counts come back separately, so the capture a caller needs is the sum,
            // e.g. 1000 measurement samples with 200 before and 100 after means capturing 1300
            // samples.
            Utility.CheckError(Imports.afSpectrumDll_GetMinNumSamples(Handle, measurements, out numMeasSamples, out numPreSamples, out numPostSamples));
        }
        /// <summary>
        /// Spectrum FFT Overlap in Percentage.
        /// </summary>
        public float FFTOverlap
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_FFTOverlap_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_FFTOverlap_Set(Handle, value));
            }
        }
        /// <summary>
        /// Spectrum Window Type.
        /// </summary>
        public SpectrumWindowType WindowType
        {
            get
            {
                SpectrumWindowType val;
                Utility.CheckError(Imports.afSpectrumDll_WindowType_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_WindowType_Set(Handle, value));
            }
        }
        /// <summary>
        /// Analysis Mode.
        /// </summary>
        public SpectrumAnalysisMode AnalysisMode
        {
            get
            {
                SpectrumAnalysisMode val;
                Utility.CheckError(Imports.afSpectrumDll_AnalysisMode_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_AnalysisMode_Set(Handle, value));
            }
        }
        /// <summary>
        /// Spectrum Detector Mode.
        /// </summary>
        public SpectrumDetectorModeType DetectorMode
        {
            get
            {
                SpectrumDetectorModeType val;
                Utility.CheckError(Imports.afSpectrumDll_DetectorMode_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_DetectorMode_Set(Handle, value));
            }
        }
        /// <summary>
        /// Configuration Mode.
        /// </summary>
        public SpectrumConfigurationModeType ConfigurationMode
        {
            get
            {
                SpectrumConfigurationModeType val;
                Utility.CheckError(Imports.afSpectrumDll_ConfigurationMode_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_ConfigurationMode_Set(Handle, value));
            }
        }
        /// <summary>
        /// Number of spectrum averages.
        /// </summary>
        public int NumAverage
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_NumAverage_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_NumAverage_Set(Handle, value));
            }
        }
        /// <summary>
        /// Peak Hold Enabled.
        /// 0: Disables Peak Hold, 1: Enables Peak Hold
        /// </summary>
        public SpectrumPeakHoldEnabled PeakHoldEnabled
        {
            get
            {
                SpectrumPeakHoldEnabled val;
                Utility.CheckError(Imports.afSpectrumDll_PeakHoldEnabled_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_PeakHoldEnabled_Set(Handle, value));
            }
        }
        /// <summary>
        /// Number of spectrum stitches.
        /// </summary>
        public int SpectrumNumStitches
        {
            get
            {
                int val;
                // Read-only; SpectrumStitchIndex should stay between zero and this count minus
                // one.
                Utility.CheckError(Imports.afSpectrumDll_Spectrum_NumStitches_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// The stitch index to measure.
        /// </summary>
        public int SpectrumStitchIndex
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_Spectrum_StitchIndex_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Spectrum_StitchIndex_Set(Handle, value));
            }
        }
        /// <summary>
        /// The stitch offset frequency at the specified stitch index.
        /// </summary>
        public double SpectrumStitchOffsetFreq
        {
            get
            {
                double val;
                // The value belongs to the stitch selected by SpectrumStitchIndex, so set the
                // index before reading this.
                Utility.CheckError(Imports.afSpectrumDll_Spectrum_StitchOffsetFreq_Get(Handle, out val));
                return val;
            }
        }
        //Xaxis Parameters
        /// <summary>
        /// X-Axis Centre Frequency.
        /// </summary>
        public double XaxisCentreFreq
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_Xaxis_CentreFreq_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Xaxis_CentreFreq_Set(Handle, value));
            }
        }
        /// <summary>
        /// X-Axis Frequency Scaling.
        /// </summary>
        public FreqUnits XaxisScaling
        {
            get
            {
                FreqUnits val;
                Utility.CheckError(Imports.afSpectrumDll_Xaxis_Scaling_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Xaxis_Scaling_Set(Handle, value));
            }
        }
        /// <summary>
        /// Burst search start position, in percentage.
        /// </summary>
        public int BurstPosition
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_Burst_Position_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Burst_Position_Set(Handle, value));
            }
        }
        /// <summary>
        /// Burst search length in percentage.
        /// </summary>
        public int BurstLength
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_Burst_Length_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Burst_Length_Set(Handle, value));
            }
        }
        /// <summary>
        /// Rising Edge threhold level in dBm.
        /// </summary>
        public float BurstRisingEdgeThreshold
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_Burst_RisingEdge_Threshold_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Burst_RisingEdge_Threshold_Set(Handle, value));
            }
        }
        /// <summary>
        /// Falling Edge threhold level in dBm.
        /// </summary>
        public float BurstFallingEdgeThreshold
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_Burst_FallingEdge_Threshold_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Burst_FallingEdge_Threshold_Set(Handle, value));
            }
        }
        /// <summary>
        /// Burst pre-trigger time in microseconds.
        /// </summary>
        public float BurstPreTriggerTime
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_Burst_PreTriggerTime_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Burst_PreTriggerTime_Set(Handle, value));
            }
        }
        /// <summary>
        /// Burst integration time in microseconds.
        /// </summary>
        public float BurstIntegrationTime
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_Burst_IntegrationTime_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Burst_IntegrationTime_Set(Handle, value));
            }
        }
        /// <summary>
        /// Burst integration skip time in microseconds.
        /// </summary>
        public float BurstIntegrationSkipTime
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_Burst_IntegrationSkipTime_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Burst_IntegrationSkipTime_Set(Handle, value));
            }
        }
        /// <summary>
        /// Burst comparator delay in samples.
        /// </summary>
        public int BurstComparatorDelay
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_Burst_ComparatorDelay_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Burst_ComparatorDelay_Set(Handle, value));
            }
        }
        /// <summary>
        /// Burst minimum on time in microseconds.
        /// </summary>
        public float BurstMinimumOnTime
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_Burst_MinimumOnTime_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Burst_MinimumOnTime_Set(Handle, value));
            }
        }
        /// <summary>
        /// Burst minimum off time in microseconds.
        /// </summary>
        public float BurstMinimumOffTime
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_Burst_MinimumOffTime_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Burst_MinimumOffTime_Set(Handle, value));
            }
        }
        //Burst Gate Parameters
        /// <summary>
        /// Enable Burst Gate.
        /// </summary>
        public bool GateEnabled
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_Gate_Enabled_Get(Handle, out val));
                // Any nonzero native value counts as enabled, not just the value this setter
                // writes.
                if (val == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                // Enabled is written as -1 rather than 1, and the getter reads any nonzero value
                // back as true, so both round-trip.
                Utility.CheckError(Imports.afSpectrumDll_Gate_Enabled_Set(Handle, (value == false) ? 0 : -1));
            }
        }
        /// <summary>
        /// Burst Gate Start, in microseconds.
        /// </summary>
        public int GateStart
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_Gate_Start_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Gate_Start_Set(Handle, value));
            }
        }
        /// <summary>
        /// Burst Gate Length, in microseconds.
        /// </summary>
        public int GateLength
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_Gate_Length_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Gate_Length_Set(Handle, value));
            }
        }
        //Peak Search Parameters
        /// <summary>
        /// Peak search start.
        /// </summary>
        public double PeakSearchStart
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_Peak_SearchStart_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Peak_SearchStart_Set(Handle, value));
            }
        }
        /// <summary>
        /// Peak search stop.
        /// </summary>
        public double PeakSearchStop
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_Peak_SearchStop_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Peak_SearchStop_Set(Handle, value));
            }
        }
        //Mask Parameters
        /// <summary>
        /// Mask Reference Level Mode.
        /// </summary>
        public SpectrumMaskRefLevelMode MaskRefLevelMode
        {
            get
            {
                SpectrumMaskRefLevelMode val;
                Utility.CheckError(Imports.afSpectrumDll_Mask_RefLevel_Mode_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Mask_RefLevel_Mode_Set(Handle, value));
            }
        }
        /// <summary>
        /// Mask Reference Level Channel Band Width.
        /// </summary>
        public double MaskRefLevelChannelBW
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_Mask_RefLevel_ChannelBW_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Mask_RefLevel_ChannelBW_Set(Handle, value));
            }
        }
        /// <summary>
        /// Mask Reference Level Filter Type.
        /// </summary>
        public FilterType MaskRefLevelFilterType
        {
            get
            {
                FilterType val;
                Utility.CheckError(Imports.afSpectrumDll_Mask_RefLevel_FilterType_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Mask_RefLevel_FilterType_Set(Handle, value));
            }
        }
        /// <summary>
        /// Mask Reference Level Filter Alpha/OverSampling Rate.
        /// </summary>
        public float MaskRefLevelFilterAlpha
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_Mask_RefLevel_FilterAlpha_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Mask_RefLevel_FilterAlpha_Set(Handle, value));
            }
        }
        /// <summary>
        /// Mask Reference Level User Defined.
        /// Defines the reference level offset to the mask trace if mask reference level mode is set to User.
        /// </summary>
        public float MaskRefLevelUser
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_Mask_RefLevel_User_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Mask_RefLevel_User_Set(Handle, value));
            }
        }
        /// <summary>
        /// Mask User Defined.
        /// Defines a user-defined mask trace.
        /// </summary>
        /// <param name="maskFreqs">Array of frequencies delimiting each mask line segment.</param>
        /// <param name="maskLevels">Array of reference levels corresponding to each entry in the maskFreqs array.</param>
        /// <param name="maskLevelUnits">Array of unit definitions corresponding to each entry in the maskFreqs array.</param>
        /// <param name="maskMeasBWs">Array of measurement bandwidths corresponding to each entry in the maskFreqs array.</param>
        public void SetMaskUserDefined(double[] maskFreqs, float[] maskLevels, SpecMaskLevelUnits[] maskLevelUnits, double[] maskMeasBWs)
        {
            // All four arrays must be the same length, because only maskFreqs.Length goes to the
            // native call as the point count for every array; a null array throws
            // NullReferenceException here before any check.
            if (maskFreqs.Length != maskLevels.Length)
                throw new AnalysisException(String.Format("Array size mismatch between maskLevels and maskFreqs"));
            if (maskFreqs.Length != maskLevelUnits.Length)
                throw new AnalysisException(String.Format("Array size mismatch between maskLevelUnits and maskFreqs"));
            if (maskFreqs.Length != maskMeasBWs.Length)
                throw new AnalysisException(String.Format("Array size mismatch between maskMeasBWs and maskFreqs"));
            // The mask replaces the one held by the engine; MaskResetUserDefined clears it.
            Utility.CheckError(Imports.afSpectrumDll_Mask_SetUserDefined(Handle, maskFreqs, maskLevels, maskLevelUnits, maskMeasBWs, maskFreqs.Length));
        }
        /// <summary>
        /// Mask User Defined.
        /// Returns user-defined mask trace setup.
        /// </summary>
        /// <param name="maskFreqs">Array of frequencies delimiting each mask line segment.</param>
        /// <param name="maskLevels">Array of reference levels corresponding to each entry in the maskFreqs array.</param>
        /// <param name="maskLevelUnits">Array of unit definitions corresponding to each entry in the maskFreqs array.</param>
        /// <param name="maskMeasBWs">Array of measurement bandwidths corresponding to each entry in the maskFreqs array.</param>
        public void GetMaskUserDefined(out double[] maskFreqs, out float[] maskLevels, out SpecMaskLevelUnits[] maskLevelUnits, out double[] maskMeasBWs)
        {
            // Arrays are sized from the current native point count, which is read once per
            // allocation, so all four match only while the mask does not change between these
            // calls.
            maskFreqs = new double[MaskNumUserPoints];
            maskLevels = new float[MaskNumUserPoints];
            maskLevelUnits = new SpecMaskLevelUnits[MaskNumUserPoints];
            maskMeasBWs = new double[MaskNumUserPoints];
            // With no user mask defined the count is zero and four empty arrays are returned.
            Utility.CheckError(Imports.afSpectrumDll_Mask_GetUserDefined(Handle, maskFreqs, maskLevels, maskLevelUnits, maskMeasBWs, maskFreqs.Length));
        }
        private int MaskNumUserPoints
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_Mask_NumUserPoints_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// Reset User Defined Mask.
        /// Resets user-defined mask trace.
        /// </summary>
        public void MaskResetUserDefined()
        {
            Utility.CheckError(Imports.afSpectrumDll_Mask_ResetUserDefined(Handle));
        }
        //Occupied BW Parameters
        /// <summary>
        /// Occupied Bandwidth Measurement Width.
        /// </summary>
        public double OccupiedBWMeasWidth
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_OccupiedBW_MeasWidth_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_OccupiedBW_MeasWidth_Set(Handle, value));
            }
        }
        /// <summary>
        /// Occupied Bandwidth Percentage.
        /// </summary>
        public float OccupiedBWPercentage
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_OccupiedBW_Percentage_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_OccupiedBW_Percentage_Set(Handle, value));
            }
        }
        //ACP Parameters
        /// <summary>
        /// ACP Mode.
        /// </summary>
        public SpectrumAcpMode AcpMode
        {
            get
            {
                SpectrumAcpMode val;
                Utility.CheckError(Imports.afSpectrumDll_Acp_Mode_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Acp_Mode_Set(Handle, value));
            }
        }
        /// <summary>
        /// ACP Center Frequency.
        /// </summary>
        public double AcpCentreFreq
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_Acp_CentreFreq_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Acp_CentreFreq_Set(Handle, value));
            }
        }
        /// <summary>
        /// ACP Channel Bandwidth.
        /// </summary>
        public double AcpChanWidth
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_Acp_ChanWidth_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Acp_ChanWidth_Set(Handle, value));
            }
        }
        /// <summary>
        /// ACP Channel Spacing.
        /// </summary>
        public double AcpChannelSpacing
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_Acp_ChannelSpacing_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Acp_ChannelSpacing_Set(Handle, value));
            }
        }
        /// <summary>
        /// ACP Number of Channels.
        /// </summary>
        public int AcpNumChannels
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_Acp_NumChannels_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Acp_NumChannels_Set(Handle, value));
            }
        }
        /// <summary>
        /// ACP Filter Type.
        /// </summary>
        public FilterType AcpFilterType
        {
            get
            {
                FilterType val;
                Utility.CheckError(Imports.afSpectrumDll_Acp_FilterType_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Acp_FilterType_Set(Handle, value));
            }
        }
        /// <summary>
        /// ACP Filter Alpha/OverSampling Rate.
        /// </summary>
        public float AcpFilterAlpha
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_Acp_FilterAlpha_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_Acp_FilterAlpha_Set(Handle, value));
            }
        }
        /// <summary>
        /// ACP User Defined.
        /// Defines a user-defined ACP channel definitions.
        /// </summary>
        /// <param name="chanFreqs">Array of user-defined channel frequencies.</param>
        /// <param name="chanBWs">Array of user-defined channel bandwidths corresponding to each entry in the chanFreqs array.</param>
        public void SetAcpUserDefined(double[] chanFreqs, double[] chanBWs)
        {
            // The arrays are paired entry by entry, so a length mismatch throws before the native
            // call.
            if (chanFreqs.Length != chanBWs.Length)
                throw new AnalysisException(string.Format("Array size mismatch between chanBWs and chanFreqs"));
            Utility.CheckError(Imports.afSpectrumDll_Acp_SetUserDefined(Handle, chanFreqs, chanBWs, chanBWs.Length));
        }
        /// <summary>
        /// ACP User Defined.
        /// Returns user-defined ACP channel definitions.
        /// </summary>
        /// <param name="chanFreqs">Array of user-defined channel frequencies.</param>
        /// <param name="chanBWs">Array of user-defined channel bandwidths corresponding to each entry in the chanFreqs array.</param>
        public void GetAcpUserDefined(out double[] chanFreqs, out double[] chanBWs)
        {
            // The sizes come from the native user-channel count, so an empty definition gives
            // empty arrays.
            chanFreqs = new double[AcpNumUserChannels];
            chanBWs = new double[AcpNumUserChannels];
            Utility.CheckError(Imports.afSpectrumDll_Acp_GetUserDefined(Handle, chanFreqs, chanBWs, chanBWs.Length));
        }
        private int AcpNumUserChannels
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_Acp_NumUserChannels_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// Reset User Defined ACP.
        /// Resets user-defined ACP channel definitions.
        /// </summary>
        public void AcpResetUserDefined()
        {
            Utility.CheckError(Imports.afSpectrumDll_Acp_ResetUserDefined(Handle));
        }
        /// <summary>
        /// Unlike SetAcpUserDefined, the array lengths are not compared here; only
        /// chanBandWidths.Length is passed as the channel count for both arrays.
        /// </summary>
        public void SetUserDefinedAcpChannels(double[] chanBandWidths, double[] chanSpacings)
        {
            Utility.CheckError(Imports.afSpectrumDll_SetUserDefinedAcpChannels(Handle, chanBandWidths, chanSpacings, chanBandWidths.Length));
        }
        //Zero-Span Parameters
        /// <summary>
        /// Zero-Span Time Trace X-Axis Scaling.
        /// </summary>
        public TimeUnits ZeroSpanTimeScaling
        {
            get
            {
                TimeUnits val;
                Utility.CheckError(Imports.afSpectrumDll_ZeroSpan_TimeScaling_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_ZeroSpan_TimeScaling_Set(Handle, value));
            }
        }
        /// <summary>
        /// Zero-Span Frequency Trace X-Axis Scaling.
        /// </summary>
        public FreqUnits ZeroSpanFrequencyScaling
        {
            get
            {
                FreqUnits val;
                Utility.CheckError(Imports.afSpectrumDll_ZeroSpan_FrequencyScaling_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_ZeroSpan_FrequencyScaling_Set(Handle, value));
            }
        }
        /// <summary>
        /// Zero-Span Phase Trace Units.
        /// </summary>
        public PhaseUnits ZeroSpanPhaseUnits
        {
            get
            {
                PhaseUnits val;
                Utility.CheckError(Imports.afSpectrumDll_ZeroSpan_PhaseUnits_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_ZeroSpan_PhaseUnits_Set(Handle, value));
            }
        }
        /// <summary>
        /// Zero-Span Reference Time, in seconds.
        /// </summary>
        public double ZeroSpanReferenceTime
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_ZeroSpan_ReferenceTime_Get(Handle, out val));
                return val;
            }
            set
            {
                Utility.CheckError(Imports.afSpectrumDll_ZeroSpan_ReferenceTime_Set(Handle, value));
            }
        }
    }
}
