using System;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    ///  Defines Spectrum Demodulation result functions.
    /// </summary>
    public class SpectrumResults : SpectrumBase
    {
        //private managed variables
        private SpectrumConfiguration configuration;
        /// <summary>
        /// Holds the configuration object it was built with, though no member shown here reads it.
        /// </summary>
        internal SpectrumResults(SpectrumConfiguration config,IntPtr objectHandle) : base(objectHandle)
        {
            configuration = config;
        }
        /// <summary>
        ///  Returns specified trace data.
        /// </summary>
        /// <param name="nTraceType">Selected trace type.</param>
        /// <returns>TraceData object.</returns>
        public TraceData GetTraceData(SpectrumTraceData nTraceType)
        {
            int resultsLength;
            double[] xdata, ydata;
            // The length is asked for first so that the buffers match what the native call fills;
            // a zero length gives an empty TraceData.
            Utility.CheckError(Imports.afSpectrumDll_GetTraceDataLength(Handle, nTraceType, out resultsLength));
            xdata = new double[resultsLength];
            ydata = new double[resultsLength];
            Utility.CheckError(Imports.afSpectrumDll_GetTraceData(Handle, nTraceType, xdata, ydata, resultsLength));
            return new TraceData(xdata,ydata);
        }
        /// <summary>
        /// Here the length is the power vs. frequency trace length, with no trace type, unlike
        /// GetTraceDataLength.
        /// </summary>
        int GetTraceLength()
        {
            int resultsLength;
            Utility.CheckError(Imports.afSpectrumDll_GetTraceLength(Handle, out resultsLength));
            return resultsLength;
        }
        /// <summary>
        /// Retrieves the power vs. frequency trace data measured frequency bins.
        /// </summary>
        public void GetTrace(out double[] x, out double[] y)
        {

            // GetTraceLength is called once for each array, so both sizes match only if the trace
            // does not change between the two calls; only x.Length is passed to the native call.
            x = new double[GetTraceLength()];
            y = new double[GetTraceLength()];
            Utility.CheckError(Imports.afSpectrumDll_GetTrace(Handle, x, y, x.Length));
        }
        /// <summary>
        /// Measured burstPosition (read-only), in percentage.
        /// </summary>
        public int BurstPosition
        {
            get
            {
                int val;
                // This uses the same native getter as the configuration BurstPosition, so after a
                // measurement it returns the measured value.
                Utility.CheckError(Imports.afSpectrumDll_Burst_Position_Get(Handle, out val));
                return val;
            } 
        }
        /// <summary>
        /// Measured burst length (read-only), in percentage.
        /// </summary>
        public int BurstLength
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_Burst_Length_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// Returns the power, in dBm, at the frequency offset from the start frequency.
        /// </summary>
        public float GetPowerAtFreq(double dFrequencyOffset)
        {
            float power;
            // The offset is measured from the start frequency, not from the centre frequency as in
            // GetNoiseMarkerPowerAtFreq.
            Utility.CheckError(Imports.afSpectrumDll_GetPowerAtFreq(Handle, dFrequencyOffset, out power));
            return power;
        }
        /// <summary>
        /// Returns the power in dBm of the noise marker.
        /// </summary>
        /// <param name="dFrequencyOffset">Noise marker frequency offset relative to the center frequency.</param>
        /// <returns>Noise marker power in dBm.</returns>
        public float GetNoiseMarkerPowerAtFreq(double dFrequencyOffset)
        {
            float power;
            Utility.CheckError(Imports.afSpectrumDll_GetNoiseMarkerPowerAtFreq(Handle, dFrequencyOffset, out power));
            return power;
        }
        /// <summary>
        /// Peak search.
        /// </summary>
        public void PeakFind(out double peakFreq, out float peakPower)
        {
            // Run this before PeakFindNext, which continues the search from the peak found here
            // within PeakSearchStart and PeakSearchStop.
            Utility.CheckError(Imports.afSpectrumDll_Peak_Find(Handle, out peakFreq, out peakPower));
        }
        /// <summary>
        /// Finds the next peak.
        /// </summary>
        /// <param name="nextPeakFreq">Frequency of the next peak.</param>
        /// <param name="nextPeakPower">Power of the next peak, in dBm.</param>
        public void PeakFindNext(out double nextPeakFreq, out float nextPeakPower)
        {
            Utility.CheckError(Imports.afSpectrumDll_Peak_FindNext(Handle, out nextPeakFreq, out nextPeakPower));
        }
        /// <summary>
        /// Mask Pass/Fail result measurement at the time when PassFail() was called.
        /// </summary>
        public PassFailResult MaskPassFail
        {
            get 
            {
                PassFailResult val;
                Utility.CheckError(Imports.afSpectrumDll_Mask_PassFail_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// Fail level in dB from the power vs. relative frequency trace data at the time when PassFail() was called.
        /// </summary>
        public float MaskFailLevel
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_Mask_FailLevel_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// Absolute fail frequency in Hz from the power vs. absolute frequency trace data at the time when PassFail() was called.
        /// </summary>
        public double MaskFailFreqAbsolute
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_Mask_FailFreq_Absolute_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// Relative fail frequency in Hz from the power vs. relative frequency trace data at the time when PassFail() was called.
        /// </summary>
        public double MaskFailFreqRelative
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_Mask_FailFreq_Relative_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// Mask Reference Level, in dBm, at the time when PassFail() is called.
        /// </summary>
        public float MaskRefLevel
        {
            get
            {
                float val;
                Utility.CheckError(Imports.afSpectrumDll_Mask_RefLevel_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// Occupied bandwidth measurement result.
        /// </summary>
        public double OccupiedBW
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_OccupiedBW_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// Occupied bandwidth measurement upper frequency.
        /// </summary>
        public double OccupiedBWUpperFreq
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_OccupiedBW_UpperFreq_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// Occupied bandwidth measurement lower frequency.
        /// </summary>
        public double OccupiedBWLowerFreq
        {
            get
            {
                double val;
                Utility.CheckError(Imports.afSpectrumDll_OccupiedBW_LowerFreq_Get(Handle, out val));
                return val;
            }
        }
        /// <summary>
        /// Gets the ACP results.
        /// </summary>
        /// <returns>Power for each adjacent channel pair, in dBm.</returns>
        public float[] GetAcpResults()
        {
            // The buffer size comes from the native result count, so a measurement with no ACP
            // results returns an empty array.
            float[] acpResults = new float[AcpNumResults];
            Utility.CheckError(Imports.afSpectrumDll_Acp_GetResults(Handle, acpResults, acpResults.Length));
            return acpResults;
        }
        private int AcpNumResults
        {
            get
            {
                int val;
                Utility.CheckError(Imports.afSpectrumDll_Acp_NumResults_Get(Handle, out val));
                return val;
            }
        }

    } //SpectrumResults
}
