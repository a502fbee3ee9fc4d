using System;

using Fenmenia.PXI.Analysis.Common;


namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Class containing UmtsDownlink results
    /// </summary>
    public class UmtsDownlinkResults : UmtsDownlinkBase
    {
        /// <summary>
        /// The configuration passed in when the results object is created; no member shown here
        /// reads it.
        /// </summary>
        UmtsDownlinkConfiguration configuration;
        /// <summary>
        /// Results are created only inside this assembly, over a handle to a native engine object
        /// that already holds the analysis output.
        /// </summary>
        internal UmtsDownlinkResults(UmtsDownlinkConfiguration config, IntPtr objectHandle)
            : base(objectHandle)
        {
            configuration = config;
        }

        /// <summary>
        /// Fetch a specific trace
        /// </summary>
        /// <param name="nTraceType">Specifies the trace to be fetched</param>
        public TraceData GetTraceData(UmtsDownlinkTraceData nTraceType)
        {
            // Two-step fetch: first ask the engine how many points the trace has, then hand it
            // buffers of exactly that size.
            int numTracePoints;
            Utility.CheckError(Imports.afUmtsDownlinkDll_GetTraceDataLength(Handle, nTraceType, out numTracePoints));

            // The x and y arrays always have the same length, so the returned TraceData pairs them
            // index by index. A length of zero gives two empty arrays.
            double[] xData = new double[numTracePoints];
            double[] yData = new double[numTracePoints];
            // The point count passed here matches the allocated length, so the engine is told how
            // much it may write into each buffer.
            Utility.CheckError(Imports.afUmtsDownlinkDll_GetTraceData(Handle, nTraceType, xData, yData, numTracePoints));
            return new TraceData(xData, yData);
        }

        /// <summary>
        /// Returns the number of channels autodetected on a specific slot offset.
        /// Applicable only for Measurement_Type = Composite_EVM.
        /// </summary>
        /// <param name="slotOffset">Slot offset on which the channel was autodetected</param>
        public int GetChannelAutodetectionNumChannels(Int32 slotOffset)
        {
            int numChannels;
            // Any non-success status from the engine is turned into an exception by CheckError, so
            // the count is returned only when the call succeeded.
            Utility.CheckError(Imports.afUmtsDownlinkDll_ChannelAutodetection_GetNumChannels(Handle, slotOffset, out numChannels));
            return numChannels;
        }

        /// <summary>
        /// Returns the channel configuration of each detected channel on a specific slot offset.
        /// Applicable only for Measurement_Type = Composite_EVM.
        /// </summary>
        /// <param name="slotOffset">Slot offset on which the channel was autodetected</param>
        /// <param name="chType">Channel type (DPCH, HS-DPSCH, PCCPCH, SCCPCH, HS-SCCH)</param>
        /// <param name="chSFs">Spreading Factor</param>
        /// <param name="chCodes">Channelisation code number</param>
        /// <param name="chTimeOffsetsx256chips">Channel timing offset in multiples of 256 Chip units</param>
        /// <param name="chModTypes">Modulation Type - QPSK, 16QAM, 64QAM</param>
        public void GetChannelAutodetectionSlotConfig(Int32 slotOffset,
                                                      out UmtsDownlinkChannelType[] chType,
                                                      out int[] chSFs,
                                                      out int[] chCodes,
                                                      out int[] chTimeOffsetsx256chips,
                                                      out UmtsDownlinkModType[] chModTypes)
        {
            // Each array is sized by its own query of the channel count, so the engine is asked
            // for the count five times. All five calls use the same slot offset and return the
            // same value while the results are unchanged.
            chType = new UmtsDownlinkChannelType[GetChannelAutodetectionNumChannels(slotOffset)];
            chSFs = new int[GetChannelAutodetectionNumChannels(slotOffset)];
            chCodes = new int[GetChannelAutodetectionNumChannels(slotOffset)];
            chTimeOffsetsx256chips = new int[GetChannelAutodetectionNumChannels(slotOffset)];
            chModTypes = new UmtsDownlinkModType[GetChannelAutodetectionNumChannels(slotOffset)];
            // chSFs.Length is passed as the capacity for all five arrays, so this relies on every
            // array having the same length.
            Utility.CheckError(Imports.afUmtsDownlinkDll_ChannelAutodetection_GetSlotConfig(Handle,
                                                                                            slotOffset,
                                                                                            chType,
                                                                                            chSFs,
                                                                                            chCodes,
                                                                                            chTimeOffsetsx256chips,
                                                                                            chModTypes,
                                                                                            chSFs.Length));
        }

        /// <summary>
        /// Returns the overall number of channels autodetected over all the slots analysed.
        /// </summary>
        public int ChannelAutodetectionOverallNumChannels
        {
            // Every read of this property makes a native call; nothing is cached in this wrapper.
            get
            {
                int numChannels;
                Utility.CheckError(Imports.afUmtsDownlinkDll_ChannelAutodetection_OverallNumChannels_Get(Handle, out numChannels));
                return numChannels;
            }
        }

        /// <summary>
        /// Returns the overall channel configuration of each detected channel over all the slots analysed.
        /// </summary>
        /// <param name="chType">Channel type (DPCH, HS-DPSCH, PCCPCH, SCCPCH, HS-SCCH)</param>
        /// <param name="chSFs">Spreading Factor</param>
        /// <param name="chCodes">Channelisation code number</param>
        /// <param name="chTimeOffsetsx256chips">Channel timing offset in multiples of 256 Chip units</param>
        /// <param name="chModTypes">Modulation Type - QPSK, 16QAM, 64QAM</param>
        public void GetChannelAutodetectionOverallConfig(out UmtsDownlinkChannelType[] chType,
                                                         out int[] chSFs,
                                                         out int[] chCodes,
                                                         out int[] chTimeOffsetsx256chips,
                                                         out UmtsDownlinkModType[] chModTypes)
        {
            // Each read of ChannelAutodetectionOverallNumChannels is a separate native call. The
            // five arrays are expected to share one length, which is passed below as chSFs.Length.
            chType = new UmtsDownlinkChannelType[ChannelAutodetectionOverallNumChannels];
            chSFs = new int[ChannelAutodetectionOverallNumChannels];
            chCodes = new int[ChannelAutodetectionOverallNumChannels];
            chTimeOffsetsx256chips = new int[ChannelAutodetectionOverallNumChannels];
            chModTypes = new UmtsDownlinkModType[ChannelAutodetectionOverallNumChannels];
            // The engine fills the five arrays in parallel, so index i across all of them
            // describes one detected channel.
            Utility.CheckError(Imports.afUmtsDownlinkDll_ChannelAutodetection_GetOverallConfig(Handle,
                                                                                            chType,
                                                                                            chSFs,
                                                                                            chCodes,
                                                                                            chTimeOffsetsx256chips,
                                                                                            chModTypes,
                                                                                            chSFs.Length));
        }

        /// <summary>
        /// Number of slots analysed
        /// </summary>
        public Int32 NumSlotsAnalysed
        {
            // Read from the engine on every access. The per-slot getters below use this value to
            // size their buffers.
            get
            {
                int numSlots;
                Utility.CheckError(Imports.afUmtsDownlinkDll_NumSlotsAnalysed_Get(Handle, out numSlots));
                return numSlots;
            }
        }

        /// <summary>
        /// Scrambling code synchronization slot number
        /// (3GPP defined range is from 0 to 14)
        /// </summary>
        public Int32 SyncSlotNum
        {
            // The engine reports this value as is. The wrapper does not check it against the range
            // given in the summary.
            get
            {
                int syncSlotNum;
                Utility.CheckError(Imports.afUmtsDownlinkDll_SyncSlotNum_Get(Handle, out syncSlotNum));
                return syncSlotNum;
            }
        }

        /// <summary>
        /// Error Vector Magnitude (RMS).
        /// </summary>
        public Single EvmRms
        {
            get
            {
                float evmRms;
                Utility.CheckError(Imports.afUmtsDownlinkDll_Evm_Rms_Get(Handle, out evmRms));
                return evmRms;
            }
        }

        /// <summary>
        /// Maximum Error Vector Magnitude (EVM) peak.
        /// </summary>
        public Single EvmMaxRms
        {
            get
            {
				// Like every scalar getter here, the value is read through an out parameter and
				// returned only when CheckError finds no error.
				float evmMaxRms;
                Utility.CheckError(Imports.afUmtsDownlinkDll_Evm_MaxRms_Get(Handle, out evmMaxRms));
                return evmMaxRms;
            }
        }

        /// <summary>
        /// Magnitude Error (RMS).
        /// </summary>
        public Single MagnitudeErrorRms
        {
            get
            {
                float magnitudeErrorRms;
                Utility.CheckError(Imports.afUmtsDownlinkDll_MagnitudeError_Rms_Get(Handle, out magnitudeErrorRms));
                return magnitudeErrorRms;
            }
        }

        /// <summary>
        /// Maximum Magnitude Error Peak (RMS).
        /// </summary>
        public Single MagnitudeErrorMaxRms
        {
            get
            {
                float magnitudeErrorMaxRms;
                Utility.CheckError(Imports.afUmtsDownlinkDll_MagnitudeError_MaxRms_Get(Handle, out magnitudeErrorMaxRms));
                return magnitudeErrorMaxRms;
            }
        }

        /// <summary>
        /// Phase Error (RMS).
        /// </summary>
        public Single PhaseErrorRms
        {
            get
            {
                float phaseErrorRms;
                Utility.CheckError(Imports.afUmtsDownlinkDll_PhaseError_Rms_Get(Handle, out phaseErrorRms));
                return phaseErrorRms;
            }
        }

        /// <summary>
        /// Maximum Phase Error Peak (RMS).
        /// </summary>
        public Single PhaseErrorMaxRms
        {
            get
            {
                float phaseErrorMaxRms;
                Utility.CheckError(Imports.afUmtsDownlinkDll_PhaseError_MaxRms_Get(Handle, out phaseErrorMaxRms));
                return phaseErrorMaxRms;
            }
        }

        /// <summary>
        /// Freq Err (Mean)
        /// </summary>
        public Double FreqErrorMean
        {
            get
            {
                double freqError;
                // The engine result is returned unconverted. For the maximum below, the summary
                // states the unit is hertz.
                Utility.CheckError(Imports.afUmtsDownlinkDll_FreqError_Mean_Get(Handle, out freqError));
                return freqError;
            }
        }

        /// <summary>
        /// Max Frequency Error, in Hertz
        /// </summary>
        public Double FreqErrorMax
        {
            get
            {
                double freqError;
                Utility.CheckError(Imports.afUmtsDownlinkDll_FreqError_Max_Get(Handle, out freqError));
                return freqError;
            }
        }
        
        /// <summary>
        /// Peak Code Domain Error (Mean).
        /// </summary>
        public Single PcdeMean
        {
            get
            {
                float pcdeMean;
                Utility.CheckError(Imports.afUmtsDownlinkDll_Pcde_Mean_Get(Handle, out pcdeMean));
                return pcdeMean;
            }
        }

        /// <summary>
        /// Max Peak Code Domain Error (Peak).
        /// </summary>
        public Single PcdeMax
        {
            get
            {
                float pcdeMax;
                Utility.CheckError(Imports.afUmtsDownlinkDll_Pcde_Max_Get(Handle, out pcdeMax));
                return pcdeMax;
            }
        }

        /// <summary>
        /// Relative Code Domain Error.
        /// </summary>
        public Single Rcde
        {
            get
            {
                float rcde;
                Utility.CheckError(Imports.afUmtsDownlinkDll_Rcde_Get(Handle, out rcde));
                return rcde;
            }
        }

        /// <summary>
        /// Common Pilot Channel Power (Mean).
        /// </summary>
        public Single PcpichPowerMean
        {
            get
            {
                float pcpichPowerMean;
                Utility.CheckError(Imports.afUmtsDownlinkDll_PcpichPower_Mean_Get(Handle, out pcpichPowerMean));
                return pcpichPowerMean;
            }
        }

        /// <summary>
        /// I/Q Origin Offset (Mean).
        /// </summary>
        public Single IQOriginOffsetMean
        {
            get
            {
                float iqOriginOffsetMean;
                Utility.CheckError(Imports.afUmtsDownlinkDll_IQOriginOffset_Mean_Get(Handle, out iqOriginOffsetMean));
                return iqOriginOffsetMean;
            }
        }
        
        /// <summary>
        ///  I/Q Gain Imbalance (Mean).
        /// </summary>
        public Single IQGainImbalanceMean
        {
            get
            {
                float iqGainImbalanceMean;
                Utility.CheckError(Imports.afUmtsDownlinkDll_IQGainImbalance_Mean_Get(Handle, out iqGainImbalanceMean));
                return iqGainImbalanceMean;
            }
        }

        /// <summary>
        /// I/Q Skew (Mean).
        /// </summary>
        public Single IQSkewMean
        {
            get
            {
                float iqSkewMean;
                Utility.CheckError(Imports.afUmtsDownlinkDll_IQSkew_Mean_Get(Handle, out iqSkewMean));
                return iqSkewMean;
            }
        }

        /// <summary>
        /// Maximum frequency offset from measured to expected clock frequency in Chips per Second.
        /// </summary>
        public Single ClockError
        {
            get
            {
                float clockError;
                Utility.CheckError(Imports.afUmtsDownlinkDll_ClockError_Get(Handle, out clockError));
                return clockError;
            }
        }

        /// <summary>
        /// RRC Filtered Power (Mean).
        /// </summary>
        public Single RrcFilteredPowerMean
        {
            get
            {
                float rrcFilteredPowerMean;
                Utility.CheckError(Imports.afUmtsDownlinkDll_RrcFilteredPower_Mean_Get(Handle, out rrcFilteredPowerMean));
                return rrcFilteredPowerMean;
            }
        }

        /// <summary>
        /// Power (Mean).
        /// </summary>
        public Single PowerMean
        {
            get
            {
                float powerMean;
                Utility.CheckError(Imports.afUmtsDownlinkDll_Power_Mean_Get(Handle, out powerMean));
                return powerMean;
            }
        }

        /// <summary>
        /// Get Error Vector Magnitude (RMS) per slot results
        /// </summary>
        public Single[] GetEvmRmsSlotResults(Int32 numSlots)
        {
            // The buffer length comes from NumSlotsAnalysed, which is one more native call, while
            // numSlots, capped at the buffer length, is the count handed to the engine. Callers normally pass NumSlotsAnalysed
            // so that the two agree. The same pattern repeats in every per-slot getter below.
            float[] evmRmsSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Evm_Rms_GetSlotResults(Handle, evmRmsSlotResults, Math.Min(numSlots, evmRmsSlotResults.Length)));
            return evmRmsSlotResults;
        }

        /// <summary>
        /// Get Chip Error Vector Magnitude (Chip EVM) peak per slot results
        /// </summary>
        public Single[] GetChipEvmPeakSlotResults(Int32 numSlots)
        {
            float[] chipEvmPeakSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Chip_Evm_Peak_GetSlotResults(Handle, chipEvmPeakSlotResults, Math.Min(numSlots, chipEvmPeakSlotResults.Length)));
            return chipEvmPeakSlotResults;
        }

        /// <summary>
        /// Get Chip Error Vector Magnitude (Chip EVM) peak position per slot results
        /// </summary>
        public Int32[] GetChipEvmPeakPositionSlotResults(Int32 numSlots)
        {
            // Peak positions come back as integer indices rather than levels, which is why this
            // buffer is int[] while the matching peak getter uses float[].
            int[] chipEvmPeakPositionSlotResults = new int[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Chip_Evm_PeakPosition_GetSlotResults(Handle, chipEvmPeakPositionSlotResults, Math.Min(numSlots, chipEvmPeakPositionSlotResults.Length)));
            return chipEvmPeakPositionSlotResults;
        }

        /// <summary>
        /// Get Magnitude Error (RMS) per slot results
        /// </summary>
        public Single[] GetMagnitudeErrorRmsSlotResults(Int32 numSlots)
        {
            float[] magnitudeErrorRmsSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_MagnitudeError_Rms_GetSlotResults(Handle, magnitudeErrorRmsSlotResults, Math.Min(numSlots, magnitudeErrorRmsSlotResults.Length)));
            return magnitudeErrorRmsSlotResults;
        }

        /// <summary>
        /// Get Chip Magnitude Error (Chip MagErr) peak per slot results
        /// </summary>
        public Single[] GetChipMagnitudeErrorPeakSlotResults(Int32 numSlots)
        {
            float[] chipMagnitudeErrorPeakSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Chip_MagnitudeError_Peak_GetSlotResults(Handle, chipMagnitudeErrorPeakSlotResults, Math.Min(numSlots, chipMagnitudeErrorPeakSlotResults.Length)));
            return chipMagnitudeErrorPeakSlotResults;
        }

        /// <summary>
        /// Get Chip Magnitude Error (Chip MagErr) peak position per slot results
        /// </summary>
        public Int32[] GetChipMagnitudeErrorPeakPositionSlotResults(Int32 numSlots)
        {
            int[] chipMagnitudeErrorPeakPositionSlotResults = new int[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Chip_MagnitudeError_PeakPosition_GetSlotResults(Handle, chipMagnitudeErrorPeakPositionSlotResults, Math.Min(numSlots, chipMagnitudeErrorPeakPositionSlotResults.Length)));
            return chipMagnitudeErrorPeakPositionSlotResults;
        }

        /// <summary>
        /// Get Phase Error (RMS) per slot results
        /// </summary>
        public Single[] GetPhaseErrorRmsSlotResults(Int32 numSlots)
        {
            float[] phaseErrorRmsSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_PhaseError_Rms_GetSlotResults(Handle, phaseErrorRmsSlotResults, Math.Min(numSlots, phaseErrorRmsSlotResults.Length)));
            return phaseErrorRmsSlotResults;
        }

        /// <summary>
        /// Get Chip Phase Error (Chip PhErr) peak per slot results
        /// </summary>
        public Single[] GetChipPhaseErrorPeakSlotResults(Int32 numSlots)
        {
            float[] chipPhaseErrorPeakSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Chip_PhaseError_Peak_GetSlotResults(Handle, chipPhaseErrorPeakSlotResults, Math.Min(numSlots, chipPhaseErrorPeakSlotResults.Length)));
            return chipPhaseErrorPeakSlotResults;
        }

        /// <summary>
        /// Get Chip Phase Error (Chip PhErr) peak position per slot results
        /// </summary>
        public Int32[] GetChipPhaseErrorPeakPositionSlotResults(Int32 numSlots)
        {
            int[] chipPhaseErrorPeakPositionSlotResults = new int[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Chip_PhaseError_PeakPosition_GetSlotResults(Handle, chipPhaseErrorPeakPositionSlotResults, Math.Min(numSlots, chipPhaseErrorPeakPositionSlotResults.Length)));
            return chipPhaseErrorPeakPositionSlotResults;
        }

        /// <summary>
        /// Get Freq Err per slot results
        /// </summary>
        public Double[] GetFreqErrorSlotResults(Int32 numSlots)
        {
            double[] freqErrorSlotResults = new double[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_FreqError_GetSlotResults(Handle, freqErrorSlotResults, Math.Min(numSlots, freqErrorSlotResults.Length)));
            return freqErrorSlotResults;
        }

        /// <summary>
        /// Get Peak Code Domain Error (PCDE) per slot results
        /// </summary>
        public Single[] GetPcdeSlotResults(Int32 numSlots)
        {
            float[] pcdeSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Pcde_GetSlotResults(Handle, pcdeSlotResults, Math.Min(numSlots, pcdeSlotResults.Length)));
            return pcdeSlotResults;
        }

        /// <summary>
        /// Get Peak Code Domain Error (PCDE) Channelisation Code Number per slot results
        /// </summary>
        public Int32[] GetPcdeChCodeNumSlotResults(Int32 numSlots)
        {
            // Holds one channelisation code number per slot: the code on which that slot's PCDE
            // was found.
            int[] pcdeChCodesSlotResults = new int[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Pcde_ChCodeNum_GetSlotResults(Handle, pcdeChCodesSlotResults, Math.Min(numSlots, pcdeChCodesSlotResults.Length)));
            return pcdeChCodesSlotResults;
        }

        /// <summary>
        /// Get Common Pilot Channel Power (CPICHPwr) per slot results
        /// </summary>
        public Single[] GetPcpichPowerSlotResults(Int32 numSlots)
        {
            float[] pcpichPowerSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_PcpichPower_GetSlotResults(Handle, pcpichPowerSlotResults, Math.Min(numSlots, pcpichPowerSlotResults.Length)));
            return pcpichPowerSlotResults;
        }

        /// <summary>
        /// Get I/Q Origin Offset per slot results
        /// </summary>
        public Single[] GetIQOriginOffsetSlotResults(Int32 numSlots)
        {
            float[] iqOriginOffsetSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_IQOriginOffset_GetSlotResults(Handle, iqOriginOffsetSlotResults, Math.Min(numSlots, iqOriginOffsetSlotResults.Length)));
            return iqOriginOffsetSlotResults;
        }

        /// <summary>
        /// Get I/Q Skew per slot results
        /// </summary>
        public Single[] GetIQSkewSlotResults(Int32 numSlots)
        {
            float[] iqSkewResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_IQSkew_GetSlotResults(Handle, iqSkewResults, Math.Min(numSlots, iqSkewResults.Length)));
            return iqSkewResults;
        }

        /// <summary>
        /// Get I/Q Gain Imbalance per slot results
        /// </summary>
        public Single[] GetIQGainImbalanceSlotResults(Int32 numSlots)
        {
            float[] iqGainImbalanceResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_IQGainImbalance_GetSlotResults(Handle, iqGainImbalanceResults, Math.Min(numSlots, iqGainImbalanceResults.Length)));
            return iqGainImbalanceResults;
        }

        /// <summary>
        /// Get RRC Filtered Power (RhoPwr) per slot results
        /// </summary>
        public Single[] GetRrcFilteredPowerSlotResults(Int32 numSlots)
        {
            float[] rrcFilteredPowerSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_RrcFilteredPower_GetSlotResults(Handle, rrcFilteredPowerSlotResults, Math.Min(numSlots, rrcFilteredPowerSlotResults.Length)));
            return rrcFilteredPowerSlotResults;
        }


        /// <summary>
        /// Get Channel EVM (RMS) per slot results (values corresponding to Scrambling Code data)
        /// </summary>
        public Single[] GetChannelEvmRmsSlotResults(Int32 numSlots)
        {
            // The channel results below are meaningful per slot only together with
            // GetChannelSlotResultsValidity, which reports one validity entry for each slot.
            float[] channelEvmRmsSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Channel_Evm_Rms_GetSlotResults(Handle, channelEvmRmsSlotResults, Math.Min(numSlots, channelEvmRmsSlotResults.Length)));
            return channelEvmRmsSlotResults;
        }

        /// <summary>
        /// Get Channel Symbol EVM peak per slot results (values corresponding to Scrambling Code data)
        /// </summary>
        public Single[] GetChannelSymbolEvmPeakSlotResults(Int32 numSlots)
        {
            float[] channelSymbolEvmPeakSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Channel_Symbol_Evm_Peak_GetSlotResults(Handle, channelSymbolEvmPeakSlotResults, Math.Min(numSlots, channelSymbolEvmPeakSlotResults.Length)));
            return channelSymbolEvmPeakSlotResults;
        }

        /// <summary>
        /// Get Channel Symbol EVM peak position per slot results (values corresponding to Scrambling Code data)
        /// </summary>
        public Int32[] GetChannelSymbolEvmPeakPositionSlotResults(Int32 numSlots)
        {
            int[] channelSymbolEvmPeakPositionSlotResults = new int[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Channel_Symbol_Evm_PeakPosition_GetSlotResults(Handle, channelSymbolEvmPeakPositionSlotResults, Math.Min(numSlots, channelSymbolEvmPeakPositionSlotResults.Length)));
            return channelSymbolEvmPeakPositionSlotResults;
        }

        /// <summary>
        /// Get Channel Magnitude Error (RMS) per slot results (values corresponding to Scrambling Code data)
        /// </summary>
        public Single[] GetChannelMagnitudeErrorRmsSlotResults(Int32 numSlots)
        {
            float[] channelMagnitudeErrorRmsSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Channel_MagnitudeError_Rms_GetSlotResults(Handle, channelMagnitudeErrorRmsSlotResults, Math.Min(numSlots, channelMagnitudeErrorRmsSlotResults.Length)));
            return channelMagnitudeErrorRmsSlotResults;
        }

        /// <summary>
        /// Get Channel Symbol Magnitude Error peak per slot results (values corresponding to Scrambling Code data)
        /// </summary>
        public Single[] GetChannelSymbolMagnitudeErrorPeakSlotResults(Int32 numSlots)
        {
            float[] channelSymbolMagnitudeErrorPeakSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Channel_Symbol_MagnitudeError_Peak_GetSlotResults(Handle, channelSymbolMagnitudeErrorPeakSlotResults, Math.Min(numSlots, channelSymbolMagnitudeErrorPeakSlotResults.Length)));
            return channelSymbolMagnitudeErrorPeakSlotResults;
        }

        /// <summary>
        /// Get Channel Symbol Magnitude Error peak position per slot results (values corresponding to Scrambling Code data)
        /// </summary>
        public Int32[] GetChannelSymbolMagnitudeErrorPeakPositionSlotResults(Int32 numSlots)
        {
            int[] channelSymbolMagnitudeErrorPeakPositionSlotResults = new int[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Channel_Symbol_MagnitudeError_PeakPosition_GetSlotResults(Handle, channelSymbolMagnitudeErrorPeakPositionSlotResults, Math.Min(numSlots, channelSymbolMagnitudeErrorPeakPositionSlotResults.Length)));
            return channelSymbolMagnitudeErrorPeakPositionSlotResults;
        }

        /// <summary>
        /// Returns Channel Phase Error (RMS) per slot results (values corresponding to Scrambling Code data)
        /// </summary>
        public Single[] GetChannelPhaseErrorRmsSlotResults(Int32 numSlots)
        {
            float[] channelPhaseErrorRmsSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Channel_PhaseError_Rms_GetSlotResults(Handle, channelPhaseErrorRmsSlotResults, Math.Min(numSlots, channelPhaseErrorRmsSlotResults.Length)));
            return channelPhaseErrorRmsSlotResults;
        }

        /// <summary>
        /// Get Channel Symbol Phase Error peak per slot results (values corresponding to Scrambling Code data)
        /// </summary>
        public Single[] GetChannelSymbolPhaseErrorPeakSlotResults(Int32 numSlots)
        {
            float[] channelSymbolPhaseErrorPeakSlotResults = new float[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Channel_Symbol_PhaseError_Peak_GetSlotResults(Handle, channelSymbolPhaseErrorPeakSlotResults, Math.Min(numSlots, channelSymbolPhaseErrorPeakSlotResults.Length)));
            return channelSymbolPhaseErrorPeakSlotResults;
        }

        /// <summary>
        /// Get Channel Symbol Phase Error peak position per slot results (values corresponding to Scrambling Code data)
        /// </summary>
        public Int32[] GetChannelSymbolPhaseErrorPeakPositionSlotResults(Int32 numSlots)
        {
            int[] channelSymbolPhaseErrorPeakPositionSlotResults = new int[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Channel_Symbol_PhaseError_PeakPosition_GetSlotResults(Handle, channelSymbolPhaseErrorPeakPositionSlotResults, Math.Min(numSlots, channelSymbolPhaseErrorPeakPositionSlotResults.Length)));
            return channelSymbolPhaseErrorPeakPositionSlotResults;
        }

        /// <summary>
        /// Get per slot validity for Channel EVM, Symbol EVM, Channel Magnitude Error, Symbol Magnitude Error, Channel Phase Error and Symbol Phase Error results
        /// </summary>
        public int[] GetChannelSlotResultsValidity(Int32 numSlots)
        {
            // One int per slot, in the same slot order as the channel EVM, magnitude error and
            // phase error arrays.
            int[] channelSlotResultsValidity = new int[NumSlotsAnalysed];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Channel_GetSlotResultsValidity(Handle, channelSlotResultsValidity, Math.Min(numSlots, channelSlotResultsValidity.Length)));
            return channelSlotResultsValidity;
        }


        /// <summary>
        /// Get Relative ACLR results
        /// </summary>
        public Single[] GetAclrRelativeResults(Int32 numAclrFreq)
        {
            // Unlike the per-slot getters, the buffer here is sized directly from the caller's
            // count, so numAclrFreq fixes both the length and the capacity given to the engine.
            float[] aclrRelResults = new float[numAclrFreq];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Aclr_GetRelativeResults(Handle, aclrRelResults, numAclrFreq));
            return aclrRelResults;
        }

        /// <summary>
        /// Get Absolute ACLR results
        /// </summary>
        public Single[] GetAclrAbsoluteResults(Int32 numAclrFreq)
        {
            float[] aclrAbsResults = new float[numAclrFreq];
            Utility.CheckError(Imports.afUmtsDownlinkDll_Aclr_GetAbsoluteResults(Handle, aclrAbsResults, numAclrFreq));
            return aclrAbsResults;
        }

        /// <summary>
        /// Calculate the frequency spectrum containing x% of the total integrated power
        /// </summary>
        public Double OccupiedBandwidth
        {
            get
            {
                // The engine computes the result for its configured power percentage; this wrapper
                // only reads it back.
                double occupiedbw;
                Utility.CheckError(Imports.afUmtsDownlinkDll_OccupiedBandwidth_Get(Handle, out occupiedbw));
                return occupiedbw;
            }
        }


        /// <summary>
        /// Get spectrum mask fail frequency
        /// </summary>
        public Double SpectrumMaskFailFreq
        {
            get
            {
                double failFreq;
                Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_FailFreq_Get(Handle, out failFreq));
                return failFreq;
            }
        }


        /// <summary>
        /// Get spectrum mask fail level
        /// </summary>
        public Single SpectrumMaskFailLevel
        {
            get
            {
                float failLevel;
                Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_FailLevel_Get(Handle, out failLevel));
                return failLevel;
            }
        }


        /// <summary>
        /// Get overall spectrum mask pass fail results
        /// </summary>
        public PassFailResult SpectrumMaskPassFail
        {
            get
            {
                PassFailResult passFail;
                // PassFailResult is marshalled directly from the native out value, so its numeric
                // values must match the engine's.
                Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_PassFail_Get(Handle, out passFail));
                return passFail;
            }
        }

        /// <summary>
        /// Get number of regions in defined mask
        /// </summary>
        public Int32 SpectrumMaskNumRegions
        {
            get
            {
                int numRegions;
                Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_NumRegions_Get(Handle, out numRegions));
                return numRegions;
            }
        }

        /// <summary>
        /// Get spectrum mask region start frequencies
        /// </summary>
        public Double[] GetSpectrumMaskRegionStartFreq(Int32 numRegions)
        {
            // The buffer is sized by a fresh read of SpectrumMaskNumRegions, while numRegions, capped at that length, is
            // the count passed to the engine. The other region getters below follow the same
            // pattern.
            double[] startFreqs = new double[SpectrumMaskNumRegions];
            Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_GetRegion_StartFreq(Handle, startFreqs, Math.Min(numRegions, startFreqs.Length)));
            return startFreqs;
        }


        /// <summary>
        /// Get spectrum mask region stop frequencies
        /// </summary>
        public Double[] GetSpectrumMaskRegionStopFreq(Int32 numRegions)
        {
            double[] stopFreqs = new double[SpectrumMaskNumRegions];
            Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_GetRegion_StopFreq(Handle, stopFreqs, Math.Min(numRegions, stopFreqs.Length)));
            return stopFreqs;
        }


        /// <summary>
        /// Get spectrum mask region RBW
        /// </summary>
        public Double[] GetSpectrumMaskRegionRbw(Int32 numRegions)
        {
            double[] regionRbws = new double[SpectrumMaskNumRegions];
            Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_GetRegion_Rbw(Handle, regionRbws, Math.Min(numRegions, regionRbws.Length)));
            return regionRbws;
        }


        /// <summary>
        /// Get spectrum mask region fail frequencies
        /// </summary>
        public Double[] GetSpectrumMaskRegionFailFreq(Int32 numRegions)
        {
            double[] failFreqs = new double[SpectrumMaskNumRegions];
            Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_GetRegion_FailFreq(Handle, failFreqs, Math.Min(numRegions, failFreqs.Length)));
            return failFreqs;
        }


        /// <summary>
        /// Get spectrum mask region fail levels
        /// </summary>
        public Single[] GetSpectrumMaskRegionFailLevel(Int32 numRegions)
        {
            float[] failLevels = new float[SpectrumMaskNumRegions];
            Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_GetRegion_FailLevel(Handle, failLevels, Math.Min(numRegions, failLevels.Length)));
            return failLevels;
        }


        /// <summary>
        /// Get spectrum mask region pass fail results
        /// </summary>
        public PassFailResult[] GetSpectrumMaskRegionPassFail(Int32 numRegions)
        {
            // Holds one pass/fail value per mask region, in the same region order as the start and
            // stop frequency arrays.
            PassFailResult[] faillevels = new PassFailResult[SpectrumMaskNumRegions];
            Utility.CheckError(Imports.afUmtsDownlinkDll_SpectrumMask_GetRegion_PassFail(Handle, faillevels, Math.Min(numRegions, faillevels.Length)));
            return faillevels;
        }
    }
}
