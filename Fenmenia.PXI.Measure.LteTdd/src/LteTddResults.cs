using System;
using System.Runtime.InteropServices;
using Fenmenia.PXI.Measure.Common; 
using Fenmenia.PXI.Measure.Common.Private;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Provides results for LTE TDD Measurement
    /// </summary>
    [ResultClassAttribute(ResultClassType.Standard)]
    public class LteTddResults : LteTddBase
    {
        #region Results

        /// <summary>
        /// Class for "ChannelRBCount" indexed results.
        /// </summary>
        [ResultIndexAttribute(typeof(LteTddSubcarrierContentType))]
        public class ChannelRBCountCollection : LteTddBase
        {
            /// <summary>
            /// The collection shares the parent's native handle and has no handle of its own.
            /// </summary>
            internal ChannelRBCountCollection(LteTddBase parent, IntPtr objectHandle)
                : base(parent, objectHandle)
            { }

            /// <summary>
            /// Number of RB's contributing to Pad's measured on a per channel type basis. The Pad is used in LTE TDD measurements of EVM and the 
            /// channel powers. The Pad is chosen from any unallocated resource blocks as defined in the active cell signature, and is a fixed 
            /// location in time and frequency (but can be positioned using LteTddConfig::UnallocatedPadOffset or LteTddConfig::UnallocatedPadCarrier) 
            /// such that neighbouring transmissions will not interfere. The Reference Signal can overlap the Pad but never overlaps data or control 
            /// channels, e.g. on antenna port 0 the Pad will be 72 resource elements and the Reference Signal Count will be 8.
            /// </summary>
            /// <param name="channelType">N index value</param>
            public int this[LteTddSubcarrierContentType channelType]
            {
                get
                {
                    int result;
                    // The channel type is passed as the index. An unknown value is rejected only
                    // by the native side, through CheckError.
                    Utility.CheckError(Imports.afMeasureLteTddDll_ChannelRBCount_Get(Handle, channelType, out result));
                    return result;
                }
            }
        }

        /// <summary>
        /// Class for "ChannelPower" indexed results.
        /// </summary>
        [ResultIndexAttribute(typeof(LteTddSubcarrierContentType))]
        public class ChannelPowerCollection : LteTddBase
        {
            /// <summary>
            /// The collection shares the parent's native handle.
            /// </summary>
            internal ChannelPowerCollection(LteTddBase parent, IntPtr objectHandle)
                : base(parent, objectHandle)
            { }

            /// <summary>
            /// Mean power (dBm) for signal participating in measured EVM, channel type indexed. Mean power is measured from these carriers after equalization. 
            /// If a carrier is unallocated then this value is NAN. For the PUSCH, PUCCH, DMRS and SRS the power is calculated from only the resource elements 
            /// actually used. For the  Pad the power is calculated from all of resource elements.
            /// </summary>
            /// <param name="channelType">N index value</param>
            public float this[LteTddSubcarrierContentType channelType]
            {
                get
                {
                    float result;
                    // The summary says unallocated channels yield NaN rather than an error, so
                    // callers must test with float.IsNaN.
                    Utility.CheckError(Imports.afMeasureLteTddDll_ChannelPower_Get(Handle, channelType, out result));
                    return result;
                }
            }
        }

        #endregion

        /// <summary>
        /// These stay null until the matching property is first read. After that the same instance
        /// is always returned.
        /// </summary>
        ChannelRBCountCollection m_channelRBCount = null;
        ChannelPowerCollection m_channelPower = null;

        #region Constructor
        /// <summary>
        /// Results objects are only created inside the assembly, from a parent and a native handle.
        /// </summary>
        internal LteTddResults(LteTddBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        { 
        }
        #endregion


        /// <summary>
        /// Returns a <see cref="LteTddResults"/> object containing a duplicate object of this results object.
        /// </summary>
        /// <returns>LteTddResults object.</returns>
        public LteTddResults GetDuplicateResults()
        {
            IntPtr duplicateHandle;
            // The native call hands back a separate handle. The new wrapper owns that handle, with
            // this object passed as its parent, so later reads on the duplicate go to the copied
            // result set.
            Utility.CheckError(Imports.afMeasureLteTddDll_ResultsSetDuplicate_Get(Handle, out duplicateHandle));
            // This returns a new results object rather than this one, so the lazily created
            // collections of the original are not shared with the duplicate.
            return new LteTddResults(this, duplicateHandle);
        }

        /// <summary>
        /// Gets the number of iteration in a multiple queries.
        /// </summary>
        /// <param name="measId">Measurement whose iteration count is required.</param>
        /// <param name="resultType">The result type whose iteration count is required.
        /// </param>
        /// <returns>Number of iterations.</returns>
        public int GetIterationCount(LteTddMeasID measId, ResultType resultType)
        {
            int iterationCount;
            // The count depends on both the measurement and the result type. It is reported as-is,
            // so zero is passed through without any check.
            Utility.CheckError(Imports.afMeasureLteTddDll_IterationCount_Get(Handle, measId, resultType, out iterationCount));
            return iterationCount;
        }

        #region "Results"

        #region "General"
        /// <summary>
        /// General ADC overload. The ADC itself monitors level within scale, but the level can overload from a CW signal, which would not appear in the received waveform at lower levels. 
        /// This test monitors the mean power when the IQ output is not uncorrected clipped. If the mean power is at or near byte-value 32767 (or -32768) then ADC clipping is occurring in level 
        /// (in the absence of a signal overload). Note that even at low levels the peak level can exceed the displayed maximum within the IQ capture if a CW signal is present outside of frequency 
        /// band being analyzed (i.e. from IF filters). If this has occurred then the peak level will exceed those valid levels and the total measured power may then also exceed the useful measurement 
        /// range. If this occurs the total power and the peak powers should be re-measured after lowering the input attenuation until the total measured power and the peak power values are realistic.
        ///</summary>        
        [LteTdd.LteTddResult("ADCOverloaded")]
        public bool ADCOverloaded
        {
            get
            {
                int result;
                Utility.CheckError(Imports.afMeasureLteTddDll_ADCOverloaded_Get(Handle, out result));
                // Any non-zero value means overloaded. Only 0 maps to false.
                return !(result == 0);
            }
        }

        /// <summary>
        /// Number of TDD slots that were analyzed (i.e. performed demodulation), must be more than 1.
        ///</summary>
        [LteTdd.LteTddResult("ActiveAnalyzedSlots")]
        public int ActiveAnalyzedSlots
        {
            get
            {
                int result;
                Utility.CheckError(Imports.afMeasureLteTddDll_ActiveAnalyzedSlots_Get(Handle, out result));
                return result;
            }
        }


        /// <summary>
        /// Number of TDD slots contained in measurement 
        ///</summary>
        [LteTdd.LteTddResult("TotalAnalyzedSlots")]
        public int TotalAnalyzedSlots
        {
            get
            {
                int result;
                Utility.CheckError(Imports.afMeasureLteTddDll_TotalAnalyzedSlots_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Number of indexes in unary results, DataEvmExcNonAllocCarriers, DataEvmCarrier, DataEvmVsCarrierExcNonAllocCarriers, DataEvmRMSVsCarrier, DataEvmRMSVsCarrierExcNonAllocCarriers, 
        /// DataMagnitudeErrorVsCarrier, DataMagnitudeErrorVsCarrierExcNonAllocCarriers, DataMagnitudeErrorRMSVsCarrier, DataMagnitudeErrorRMSVsCarrierExcNonAllocCarriers, DataPhaseErrorVsCarrier,
        /// DataPhaseErrorVsCarrierExcNonAllocCarriers, DataPhaseErrorRMSVsCarrier, DataPhaseErrorRMSVsCarrierExcNonAllocCarriers
        ///</summary>
        [LteTdd.LteTddResult("NumberOfAnalyzedSlots")]
        public int NumberOfAnalyzedSlots
        {
            get
            {
                int result;
                Utility.CheckError(Imports.afMeasureLteTddDll_NumberOfAnalyzedSlots_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Mean power (dBm) of the signal, see note above on using this when ClipMode = off
        ///</summary>
        [LteTdd.LteTddResult("AveragePower", LteTddMeasID.AveragePower)]
        public float AveragePower
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_AveragePower_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Mean power (dBm) of the signal, see note above on using this when ClipMode = off
        ///</summary>
        [LteTdd.LteTddResult("AveragePower", LteTddMeasID.AveragePower, true)]
        public float GetAveragePower(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_AveragePower_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Mean power (dBm) measured over the Time Mask On Power regions. The measurement is performed once between Time Mask On Power time markers @em 1), @em 2), @em 3) and @em 4). 
        /// including any transition delay from 1 to 2, 2 to 3 and 3 to 4.  When the signal has the correct power the time mask will typically reach its limits for these measurements. 
        /// This measurement can be used as a reference for the Time Mask Off measurements. This may allow the configuration of relative limit values.
        ///</summary>        
        [LteTdd.LteTddResult("TimeMaskOnPower", LteTddMeasID.TimeMaskOnPower)]
        public float TimeMaskOnPower
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_TimeMask_OnPower_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Mean power (dBm) measured over the Time Mask On Power regions. The measurement is performed once between Time Mask On Power time markers @em 1), @em 2), @em 3) and @em 4). 
        /// including any transition delay from 1 to 2, 2 to 3 and 3 to 4.  When the signal has the correct power the time mask will typically reach its limits for these measurements. 
        /// This measurement can be used as a reference for the Time Mask Off measurements. This may allow the configuration of relative limit values.
        ///</summary>        
        [LteTdd.LteTddResult("TimeMaskOnPower", LteTddMeasID.TimeMaskOnPower, true)]
        public float GetTimeMaskOnPower(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_TimeMask_OnPower_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Mean power (dBm) measured over the Time Mask On Power regions.  This represents the power after the transition delay of 3 to 4, and up to the limit 5. 
        /// The measurement can be performed twice if TimeMask_OnPowerCount = 2.  If TimeMask_OnPowerCount = 1 (default) the result is set to NAN.
        ///</summary>        
        [LteTdd.LteTddResult("TimeMaskOnPower2", LteTddMeasID.TimeMaskOnPower2)]
        public float TimeMaskOnPower2
        {
            get
            {
                float result;
                // With TimeMask_OnPowerCount set to 1, the summary says this reads NaN, not an
                // error.
                Utility.CheckError(Imports.afMeasureLteTddDll_TimeMask_OnPower2_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Mean power (dBm) measured over the Time Mask On Power regions.  This represents the power after the transition delay of 3 to 4, and up to the limit 5. 
        /// The measurement can be performed twice if TimeMask_OnPowerCount = 2.  If TimeMask_OnPowerCount = 1 (default) the result is set to NAN.
        ///</summary>        
        [LteTdd.LteTddResult("TimeMaskOnPower2", LteTddMeasID.TimeMaskOnPower2, true)]
        public float GetTimeMaskOnPower2(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_TimeMask_OnPower2_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Mean power (dBm) measured over the Time Mask Off Power regions for the Leading Off Power when followed by On power.  The measurement is performed between Time Mask Off Power 
        /// time markers @em 6) and @em 1), including any transition delay in between. 
        ///</summary>        
        [LteTdd.LteTddResult("TimeMaskLeadingOffPower", LteTddMeasID.TimeMaskLeadingOffPower)]
        public float TimeMaskLeadingOffPower
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_TimeMask_LeadingOffPower_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Mean power (dBm) measured over the Time Mask Off Power regions for the Leading Off Power when followed by On power.  The measurement is performed between Time Mask Off Power 
        /// time markers @em 6) and @em 1), including any transition delay in between. 
        ///</summary>        
        [LteTdd.LteTddResult("TimeMaskLeadingOffPower", LteTddMeasID.TimeMaskLeadingOffPower, true)]
        public float GetTimeMaskLeadingOffPower(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_TimeMask_LeadingOffPower_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Mean power (dBm) measured over the Time Mask Off Power regions for the Trailing Off Power when followed by On power.  The measurement is performed between Time Mask Off 
        /// Power time markers @em 4) and @em 5). This is a single value measurement representing the regions between time markers, including any transition delay in between. @note This is 
        /// not an average power measurement per time mask region. 
        ///</summary>        
        [LteTdd.LteTddResult("TimeMaskTrailingOffPower", LteTddMeasID.TimeMaskTrailingOffPower)]
        public float TimeMaskTrailingOffPower
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_TimeMask_TrailingOffPower_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Mean power (dBm) measured over the Time Mask Off Power regions for the Trailing Off Power when followed by On power.  The measurement is performed between Time Mask Off 
        /// Power time markers @em 4) and @em 5). This is a single value measurement representing the regions between time markers, including any transition delay in between. @note This is 
        /// not an average power measurement per time mask region. 
        ///</summary>        
        [LteTdd.LteTddResult("TimeMaskTrailingOffPower", LteTddMeasID.TimeMaskTrailingOffPower, true)]
        public float GetTimeMaskTrailingOffPower(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_TimeMask_TrailingOffPower_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// x-axis resource block indexed averaged power of instantaneous power waveform mean computed by evaluating the average power (dB) over the Rows of Subcarriers portion of the waveform 
        /// for each resource block.
        ///</summary>        
        [LteTdd.LteTddResult("PowerVsResourceBlock", LteTddMeasID.PowerVsResourceBlock, Trace = true)]
        public TraceData GetPowerVsResourceBlockTrace()
        {
            // The length is read first so that both arrays match what the native side will write.
            // The same count is passed back so the native side cannot overrun the buffers. A count
            // of 0 yields an empty trace, and a negative count makes the array allocation throw.
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PowerVsResourceBlock_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            // If this call fails, CheckError throws, and the allocated arrays are discarded with
            // no partial trace returned.
            Utility.CheckError(Imports.afMeasureLteTddDll_PowerVsResourceBlock_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis resource block indexed averaged power of instantaneous power waveform with RMS used instead of mean computed by evaluating the average power (dB) 
        /// over the Rows of Subcarriers portion of the waveform for each resource block.
        ///</summary>        
        [LteTdd.LteTddResult("PowerRmsVsResourceBlock", LteTddMeasID.PowerRmsVsResourceBlock, Trace = true)]
        public TraceData GetPowerRmsVsResourceBlockTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PowerRmsVsResourceBlock_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_PowerRmsVsResourceBlock_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis symbol indexed power vs. slot. Mean over symbol = (1/n) * sum(P) where P represents the power in Watts for the symbol under test and n is the number of symbols 
        /// (FFT samples) per symbol. Generally the mean input power varies within a slot due to the fact that different component carriers occupy varying numbers of resource blocks. 
        ///</summary>        
        [LteTdd.LteTddResult("PowerVsSlot", LteTddMeasID.PowerVsSlot, Trace = true)]
        public TraceData GetPowerVsSlotTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PowerVsSlot_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_PowerVsSlot_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis symbol indexed power vs. slot with RMS used instead of mean. RMS over symbol = sqrt((1/n) * sum(P)) where P represents the power in Watts for the symbol 
        /// under test and n is the number of symbols (FFT samples) per symbol. Generally the mean input power varies within a slot due to the fact that different component carriers occupy 
        /// varying numbers of resource blocks. 
        ///</summary>        
        [LteTdd.LteTddResult("PowerRmsVsSlot", LteTddMeasID.PowerRmsVsSlot, Trace = true)]
        public TraceData GetPowerRmsVsSlotTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PowerRmsVsSlot_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_PowerRmsVsSlot_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis frequency indexed FFT (frequency domain) power. This is an un-averaged single channel power per frequency point.
        ///</summary>        
        [LteTdd.LteTddResult("PowerVsFreq", LteTddMeasID.PowerVsFreq, Trace = true)]
        public TraceData GetPowerVsFreqTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PowerVsFreq_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_PowerVsFreq_GetTrace(Handle, xValues, yValues, count));
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis frequency indexed FFT (frequency domain) power. This is an un-averaged single channel power per frequency point.
        ///</summary>        
        [LteTdd.LteTddResult("PowerVsFreq", LteTddMeasID.PowerVsFreq, true, Trace = true)]
        public TraceData GetPowerVsFreqTrace(ResultType resultType)
        {
            // This overload reads the same trace length as the parameterless one. It assumes every
            // result type of the trace has that length.
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PowerVsFreq_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            // The resultType chooses which stored variant fills the buffers, for example an
            // average or a hold value from the iteration interface.
            Utility.CheckError(Imports.afMeasureLteTddDll_PowerVsFreq_GetTraceValue(Handle, resultType, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis frequency indexed Spectrum for mask. This has a trace length of 1201 points, uses a frequency resolution of 10 kHz, and gathers average values over the frequency offsets 
        /// (up to 6 MHz). If auto resolution bandwidth is used, then the number of points is 121. 
        ///</summary>        
        [LteTdd.LteTddResult("SpectrumMaskVsFreq", LteTddMeasID.SpectrumMaskVsFreq, Trace = true)]
        public TraceData GetSpectrumMaskVsFreqTrace()
        {
            // The trace length comes from the native side and is not assumed to be 1201. The
            // summary notes that it is 121 with auto resolution bandwidth, so the buffers must be
            // sized from this call.
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumMaskVsFreq_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumMaskVsFreq_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis frequency indexed Spectrum for mask. This has a trace length of 1201601 points, uses a frequency resolution of 10 Hz, and gathers average values over the frequency offsets 
        /// (up to 6 MHz) with the required resolution filters applied.
        ///</summary>        
        [LteTdd.LteTddResult("SpectrumForMask", LteTddMeasID.SpectrumForMask, Trace = true)]
        public TraceData GetSpectrumForMaskTrace()
        {
            // The summary gives about 1.2 million points here. Each point needs two 8-byte
            // doubles, so one call allocates roughly 19 MB.
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumForMask_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumForMask_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }        

        /// <summary>
        /// x-axis frequency indexed Spectrum for mask. This has a trace length of 1201601 points, uses a frequency resolution of 10 Hz, and gathers average values over the frequency offsets 
        /// (up to 6 MHz) with the required resolution filters applied.
        ///</summary>        
        [LteTdd.LteTddResult("SpectrumForMask", LteTddMeasID.SpectrumForMask, true, Trace = true)]
        public TraceData GetSpectrumForMaskTrace(ResultType resultType)
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumForMask_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumForMask_GetTraceValue(Handle, resultType, xValues, yValues, count));
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// Reports the ACLR/Spectrum emission, time mask, and inband emissions overall pass/fail state.
        ///</summary>        
        [LteTdd.LteTddResult("SpectrumMaskPassFail", LteTddMeasID.SpectrumMaskPassFail)]
        public bool SpectrumMaskPassFail
        {
            get
            {
                int result;
                Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumMask_PassFail_Get(Handle, out result));
                // Zero means fail, and any other value means pass.
                if (result == 0)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Gives the value of the most recent frequency at which the mask test has failed.
        ///</summary>        
        [LteTdd.LteTddResult("SpectrumMaskFailFreq", LteTddMeasID.SpectrumMaskFailFreq)]
        public double SpectrumMaskFailFreq
        {
            get
            {
                double result;
                Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumMask_FailFreq_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Gives the value of the most recent level at which the mask test has failed.
        ///</summary>        
        [LteTdd.LteTddResult("SpectrumMaskFailLevel", LteTddMeasID.SpectrumMaskFailLevel)]
        public float SpectrumMaskFailLevel
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_SpectrumMask_FailLevel_Get(Handle, out result));
                return result;
            }
        }
        /// <summary>
        /// This is a private helper whose only use is sizing the ACLR buffers. It is called again
        /// on each GetAclr call, so the length always matches the current result set.
        /// </summary>
        [LteTdd.LteTddResult("AclrLength")]
        int GetAclrLength()
        {
            int resultLength;
            Utility.CheckError(Imports.afMeasureLteTddDll_Aclr_GetLength(Handle, out resultLength));
            return resultLength;
        }

        /// <summary>
        /// Adjacent channel leakage power ratio for each adjacent channel offset. The adjacent channel leakage power relative to the total transmitted power when a single channel modulated 
        /// signal is present at the output of the transmitter, calculated according to testing section of specification. An array set is used, to represent the lower offset channels, the 
        /// total transmitted power and the upper offset channels. To measure ACLR the individual channel filters can be nominated, the spectrum shape configuration set, or the values can be 
        /// specified as arbitrary
        /// </summary>        
        [LteTdd.LteTddResult("Aclr", LteTddMeasID.Aclr)]
        public float[] GetAclr()
        {
            // The length is read before allocating, so the array covers the lower offsets, the
            // total and the upper offsets as the native side lays them out.
            int resultLength = GetAclrLength();
            float[] result = new float[resultLength];
            // The native call receives the buffer length it may write.
            Utility.CheckError(Imports.afMeasureLteTddDll_Aclr_Get(Handle, result, result.Length));
            return result;
        }

        /// <summary>
        /// Adjacent channel leakage power ratio for each adjacent channel offset. The adjacent channel leakage power relative to the total transmitted power when a single channel modulated 
        /// signal is present at the output of the transmitter, calculated according to testing section of specification. An array set is used, to represent the lower offset channels, the 
        /// total transmitted power and the upper offset channels. To measure ACLR the individual channel filters can be nominated, the spectrum shape configuration set, or the values can be 
        /// specified as arbitrary
        /// </summary>        
        [LteTdd.LteTddResult("Aclr", LteTddMeasID.Aclr)]
        public float[] GetAclr(ResultType resultType)
        {
            // This overload uses the same length as the plain ACLR read, whatever result type is
            // chosen.
            int resultLength = GetAclrLength();
            float[] result = new float[resultLength];
            Utility.CheckError(Imports.afMeasureLteTddDll_Aclr_GetValue(Handle, resultType, result, result.Length));
            return result;
        }

        /// <summary>
        /// This is the bandwidth that is calculated to comply with the occupied bandwidth requirements. The average value is reported after averaging with min, max and last hold. Reliable average 
        /// results with user specifiable hysteresis and rejection of invalid measurements are reported through the iteration interface. Measurement is performed only on specified component carrier 
        /// allocation Set. Occupied Bandwidth results are required to not exceed maximum value set by maximum bandwiths set in Cell Signature. Occupied Bandwidths may be less than this for various 
        /// allocation configurations. If no Occupied or 99.99 percentile power transitions occurs at these levels then this returns Occupied Bandwidth = channel set maximum.
        /// </summary>        
        [LteTdd.LteTddResult("OccupiedBandwidth", LteTddMeasID.OccupiedBandwidth)]
        public double OccupiedBandwidth
        {
            get
            {
                double result;
                Utility.CheckError(Imports.afMeasureLteTddDll_OccupiedBandwidth_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// This is the bandwidth that is calculated to comply with the occupied bandwidth requirements. The average value is reported after averaging with min, max and last hold. 
        /// Reliable average results with user specifiable hysteresis and rejection of invalid measurements are reported through the iteration interface. Measurement is performed only 
        /// on specified component carrier allocation Set. Occupied Bandwidth results are required to not exceed maximum value set by maximum bandwiths set in Cell Signature. Occupied 
        /// Bandwidths may be less than this for various allocation configurations. If no Occupied or 99.99 percentile power transitions occurs at these levels then this returns Occupied 
        /// Bandwidth = channel set maximum.
        /// </summary>        
        [LteTdd.LteTddResult("OccupiedBandwidth", LteTddMeasID.OccupiedBandwidth, true)]
        public double GetOccupiedBandwidth(ResultType type)
        {
            double result;
            Utility.CheckError(Imports.afMeasureLteTddDll_OccupiedBandwidth_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// The frequency value of the lowest active component carrier at which Occupied Bandwidth and 99.99 percentile power is crossed. The average value is reported after averaging with 
        /// min, max and last hold. Reliable average results with user specifiable hysteresis and rejection of invalid measurements are reported through the iteration interface. Measurement 
        /// is performed only on specified component carrier allocation Set. Occupied Bandwidth results are required to not exceed maximum value set by maximum bandwiths set in Cell Signature. 
        /// Occupied Bandwidths may be less than this for various allocation configurations.
        ///</summary>        
        [LteTdd.LteTddResult("OccupiedBandwidthLowerFreq", LteTddMeasID.OccupiedBandwidth)]
        public double OccupiedBandwidthLowerFreq
        {
            get
            {
                double result;
                Utility.CheckError(Imports.afMeasureLteTddDll_OccupiedBandwidth_LowerFreq_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// The frequency value of the upper most active component carrier at which Occupied Bandwidth and 99.99 percentile power is crossed. The average value is reported after averaging 
        /// with min, max and last hold. Reliable average results with user specifiable hysteresis and rejection of invalid measurements are reported through the iteration interface. 
        /// Measurement is performed only on specified component carrier allocation Set. Occupied Bandwidth results are required to not exceed maximum value set by maximum bandwiths set 
        /// in Cell Signature. Occupied Bandwidths may be less than this for various allocation configurations.
        ///</summary>        
        [LteTdd.LteTddResult("OccupiedBandwidthUpperFreq", LteTddMeasID.OccupiedBandwidth)]
        public double OccupiedBandwidthUpperFreq
        {
            get
            {
                double result;
                Utility.CheckError(Imports.afMeasureLteTddDll_OccupiedBandwidth_UpperFreq_Get(Handle, out result));
                return result;
            }
        }

        #endregion

        #region "Data"

        /// <summary>
        /// Error vector magnitude of received signal over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmRms", LteTddMeasID.EvmRms)]
        public float EvmRms
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Evm_Rms_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Error vector magnitude of received signal over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmRms", LteTddMeasID.EvmRms, true)]
        public float GetEvmRms(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_Evm_Rms_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Error vector magnitude of received signal over all allocated, reserved and enabled carriers for all symbols. Excludes any unallocated (and unenabled) carriers from contributing to 
        /// the EVM result. Can also be compared with the aggregate EVM results when all carriers are enabled and allocated (e.g. to verify that the EVM contribution from unallocated carriers 
        /// is nominal). Measured over all subframes. For antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmNonAllocatedCarriers", LteTddMeasID.Evm_NonAllocatedCarriers)]
        public float EvmNonAllocatedCarriers
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Evm_NonAllocatedCarriers_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Error vector magnitude of received signal over all allocated, reserved and enabled carriers for all symbols. Excludes any unallocated (and unenabled) carriers from contributing to 
        /// the EVM result. Can also be compared with the aggregate EVM results when all carriers are enabled and allocated (e.g. to verify that the EVM contribution from unallocated carriers 
        /// is nominal). Measured over all subframes. For antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmNonAllocatedCarriers", LteTddMeasID.Evm_NonAllocatedCarriers, true)]
        public float GetEvmNonAllocatedCarriers(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_Evm_NonAllocatedCarriers_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Error vector magnitude of received signal per carrier number (including with and without non-allocated carriers) for all subframes and symbols, for antenna zero the carrier power (dBm) 
        /// is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmRmsCarrier")]
        public float GetEvmRmsCarrier(int carrierIndex)
        {
            float result;
            // The carrier index is passed unchecked, so an out-of-range index is caught only by
            // the native side through CheckError.
            Utility.CheckError(Imports.afMeasureLteTddDll_Evm_Rms_Carrier_Get(Handle, carrierIndex, out result));
            return result;
        }

        /// <summary>
        /// Error vector magnitude of received signal per carrier number (including with and without non-allocated carriers) for all subframes and symbols, for antenna zero the carrier power (dBm) 
        /// is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmRmsCarrierExcNonAllocCarriers")]
        public float GetEvmRmsCarrierExcNonAllocCarriers(int carrierIndex)
        {
            float result;
            // The carrier index is passed unchecked. Range checking is left to the native side.
            Utility.CheckError(Imports.afMeasureLteTddDll_Evm_Rms_CarrierExcNonAllocCarriers_Get(Handle, carrierIndex, out result));
            return result;
        }

        /// <summary>
        /// Carrier frequency error relative to the received signal value when signalling (rxDL) frequency known. Measured over current subframe.
        ///</summary>        
        [LteTdd.LteTddResult("FreqError", LteTddMeasID.FreqError)]
        public float FreqError
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_FreqError_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Carrier frequency error relative to the received signal value when signalling (rxDL) frequency known. Measured over current subframe.
        ///</summary>        
        [LteTdd.LteTddResult("FreqError", LteTddMeasID.FreqError, true)]
        public float GetFreqError(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_FreqError_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Error vector magnitude due to the IQ origin offset of received signal, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("IQOriginOffset", LteTddMeasID.IQOriginOffset)]
        public float IQOriginOffset
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_IQOriginOffset_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Error vector magnitude due to the IQ origin offset of received signal, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("IQOriginOffset", LteTddMeasID.IQOriginOffset, true)]
        public float GetIQOriginOffset(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_IQOriginOffset_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Error vector magnitude due to the IQ gain imbalance of received signal, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("IQGainImbalance", LteTddMeasID.IQGainImbalance)]
        public float IQGainImbalance
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_IQGainImbalance_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Error vector magnitude due to the IQ gain imbalance of received signal, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("IQGainImbalance", LteTddMeasID.IQGainImbalance, true)]
        public float GetIQGainImbalance(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_IQGainImbalance_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Error vector magnitude due to the IQ skew of received signal, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("IQSkew", LteTddMeasID.IQSkew)]
        public float IQSkew
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_IQSkew_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Error vector magnitude due to the IQ skew of received signal, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("IQSkew", LteTddMeasID.IQSkew, true)]
        public float GetIQSkew(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_IQSkew_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Error vector magnitude due to the receiver symbol clock skew of received signal, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("SymbolClkError", LteTddMeasID.SymbolClockError)]
        public float SymbolClkError
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_SymbolClkError_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Error vector magnitude due to the receiver symbol clock skew of received signal, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("SymbolClkError", LteTddMeasID.SymbolClockError, true)]
        public float GetSymbolClkError(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_SymbolClkError_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Error vector magnitude of received signal on PUSCH, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmRmsPusch", LteTddMeasID.EvmRmsPusch)]
        public float EvmRmsPusch
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Evm_Rms_Pusch_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Error vector magnitude of received signal on PUSCH, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmRmsPusch", LteTddMeasID.EvmRmsPusch, true)]
        public float GetEvmRmsPusch(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_Evm_Rms_Pusch_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Error vector magnitude of received signal on PUCCH, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmRmsPucch", LteTddMeasID.EvmRmsPucch)]
        public float EvmRmsPucch
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Evm_Rms_Pucch_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Error vector magnitude of received signal on PUCCH, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmRmsPucch", LteTddMeasID.EvmRmsPucch, true)]
        public float GetEvmRmsPucch(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_Evm_Rms_Pucch_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Error vector magnitude of received signal on DMRS, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmRmsDmrs", LteTddMeasID.EvmRmsDmrs)]
        public float EvmRmsDmrs
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Evm_Rms_Dmrs_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Error vector magnitude of received signal on DMRS, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmRmsDmrs", LteTddMeasID.EvmRmsDmrs, true)]
        public float GetEvmRmsDmrs(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_Evm_Rms_Dmrs_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Error vector magnitude of received signal on SRS, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmRmsSrs", LteTddMeasID.EvmRmsSrs)]
        public float EvmRmsSrs
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Evm_Rms_Srs_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Error vector magnitude of received signal on SRS, over all subframes and symbols, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("EvmRmsSrs", LteTddMeasID.EvmRmsSrs, true)]
        public float GetEvmRmsSrs(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_Evm_Rms_Srs_GetValue(Handle, type, out result));
            return result;
        }            

        /// <summary>
        /// Magnitude error of received signal on all allocated resource blocks for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised 
        /// to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorRms", LteTddMeasID.MagnitudeErrorRms)]
        public float MagnitudeErrorRms
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeError_Rms_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Magnitude error of received signal on all allocated resource blocks for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised 
        /// to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorRms", LteTddMeasID.MagnitudeErrorRms, true)]
        public float GetMagnitudeErrorRms(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeError_Rms_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Magnitude error of received signal on all allocated, reserved and enabled carriers for all subframes and symbols for all antenna ports. Excludes any unallocated (and unenabled) 
        /// carriers from contributing to the magnitude error result. Can also be compared with the aggregate magnitude error results when all carriers are enabled and allocated (e.g. to 
        /// verify that the magnitude error contribution from unallocated carriers is nominal), for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorNonAllocatedCarriers", LteTddMeasID.MagnitudeError_NonAllocatedCarriers)]
        public float MagnitudeErrorNonAllocatedCarriers
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeError_NonAllocatedCarriers_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Magnitude error of received signal on all allocated, reserved and enabled carriers for all subframes and symbols for all antenna ports. Excludes any unallocated (and unenabled) 
        /// carriers from contributing to the magnitude error result. Can also be compared with the aggregate magnitude error results when all carriers are enabled and allocated (e.g. to 
        /// verify that the magnitude error contribution from unallocated carriers is nominal), for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorNonAllocatedCarriers", LteTddMeasID.MagnitudeError_NonAllocatedCarriers, true)]
        public float GetMagnitudeErrorNonAllocatedCarriers(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeError_NonAllocatedCarriers_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Magnitude error of received signal on PUSCH for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorRmsPusch", LteTddMeasID.MagnitudeErrorRmsPusch)]
        public float MagnitudeErrorRmsPusch
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeError_Rms_Pusch_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Magnitude error of received signal on PUSCH for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorRmsPusch", LteTddMeasID.MagnitudeErrorRmsPusch, true)]
        public float GetMagnitudeErrorRmsPusch(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeError_Rms_Pusch_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Magnitude error of received signal on PUCCH for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorRmsPucch", LteTddMeasID.MagnitudeErrorRmsPucch)]
        public float MagnitudeErrorRmsPucch
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeError_Rms_Pucch_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Magnitude error of received signal on PUCCH for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorRmsPucch", LteTddMeasID.MagnitudeErrorRmsPucch, true)]
        public float GetMagnitudeErrorRmsPucch(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeError_Rms_Pucch_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Magnitude error of received signal on DMRS for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorRmsDmrs", LteTddMeasID.MagnitudeErrorRmsDmrs)]
        public float MagnitudeErrorRmsDmrs
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeError_Rms_Dmrs_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Magnitude error of received signal on DMRS for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorRmsDmrs", LteTddMeasID.MagnitudeErrorRmsDmrs, true)]
        public float GetMagnitudeErrorRmsDmrs(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeError_Rms_Dmrs_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Magnitude error of received signal on SRS for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorRmsSrs", LteTddMeasID.MagnitudeErrorRmsSrs)]
        public float MagnitudeErrorRmsSrs
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeError_Rms_Srs_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Magnitude error of received signal on SRS for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorRmsSrs", LteTddMeasID.MagnitudeErrorRmsSrs, true)]
        public float GetMagnitudeErrorRmsSrs(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeError_Rms_Srs_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Phase error of received signal on all allocated resource blocks for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised 
        /// to 0.0dB. The phase errors are reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorRms", LteTddMeasID.PhaseErrorRms)]
        public float PhaseErrorRms
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_PhaseError_Rms_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Phase error of received signal on all allocated resource blocks for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised 
        /// to 0.0dB. The phase errors are reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorRms", LteTddMeasID.PhaseErrorRms, true)]
        public float GetPhaseErrorRms(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseError_Rms_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Phase error of received signal on all allocated, reserved and enabled carriers for all subframes and symbols for all antenna ports. Excludes any unallocated (and unenabled) carriers 
        /// from contributing to the phase error result. Can also be compared with the aggregate phase error results when all carriers are enabled and allocated (e.g. to verify that the phase 
        /// error contribution from unallocated carriers is nominal), for antenna zero the carrier power (dBm) is normalised to 0.0dB. The phase errors are reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorNonAllocatedCarriers", LteTddMeasID.PhaseError_NonAllocatedCarriers)]
        public float PhaseErrorNonAllocatedCarriers
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_PhaseError_NonAllocatedCarriers_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Phase error of received signal on all allocated, reserved and enabled carriers for all subframes and symbols for all antenna ports. Excludes any unallocated (and unenabled) carriers 
        /// from contributing to the phase error result. Can also be compared with the aggregate phase error results when all carriers are enabled and allocated (e.g. to verify that the phase 
        /// error contribution from unallocated carriers is nominal), for antenna zero the carrier power (dBm) is normalised to 0.0dB. The phase errors are reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorNonAllocatedCarriers", LteTddMeasID.PhaseError_NonAllocatedCarriers, true)]
        public float GetPhaseErrorNonAllocatedCarriers(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseError_NonAllocatedCarriers_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Phase error of received signal on PUSCH for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB. The phase errors are 
        /// reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorRmsPusch", LteTddMeasID.PhaseErrorRmsPusch)]
        public float PhaseErrorRmsPusch
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_PhaseError_Rms_Pusch_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Phase error of received signal on PUSCH for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB. The phase errors are 
        /// reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorRmsPusch", LteTddMeasID.PhaseErrorRmsPusch, true)]
        public float GetPhaseErrorRmsPusch(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseError_Rms_Pusch_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Phase error of received signal on PUCCH for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB. The phase errors are 
        /// reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorRmsPucch", LteTddMeasID.PhaseErrorRmsPucch)]
        public float PhaseErrorRmsPucch
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_PhaseError_Rms_Pucch_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Phase error of received signal on PUCCH for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB. The phase errors are 
        /// reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorRmsPucch", LteTddMeasID.PhaseErrorRmsPucch, true)]
        public float GetPhaseErrorRmsPucch(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseError_Rms_Pucch_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Phase error of received signal on DMRS for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB. The phase errors are 
        /// reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorRmsDmrs", LteTddMeasID.PhaseErrorRmsDmrs)]
        public float PhaseErrorRmsDmrs
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_PhaseError_Rms_Dmrs_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Phase error of received signal on DMRS for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB. The phase errors are 
        /// reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorRmsDmrs", LteTddMeasID.PhaseErrorRmsDmrs, true)]
        public float GetPhaseErrorRmsDmrs(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseError_Rms_Dmrs_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Phase error of received signal on SRS for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB. The phase errors are 
        /// reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorRmsSrs", LteTddMeasID.PhaseErrorRmsSrs)]
        public float PhaseErrorRmsSrs
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_PhaseError_Rms_Srs_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Phase error of received signal on SRS for all subframes and symbols for all antenna ports, for antenna zero the carrier power (dBm) is normalised to 0.0dB. The phase errors are 
        /// reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorRmsSrs", LteTddMeasID.PhaseErrorRmsSrs, true)]
        public float GetPhaseErrorRmsSrs(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseError_Rms_Srs_GetValue(Handle, type, out result));
            return result;
        }            

        /// <summary>
        /// x-axis symbol indexed EVM of equalized waveform race vs. symbol over all subframes, for antenna zero the carrier power (dBm) is normalised to 0.0dB. For a multi-subframe 
        /// signal the x-axis over two or more slots.
        ///</summary>        
        [LteTdd.LteTddResult("EvmVsSymbol", LteTddMeasID.EvmVsSymbol, Trace = true)]
        public TraceData GetEvmVsSymbolTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_EvmVsSymbol_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_EvmVsSymbol_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis symbol indexed EVM of equalized waveform race vs. symbol over all subframes, for antenna zero the carrier power (dBm) is normalised to 0.0dB. For a multi-subframe 
        /// signal the x-axis over two or more slots.
        ///</summary>        
        [LteTdd.LteTddResult("EvmVsSymbol", LteTddMeasID.EvmVsSymbol, true, Trace = true)]
        public TraceData GetEvmVsSymbolTrace(ResultType resultType)
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_EvmVsSymbol_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_EvmVsSymbol_GetTraceValue(Handle, resultType, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis carrier indexed EVM of equalized waveform race vs. carrier over all subframes, for antenna zero the carrier power (dBm) is normalised to 0.0dB. Non-allocated carriers are 
        /// still included for a given slot.
        ///</summary>        
        [LteTdd.LteTddResult("EvmVsCarrier", LteTddMeasID.EvmVsCarrier, Trace = true)]
        public TraceData GetEvmVsCarrierTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_EvmVsCarrier_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_EvmVsCarrier_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis carrier indexed EVM of equalized waveform race vs. carrier over all subframes, for antenna zero the carrier power (dBm) is normalised to 0.0dB. Non-allocated carriers are 
        /// excluded.
        ///</summary>        
        [LteTdd.LteTddResult("EvmVsCarrierExcNonAllocCarriers", LteTddMeasID.EvmVsCarrierExcNonAllocCarriers, Trace = true)]
        public TraceData GetEvmVsCarrierExcNonAllocCarriersTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_EvmVsCarrierExcNonAllocCarriers_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_EvmVsCarrierExcNonAllocCarriers_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis carrier indexed EVM of equalized waveform race vs. carrier with RMS used instead of mean over all subframes, for antenna zero the carrier power (dBm) is normalised to 0.0dB. 
        /// Non-allocated carriers are still included for a given slot.
        ///</summary>        
        [LteTdd.LteTddResult("EvmRmsVsCarrier", LteTddMeasID.EvmRmsVsCarrier, Trace = true)]
        public TraceData GetEvmRmsVsCarrierTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_EvmRmsVsCarrier_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_EvmRmsVsCarrier_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis carrier indexed EVM of equalized waveform race vs. carrier with RMS used instead of mean over all subframes, for antenna zero the carrier power (dBm) is normalised to 
        /// 0.0dB. Non-allocated carriers are excluded.
        ///</summary>        
        [LteTdd.LteTddResult("EvmRmsVsCarrierExcNonAllocCarriers", LteTddMeasID.EvmRmsVsCarrierExcNonAllocCarriers, Trace = true)]
        public TraceData GetEvmRmsVsCarrierExcNonAllocCarriersTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_EvmRmsVsCarrierExcNonAllocCarriers_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_EvmRmsVsCarrierExcNonAllocCarriers_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis symbol indexed magnitude error of received signal over the Rows of Subcarriers, for antenna zero the carrier power (dBm) is normalised to 0.0dB. The symbols are relative 
        /// from the start of the measured intervals.
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorVsSymbol", LteTddMeasID.MagnitudeErrorVsSymbol, Trace = true)]
        public TraceData GetMagnitudeErrorVsSymbolTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeErrorVsSymbol_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeErrorVsSymbol_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis symbol indexed magnitude error of received signal over the Rows of Subcarriers, for antenna zero the carrier power (dBm) is normalised to 0.0dB. The symbols are relative 
        /// from the start of the measured intervals.
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorVsSymbol", LteTddMeasID.MagnitudeErrorVsSymbol, true, Trace = true)]
        public TraceData GetMagnitudeErrorVsSymbolTrace(ResultType resultType)
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeErrorVsSymbol_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeErrorVsSymbol_GetTraceValue(Handle, resultType, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis carrier indexed magnitude error of received signal over all symbols for all carriers, for antenna zero carrier power (dBm) is normalised to 0.0dB. Non-allocated carriers 
        /// are still included for a given slot.
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorVsCarrier", LteTddMeasID.MagnitudeErrorVsCarrier, Trace = true)]
        public TraceData GetMagnitudeErrorVsCarrierTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeErrorVsCarrier_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeErrorVsCarrier_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis carrier indexed RMS magnitude error of received signal over all symbols for all carriers, for antenna zero carrier power (dBm) is normalised to 0.0dB. Non-allocated 
        /// carriers are still included for a given slot.
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorRmsVsCarrier", LteTddMeasID.MagnitudeErrorRmsVsCarrier, Trace = true)]
        public TraceData GetMagnitudeErrorRmsVsCarrierTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeErrorRmsVsCarrier_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeErrorRmsVsCarrier_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis carrier indexed magnitude error of received signal over all symbols for all carriers, for antenna zero carrier power (dBm) is normalised to 0.0dB. Non-allocated 
        /// carriers are excluded.
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorVsCarrierExcNonAllocCarriers", LteTddMeasID.MagnitudeErrorVsCarrierExcNonAllocCarriers, Trace = true)]
        public TraceData GetMagnitudeErrorVsCarrierExcNonAllocCarriersTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeErrorVsCarrierExcNonAllocCarriers_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeErrorVsCarrierExcNonAllocCarriers_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis carrier indexed RMS magnitude error of received signal over all symbols for all carriers, for antenna zero carrier power (dBm) is normalised to 0.0dB. Non-allocated 
        /// carriers are excluded.
        ///</summary>        
        [LteTdd.LteTddResult("MagnitudeErrorRmsVsCarrierExcNonAllocCarriers", LteTddMeasID.MagnitudeErrorRmsVsCarrierExcNonAllocCarriers, Trace = true)]
        public TraceData GetMagnitudeErrorRmsVsCarrierExcNonAllocCarriersTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeErrorRmsVsCarrierExcNonAllocCarriers_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_MagnitudeErrorRmsVsCarrierExcNonAllocCarriers_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis symbol indexed phase error of received signal relative to the reference demodulation (fixed + delay) the RF carrier (at the symbol rate), for antenna zero the carrier 
        /// power (dBm) is normalised to 0.0dB. The symbols are relative from the start of the measured intervals. The phase errors are reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorVsSymbol", LteTddMeasID.PhaseErrorVsSymbol, Trace = true)]
        public TraceData GetPhaseErrorVsSymbolTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseErrorVsSymbol_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseErrorVsSymbol_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis symbol indexed phase error of received signal relative to the reference demodulation (fixed + delay) the RF carrier (at the symbol rate), for antenna zero the carrier 
        /// power (dBm) is normalised to 0.0dB. The symbols are relative from the start of the measured intervals. The phase errors are reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorVsSymbol", LteTddMeasID.PhaseErrorVsSymbol, true, Trace = true)]
        public TraceData GetPhaseErrorVsSymbolTrace(ResultType resultType)
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseErrorVsSymbol_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseErrorVsSymbol_GetTraceValue(Handle, resultType, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis carrier indexed phase error of received signal over all symbols relative to the RF carrier for all carriers, for antenna zero carrier power (dBm) is normalised to 0.0dB. 
        /// Non-allocated carriers are still included for a given slot. The phase errors are reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorVsCarrier", LteTddMeasID.PhaseErrorVsCarrier, Trace = true)]
        public TraceData GetPhaseErrorVsCarrierTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseErrorVsCarrier_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseErrorVsCarrier_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis carrier indexed RMS phase error of received signal over all symbols relative to the RF carrier for all carriers, for antenna zero carrier power (dBm) is normalised 
        /// to 0.0dB. Non-allocated carriers are still included for a given slot. The phase errors are reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorRmsVsCarrier", LteTddMeasID.PhaseErrorRmsVsCarrier, Trace = true)]
        public TraceData GetPhaseErrorRmsVsCarrierTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseErrorRmsVsCarrier_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseErrorRmsVsCarrier_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis carrier indexed phase error of received signal over all symbols relative to the RF carrier for all carriers, for antenna zero carrier power (dBm) is normalised to 0.0dB. 
        /// Non-allocated carriers are excluded. The phase errors are reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorVsCarrierExcNonAllocCarriers", LteTddMeasID.PhaseErrorVsCarrierExcNonAllocCarriers, Trace = true)]
        public TraceData GetPhaseErrorVsCarrierExcNonAllocCarriersTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseErrorVsCarrierExcNonAllocCarriers_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseErrorVsCarrierExcNonAllocCarriers_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis carrier indexed RMS phase error of received signal over all symbols relative to the RF carrier for all carriers, for antenna zero carrier power (dBm) is normalised 
        /// to 0.0dB. Non-allocated carriers are excluded. The phase errors are reported in radians.
        ///</summary>        
        [LteTdd.LteTddResult("PhaseErrorRmsVsCarrierExcNonAllocCarriers", LteTddMeasID.PhaseErrorRmsVsCarrierExcNonAllocCarriers, Trace = true)]
        public TraceData GetPhaseErrorRmsVsCarrierExcNonAllocCarriersTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseErrorRmsVsCarrierExcNonAllocCarriers_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_PhaseErrorRmsVsCarrierExcNonAllocCarriers_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// IQ plane PSK constellation diagram of detected symbols at equalizer output over all slots and symbols, showing their expected clustering distribution around the QPSK or 
        /// QAM grid points and any associated error from other non-corrected RF degradations remaining since the last equalisation. For a multi-subframe signal the constellation is 
        /// plotted for each symbol over two or more subframes, using I on the X axis and Q on the Y axis.
        ///</summary>        
        [LteTdd.LteTddResult("Constellation", LteTddMeasID.Constellation, Trace = true)]
        public TraceData GetConstellationTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_Constellation_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_Constellation_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }
        
        /// <summary>
        /// IQ plane PSK constellation diagram of detected symbols at equalizer output over all slots and symbols, showing their expected clustering distribution around the QPSK or 
        /// QAM grid points and any associated error from other non-corrected RF degradations remaining since the last equalisation, excluding non-allocated carriers. For a multi-subframe 
        /// signal the constellation is plotted for each symbol over two or more subframes, using I on the X axis and Q on the Y axis.
        ///</summary>        
        [LteTdd.LteTddResult("ConstellationExcNonAllocCarriers", LteTddMeasID.ConstellationExcNonAllocCarriers, Trace = true)]
        public TraceData GetConstellationExcNonAllocCarriersTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_ConstellationExcNonAllocCarriers_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_ConstellationExcNonAllocCarriers_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }
        
        /// <summary>
        /// x-axis power indexed Complementary Cumulative Distribution Function (CCDF) for all slots and symbols. The power levels are relative to the mean power, where 0dB is equal to 
        /// the mean power, so negative power indicates the nth percentile of power exceeding PdB levels below the mean power. CCDF probabilities can be computed from 
        /// Prob{nth sample exceeds P dB} = (count{CCDF > P}/count{F}) * 100.0 where CCDF can be a rolling mean or point estimate, CCDF > P is the total number of samples in the CCDF 
        /// with values greater than the power level which is defined using CCDF.
        ///</summary>        
        [LteTdd.LteTddResult("Ccdf", LteTddMeasID.Ccdf, Trace = true)]
        public TraceData GetCcdfTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_Ccdf_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_Ccdf_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// Gets Uplink Spectrum Flatness, nth subframe
        /// </summary>
        /// <param name="slotOffset">Offset of the slot to get</param>
        /// <returns>The Spectrum Flatness TraceData</returns>
        [LteTdd.LteTddResult("UplinkSpectrumFlatness", LteTddMeasID.SpectrumFlatness, Trace=true)]
        public TraceData GetUplinkSpectrumFlatnessTrace(
            [ParameterRange(typeof(int),MinValue="0",Count="TotalAnalyzedSlots")]
            int slotOffset)
        {
            int traceLen;
            // Flatness traces are per slot, so the length must be read for the same slotOffset.
            // Different slots can return different lengths.
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_GetTraceLength(Handle, slotOffset, out traceLen));
            double[] xdata = new double[traceLen];
            double[] ydata = new double[traceLen];
            // The slotOffset passed here must be the one used for the length query, or the buffers
            // may not fit.
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_GetTrace(
                Handle, slotOffset, xdata, ydata, traceLen));
            return new TraceData(xdata, ydata);
        }

        /// <summary>
        /// Gets Uplink Spectrum Flatness Lower Limit, nth subframe
        /// </summary>
        /// <param name="slotOffset">Offset of the slot to get</param>
        /// <returns>The Spectrum Flatness Lower Limit TraceData</returns>
        [LteTdd.LteTddResult("UplinkSpectrumFlatnessLowerLimit", LteTddMeasID.SpectrumFlatnessLowerLimit, Trace = true)]
        public TraceData GetUplinkSpectrumFlatnessLowerLimitTrace(
            [ParameterRange(typeof(int), MinValue = "0", Count = "TotalAnalyzedSlots")]
            int slotOffset)
        {
            int traceLen;
            // The length is read for the chosen slot. The attribute limits slotOffset to the range
            // 0 up to TotalAnalyzedSlots.
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_LowerLimit_GetTraceLength(Handle, slotOffset, out traceLen));
            double[] xdata = new double[traceLen];
            double[] ydata = new double[traceLen];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_LowerLimit_GetTrace(
                Handle, slotOffset, xdata, ydata, traceLen));
            return new TraceData(xdata, ydata);
        }

        /// <summary>
        /// Gets Uplink Spectrum Flatness Upper Limit, nth subframe
        /// </summary>
        /// <param name="slotOffset">Offset of the slot to get</param>
        /// <returns>The Spectrum Flatness Upper Limit TraceData</returns>
        [LteTdd.LteTddResult("UplinkSpectrumFlatnessUpperLimit", LteTddMeasID.SpectrumFlatnessUpperLimit, Trace = true)]
        public TraceData GetUplinkSpectrumFlatnessUpperLimitTrace(
            [ParameterRange(typeof(int), MinValue = "0", Count = "TotalAnalyzedSlots")]
            int slotOffset)
        {
            int traceLen;
            // The length is read for the chosen slot, the same as the lower-limit trace.
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_UpperLimit_GetTraceLength(Handle, slotOffset, out traceLen));
            double[] xdata = new double[traceLen];
            double[] ydata = new double[traceLen];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_UpperLimit_GetTrace(
                Handle, slotOffset, xdata, ydata, traceLen));
            return new TraceData(xdata, ydata);
        }

        /// <summary>
        /// Gets (nth Subframe) All range ripple results are valid
        /// </summary>
        /// <returns>All range ripple results are valid</returns>
        [LteTdd.LteTddResult("UplinkSpectrumFlatnessValid", LteTddMeasID.SpectrumFlatnessPassFail)]
        public bool[] GetUplinkSpectrumFlatnessValid()
        {
            // The buffer is sized from NumberOfAnalyzedSlots, which is one extra native call, and
            // the native side is told its length. The range readers further down size from
            // TotalAnalyzedSlots instead, so arrays from these two groups can differ in length for
            // the same results.
            int[] tmpdata = new int[NumberOfAnalyzedSlots];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_GetValid(Handle, tmpdata, tmpdata.Length));
            bool[] computed = new bool[tmpdata.Length];
            for (int i = 0; i < tmpdata.Length; i++)
            {
                // The native side reports flags as integers, and any non-zero value counts as
                // true, not only 1. For example, { 0, 1, 2 } becomes { false, true, true }.
                computed[i] = tmpdata[i] != 0;
            }
            return computed;
        }

        /// <summary>
        /// Gets (nth subframe) Uplink Spectrum Flatness Pass/Fail
        /// </summary>
        /// <returns>Uplink Spectrum Flatness Pass/Fail</returns>
        [LteTdd.LteTddResult("UplinkSpectrumFlatnessPassFail", LteTddMeasID.SpectrumFlatnessPassFail)]
        public bool[] GetUplinkSpectrumFlatnessPassFail()
        {
            // This array is sized by NumberOfAnalyzedSlots, so it has one entry per analysed slot,
            // in the order the native side fills them.
            int[] tmpdata = new int[NumberOfAnalyzedSlots];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_GetPassFail(Handle, tmpdata, tmpdata.Length));
            bool[] computed = new bool[tmpdata.Length];
            for (int i = 0; i < tmpdata.Length; i++)
            {
                // Any non-zero integer maps to true (pass), and zero maps to false.
                computed[i] = tmpdata[i] != 0;
            }
            return computed;
        }

        /// <summary>
        /// Gets (nth subframe) Uplink Spectrum Flatness Lower Pass/Fail
        /// </summary>
        /// <returns>Uplink Spectrum Flatness Lower Pass/Fail</returns>
        [LteTdd.LteTddResult("UplinkSpectrumFlatnessLowerPassFail", LteTddMeasID.SpectrumFlatnessLowerPassFail)]
        public bool[] GetUplinkSpectrumFlatnessLowerPassFail()
        {
            // This array is sized by NumberOfAnalyzedSlots, the same as the other flatness
            // pass/fail readers.
            int[] tmpdata = new int[NumberOfAnalyzedSlots];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Lower_GetPassFail(Handle, tmpdata, tmpdata.Length));
            bool[] computed = new bool[tmpdata.Length];
            for (int i = 0; i < tmpdata.Length; i++)
            {
                // Any non-zero integer maps to true, and zero maps to false.
                computed[i] = tmpdata[i] != 0;
            }
            return computed;
        }

        /// <summary>
        /// Gets (nth subframe) Uplink Spectrum Flatness Upper Pass/Fail
        /// </summary>
        /// <returns>Uplink Spectrum Flatness Upper Pass/Fail</returns>
        [LteTdd.LteTddResult("UplinkSpectrumFlatnessUpperPassFail", LteTddMeasID.SpectrumFlatnessUpperPassFail)]
        public bool[] GetUplinkSpectrumFlatnessUpperPassFail()
        {
            // This array is sized by NumberOfAnalyzedSlots, the same as the other flatness
            // pass/fail readers.
            int[] tmpdata = new int[NumberOfAnalyzedSlots];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Upper_GetPassFail(Handle, tmpdata, tmpdata.Length));
            bool[] computed = new bool[tmpdata.Length];
            for (int i = 0; i < tmpdata.Length; i++)
            {
                // Any non-zero integer maps to true, and zero maps to false.
                computed[i] = tmpdata[i] != 0;
            }
            return computed;
        }

        /// <summary>
        /// Gets (nth subframe) Uplink Spectrum Flatness Range Ripple
        /// </summary>
        /// <returns>Uplink Spectrum Flatness Range Ripple</returns>
        [LteTdd.LteTddResult("UplinkSpectrumFlatnessRangeRipple", LteTddMeasID.SpectrumFlatnessRangeRipple)]
        public float[] GetUplinkSpectrumFlatnessRangeRipple(LteTddUplinkSpectrumFlatnessRange ranges)
        {
            // Range results are sized by TotalAnalyzedSlots, not by NumberOfAnalyzedSlots, so
            // there is one value per slot in the measurement. The ranges argument selects which
            // ripple range is read.
            float[] rippleData = new float[TotalAnalyzedSlots];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Range_Ripple_Get(
                Handle, ranges, rippleData, rippleData.Length));
            return rippleData;
        }

        /// <summary>
        /// Gets (nth Subframe) Uplink Spectrum Flatness Range Pass/Fail
        /// </summary>
        /// <returns>Uplink Spectrum Flatness Range Pass/Fail</returns>
        [LteTdd.LteTddResult("UplinkSpectrumFlatnessRangePassFail", LteTddMeasID.SpectrumFlatnessRangePassFail)]
        public bool[] GetUplinkSpectrumFlatnessRangePassFail(LteTddUplinkSpectrumFlatnessRange ranges)
        {
            // This array is sized by TotalAnalyzedSlots, matching the ripple reader for the same
            // range.
            int[] tmpdata = new int[TotalAnalyzedSlots];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Range_PassFail_Get(
                Handle, ranges, tmpdata, tmpdata.Length));
            bool[] computed = new bool[tmpdata.Length];
            for (int i = 0; i < tmpdata.Length; i++)
            {
                // Any non-zero integer maps to true, and zero maps to false.
                computed[i] = tmpdata[i] != 0;
            }
            return computed;
        }

        /// <summary>
        /// Gets (nth Subframe) Uplink Spectrum Flatness Range Valid
        /// </summary>
        /// <returns>Uplink Spectrum Flatness Range Valid</returns>
        [LteTdd.LteTddResult("UplinkSpectrumFlatnessRangeValid", LteTddMeasID.SpectrumFlatnessRangeValid)]
        public bool[] GetUplinkSpectrumFlatnessRangeValid(LteTddUplinkSpectrumFlatnessRange ranges)
        {
            // This array is sized by TotalAnalyzedSlots, matching the other range readers.
            int[] tmpdata = new int[TotalAnalyzedSlots];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SpectrumFlatness_Range_Valid_Get(
                Handle, ranges, tmpdata, tmpdata.Length));
            bool[] computed = new bool[tmpdata.Length];
            for (int i = 0; i < tmpdata.Length; i++)
            {
                // Any non-zero integer maps to true, and zero maps to false.
                computed[i] = tmpdata[i] != 0;
            }
            return computed;
        }

        /// <summary>
        /// Estimated start location of the uplink PRACH reference signal in the slot relative to extended CP duration in nanoseconds. Allowed start 
        /// position is between -RefTime to SlotDuration+RefTime. PrachStartPosition is used in uplink PRACH measurement and result to remove frequency 
        /// dependent delay
        ///</summary>
        [LteTdd.LteTddResult("PrachStartPosition", LteTddMeasID.PrachStartPosition)]
        public double PrachStartPosition
        {
            get
            {
                double result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Prach_StartPosition_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Estimated preamble sequence index in the range 0 to 63
        ///</summary>
        [LteTdd.LteTddResult("PrachPreambleID", LteTddMeasID.PrachPreambleID)]
        public int PrachPreambleID
        {
            get
            {
                int result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Prach_PreambleID_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// PRACH preamble format as defined in 3GPP TS 36.211 V8.7.0 standard.
        ///</summary>
        [LteTdd.LteTddResult("PrachPreambleFormat", LteTddMeasID.PrachPreambleFormat)]
        public int PrachPreambleFormat
        {
            get
            {
                int result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Prach_PreambleFormat_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// On power reported for PRACH transmissions.
        ///</summary>
        [LteTdd.LteTddResult("PrachOnPower", LteTddMeasID.PrachOnPower)]
        public float PrachOnPower
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Prach_OnPower_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// On power reported for PRACH transmissions.
        ///</summary>
        [LteTdd.LteTddResult("PrachOnPower", LteTddMeasID.PrachOnPower, true)]
        public float GetPrachOnPower(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_Prach_OnPower_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Mean power in time mask measurement time markers 1) to 2)
        ///</summary>
        [LteTdd.LteTddResult("PrachLeadingOffPower", LteTddMeasID.PrachLeadingOffPower)]
        public float PrachLeadingOffPower
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Prach_LeadingOffPower_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Mean power in time mask measurement time markers 1) to 2)
        ///</summary>
        [LteTdd.LteTddResult("PrachLeadingOffPower", LteTddMeasID.PrachLeadingOffPower, true)]
        public float GetPrachLeadingOffPower(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_Prach_LeadingOffPower_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Mean PRACH power over preamble part of PRACH transmissions.
        ///</summary>
        [LteTdd.LteTddResult("PrachTrailingOffPower", LteTddMeasID.PrachTrailingOffPower)]
        public float PrachTrailingOffPower
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Prach_TrailingOffPower_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Mean PRACH power over preamble part of PRACH transmissions.
        ///</summary>
        [LteTdd.LteTddResult("PrachTrailingOffPower", LteTddMeasID.PrachTrailingOffPower, true)]
        public float GetPrachTrailingOffPower(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_Prach_TrailingOffPower_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Mean power in time mask measurement time markers 9) to 10)
        ///</summary>
        [LteTdd.LteTddResult("PrachTrailingGapOffPower", LteTddMeasID.PrachTrailingGapOffPower)]
        public float PrachTrailingGapOffPower
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Prach_TrailingGapOffPower_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Mean power in time mask measurement time markers 9) to 10)
        ///</summary>
        [LteTdd.LteTddResult("PrachTrailingGapOffPower", LteTddMeasID.PrachTrailingGapOffPower, true)]
        public float GetPrachTrailingGapOffPower(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureLteTddDll_Prach_TrailingGapOffPower_GetValue(Handle, type, out result));
            return result;
        }

        /// <summary>
        /// Offset of the PRACH frequency allocation in resource block units relative to the DC carrier. A negative value will indicate the allocation is 
        /// occurring at an offset lower than the DC carrier. This value is affected by LteTddConfig::PreferredPrachSubcarrierOffset and by 
        /// LteTddConfig::PreferredPrachBwOverride, which can selectively mask the initiation of PRACH measurement.
        ///</summary>
        [LteTdd.LteTddResult("PrachRBOffset", LteTddMeasID.PrachRBOffset)]        
        public int PrachRBOffset
        {
            get
            {
                int result;
                Utility.CheckError(Imports.afMeasureLteTddDll_Prach_RBOffset_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// Overall TS 36.101 In-Band Emissions pass/fail criteria.
        ///</summary>
        [LteTdd.LteTddResult("UplinkInBandEmissionsOverallPassFail", LteTddMeasID.InBandEmissionsOverallPassFail)]
        public PassFailResult UplinkInBandEmissionsOverallPassFail
        {
            get
            {
                PassFailResult result;
                // The native side writes the enum value directly through the out parameter.
                Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_InBandEmissions_OverallPassFail_Get(Handle, out result));
                return result;
            }
        }

        /// <summary>
        /// TS 36.101 In-Band Emissions pass/fail result.
        ///</summary>
        [LteTdd.LteTddResult("UplinkInBandEmissionsPassFail", LteTddMeasID.InBandEmissionsPassFail)]
        public void GetUplinkInBandEmissionsPassFail(out PassFailResult[] passFail)
        {
            // The array is sized by NumberOfAnalyzedSlots and assigned before the native call. If
            // CheckError throws, the caller never receives it.
            passFail = new PassFailResult[NumberOfAnalyzedSlots];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_InBandEmissions_PassFail_Get(Handle, passFail, passFail.Length));
        }

        /// <summary>
        /// Subframe indexed (up to 6 returned) first failure resource block frequency with IQEvmLteConfig::InBandEmissionsResolutionBandwidth, conforming 
        /// to TS 36.101, subclause 6.5.2.3.4/5.
        ///</summary>
        [LteTdd.LteTddResult("UplinkInBandEmissionsFailRB", LteTddMeasID.InBandEmissionsFailRB)]
        public void GetUplinkInBandEmissionsFailRB(out int[] failRB)
        {
            // There is one fail resource-block entry per analysed slot, in the same sizing as the
            // pass/fail array.
            failRB = new int[NumberOfAnalyzedSlots];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_InBandEmissions_FailRB_Get(Handle, failRB, failRB.Length));
        }

        /// <summary>
        /// Subframe indexed (up to 6 returned) failure resource block power with IQEvmLteConfig::InBandEmissionsResolutionBandwidth.
        ///</summary>
        [LteTdd.LteTddResult("UplinkInBandEmissionsFailLevel", LteTddMeasID.InBandEmissionsFailLevel)]
        public void GetUplinkInBandEmissionsFailLevel(out float[] failLevel)
        {
            // There is one fail level per analysed slot, in the same sizing as the pass/fail
            // array.
            failLevel = new float[NumberOfAnalyzedSlots];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_InBandEmissions_FailLevel_Get(Handle, failLevel, failLevel.Length));
        }

        /// <summary>
        /// x-axis sample indexed capture instantaneous power waveform inclusive of Guard Period (GP), Downlink components, Uplink components, extended cyclic 
        /// prefix, and Guard Band (GB) as specified by LteTddConfig::PowerVsTimeDuration centered on the measured time mask. When LteTddConfig::StandAloneCapture 
        /// is TRUE, then no valid time mask is required.
        ///</summary>        
        [LteTdd.LteTddResult("CapturePowerVsTime", LteTddMeasID.CapturePowerVsTime, Trace = true)]
        public TraceData GetCapturePowerVsTimeTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_CapturePowerVsTime_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_CapturePowerVsTime_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis sample indexed capture instantaneous power waveform inclusive of Guard Period (GP), Downlink components, Uplink components, extended cyclic prefix, 
        /// and Guard Band (GB) as specified by LteTddConfig::PowerVsTimeDuration centered on the measured time mask. When LteTddConfig::StandAloneCapture is TRUE, 
        /// then no valid time mask is required.
        ///</summary>        
        [LteTdd.LteTddResult("CapturePowerVsTime", LteTddMeasID.CapturePowerVsTime, true, Trace = true)]
        public TraceData GetCapturePowerVsTimeTrace(ResultType resultType)
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_CapturePowerVsTime_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_CapturePowerVsTime_GetTraceValue(Handle, resultType, xValues, yValues, count));
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis sample indexed PRACH instantaneous power waveform inclusive of PRACH transmission and PRACH and Guard Period (PGP) relative to UE PRACH reference 
        /// burst start time centered about displayed PRACH.
        ///</summary>        
        [LteTdd.LteTddResult("PrachPowerVsTime", LteTddMeasID.PrachPowerVsTime, Trace = true)]
        public TraceData GetPrachPowerVsTimeTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PrachPowerVsTime_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_PrachPowerVsTime_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis sample indexed PRACH instantaneous power waveform inclusive of PRACH transmission and PRACH and Guard Period (PGP) relative to UE PRACH reference 
        /// burst start time centered about displayed PRACH.
        ///</summary>        
        [LteTdd.LteTddResult("PrachPowerVsTime", LteTddMeasID.PrachPowerVsTime, true, Trace = true)]
        public TraceData GetPrachPowerVsTimeTrace(ResultType resultType)
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_PrachPowerVsTime_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_PrachPowerVsTime_GetTraceValue(Handle, resultType, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis frequency indexed Uplink in-band emission power results.
        ///</summary>
        [LteTdd.LteTddResult("UplinkInBandEmissions", LteTddMeasID.InBandEmissions, Trace = true)]
        public TraceData GetUplinkInBandEmissionsTrace(
            [ParameterRange(typeof(int), MinValue = "0", Count = "TotalAnalyzedSlots")]
            int slotOffset)
        {
            int count;
            // In-band emission traces are per slot, so the length is queried with the same
            // slotOffset that is used to read the trace.
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_InBandEmissions_GetTraceLength(Handle, slotOffset, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_InBandEmissions_GetTrace(Handle, slotOffset, xValues, yValues, count));
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis frequency indexed IsDataInBandEmissions() intra-operable in band emissions limits.
        ///</summary>
        [LteTdd.LteTddResult("UplinkInBandEmissionsLimits", LteTddMeasID.InBandEmissionsLimits, Trace = true)]
        public TraceData GetUplinkInBandEmissionsLimitsTrace(
            [ParameterRange(typeof(int), MinValue="0",Count="TotalAnalyzedSlots")]
            int slotOffset)
        {
            int count;
            // The limits trace is sized per slot. Its length is not assumed to equal the emissions
            // trace for that slot.
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_InBandEmissionsLimits_GetTraceLength(Handle, slotOffset, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_InBandEmissionsLimits_GetTrace(Handle, slotOffset, xValues, yValues, count));
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// x-axis symbol indexed time mask power vs. time measurement results.
        ///</summary>
        [LteTdd.LteTddResult("TimeMaskPowerVsTime", LteTddMeasID.TimeMaskPowerVsTime, Trace = true)]      
        public TraceData GetTimeMaskPowerVsTimeTrace()
        {
            int count;
            Utility.CheckError(Imports.afMeasureLteTddDll_TimeMaskPowerVsTime_GetTraceLength(Handle, out count));
            double[] xValues = new double[count];
            double[] yValues = new double[count];
            Utility.CheckError(Imports.afMeasureLteTddDll_TimeMaskPowerVsTime_GetTrace(Handle, xValues, yValues, count));	
            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// Extent of uplink allocation measured independent of PRACH, corresponding with LteTddConfig::ULNumRBs and LteTddConfig::ULOffsetRB.
        ///</summary>
        [LteTdd.LteTddResult("UplinkSubcarrierAllocation", LteTddMeasID.SubcarrierAllocation)]
        public void GetUplinkSubcarrierAllocation(out LteTddSubcarrierContentType[] contentType, out LteTddModulationType[] modType,
            out int[] subCarrierIndex, out int[] subCarrierCount)
        {
            // UplinkSubcarrierAllocationLength is a property backed by a native call, so each of
            // these four lines queries it again. All four arrays are meant to share one length,
            // and the native call is given only contentType.Length as the size for all of them.
            contentType = new LteTddSubcarrierContentType[UplinkSubcarrierAllocationLength];
            modType = new LteTddModulationType[UplinkSubcarrierAllocationLength];
            subCarrierIndex = new int[UplinkSubcarrierAllocationLength];
            subCarrierCount = new int[UplinkSubcarrierAllocationLength];
            // The four arrays are filled in parallel: entry i of each describes the same
            // allocation (content type, modulation, first subcarrier and subcarrier count).
            Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SubcarrierAllocation_Get(Handle, contentType, modType, subCarrierIndex,
                subCarrierCount, contentType.Length));
        }

        /// <summary>
        /// This is a private helper that only sizes the arrays in GetUplinkSubcarrierAllocation.
        /// Every read goes to the native library, and the value is not cached.
        /// </summary>
        [LteTdd.LteTddResult("UplinkSubcarrierAllocationLength")]
        int UplinkSubcarrierAllocationLength
        {
            get
            {
                int resultLength;
                Utility.CheckError(Imports.afMeasureLteTddDll_Uplink_SubcarrierAllocationLength_Get(Handle, out resultLength));
                return resultLength;
            }
        }

        /// <summary>
        /// Class for "ChannelRBCount" indexed results.
        /// </summary>
        [LteTdd.LteTddResult("ChannelRBCount", LteTddMeasID.ChannelRBCount)]
        public LteTddResults.ChannelRBCountCollection ChannelRBCount
        {
            get
            {
                // The collection is created on first access and then reused. It wraps this
                // object's own Handle rather than a new native handle, so it reads the same result
                // set as this object.
                if (m_channelRBCount == null)
                    m_channelRBCount = new ChannelRBCountCollection(this, Handle);
                return m_channelRBCount;
            }
        }

        /// <summary>
        /// Class for "ChannelPower" indexed results.
        /// </summary>
        [LteTdd.LteTddResult("ChannelPower", LteTddMeasID.ChannelPower)]
        public LteTddResults.ChannelPowerCollection ChannelPower
        {
            get
            {
                // The collection is created once and then reused, and it shares this object's
                // Handle. A duplicate made by GetDuplicateResults gets its own collection bound to
                // the duplicate's handle.
                if (m_channelPower == null)
                    m_channelPower = new ChannelPowerCollection(this, Handle);
                return m_channelPower;
            }
        }
        #endregion
        #endregion

        #region "Sub-Trigger Capture Results"

        LteTddCaptureData captureData = null;
        public LteTddCaptureData CaptureData
        {
            get
            {
                // The capture-data wrapper is created lazily on the same Handle and kept for the
                // life of this object.
                if (captureData == null)
                    captureData = new LteTddCaptureData(this, Handle);
                return captureData;
            }
        }
        #endregion
    }
}
