/*
 * Exposes a finished Wlan measurement's results as read-only properties and a few methods, each of
 * which reads one value from the native analysis library through the object handle held by
 * WlanBase. Every accessor follows the same path: it declares a local, passes Handle and that
 * local to the matching Imports function, sends the returned status through Utility.CheckError,
 * then returns the local. Nothing is cached, so each read makes a fresh native call, and two reads
 * of one property can each succeed or fail on their own. Array results are sized on the managed
 * side before the native call fills them: trace data asks the library for its length first, while
 * the adjacent channel power buffer has a fixed size.
 */
using System;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Object of this type encapsulates the Wlan results
    /// </summary>
    /// <remarks>
    /// This object is normally accessed indirectly as the result of a measurement
    /// and may be accessed either from a callback routine or within a wait for the
    /// measurement to complete.
    /// </remarks>
    public class WlanResults : WlanBase
    {
        /// <summary>
        /// Configuration the results belong to, given once at construction; no accessor in this
        /// class reads it, since every value comes from the handle.
        /// </summary>
        private WlanConfiguration configuration;

        // internal constructor - can only be used in assembly
        internal WlanResults(WlanConfiguration config, IntPtr objectHandle)
            : base(objectHandle)
        {
            // The constructor is internal, so only code in this assembly builds results objects.
            // The handle goes to WlanBase, which exposes it as Handle for every native call below,
            // and the configuration is only stored here.
            configuration = config;
        }

        #region Trace Data

        /// <summary>
        /// Uses a two-call pattern: ask the library how many points the chosen trace has, allocate
        /// matching x and y buffers, then have the library fill them. The caller gets new arrays on
        /// every call, so changing one TraceData does not affect a later call.
        /// </summary>
        public TraceData GetTraceData(WlanTraceData nTraceType)
        {
            // Set by the length query; the arrays below are sized from it, so the length call has
            // to come before the data call.
            int arraySize;
            // If this status check raises, no arrays are allocated and the data call is never
            // made.
            Utility.CheckError(Imports.afWlanDll_GetTraceDataLength(Handle, nTraceType, out arraySize));
            // A length of zero gives two empty arrays, and the data call then runs with a size of
            // zero. A negative length makes the array allocation throw an OverflowException before
            // any data is requested.
            var x = new double[arraySize];
            var y = new double[arraySize];
            // The same arraySize is passed back as the buffer capacity, so the library is told how
            // many elements x and y hold. For example, a length of 1001 gives two 1001-element
            // arrays, each filled point by point.
            Utility.CheckError(Imports.afWlanDll_GetTraceData(Handle, nTraceType, x, y, arraySize));
            // x and y are paired by index, so element i of each describes the same trace point.
            return new TraceData(x, y);
        }

        #endregion

        #region Continuous Wave Results

        /// <summary>
        /// Reads the continuous wave frequency result as a double. Like every property here, it
        /// calls into the native library each time it is read.
        /// </summary>
        public double CWFreq
        {
            get
            {
                double cwfreq;
                // The status is checked before the out value is returned, so a failing native call
                // never returns the uninitialised default as if it were a result.
                Utility.CheckError(Imports.afWlanDll_CW_Freq_Get(Handle, out cwfreq));

                return cwfreq;
            }
        }

        /// <summary>
        /// Continuous wave average power is returned as a float, a narrower type than the
        /// frequency, matching the out parameter the native call takes.
        /// </summary>
        public float CWAveragePower
        {
            get
            {
                float cwAverpower;
                Utility.CheckError(Imports.afWlanDll_CW_AveragePower_Get(Handle, out cwAverpower));

                return cwAverpower;
            }
        }

        #endregion

        #region Occupied Bandwidth Result

        /// <summary>
        /// Occupied bandwidth is fetched fresh on each read, so a caller that needs the value
        /// repeatedly should keep it in a local variable.
        /// </summary>
        public double OccupiedBandwidth
        {
            get
            {
                double occupiedBandwidth;
                Utility.CheckError(Imports.afWlanDll_OccupiedBandwidth_Get(Handle, out occupiedBandwidth));

                return occupiedBandwidth;
            }
        }

        #endregion

        #region Spectral Mask Results

        /// <summary>
        /// The pass/fail verdict comes straight from the native call as a WlanPassFailResult, with
        /// no conversion or mapping on the managed side.
        /// </summary>
        public WlanPassFailResult SpectralMaskPassFail
        {
            get
            {
                WlanPassFailResult result;
                // The enum is filled directly by the native call, so its values have to match what
                // the library writes.
                Utility.CheckError(Imports.afWlanDll_SpectralMask_PassFail_Get(Handle, out result));

                return result;
            }
        }

        /// <summary>
        /// Absolute failure frequency of the spectral mask. It is read separately from the relative
        /// form below, so the two values come from two independent native calls.
        /// </summary>
        public double SpectralMaskFailFreqAbsolute
        {
            get
            {
                double failureFreq;
                Utility.CheckError(Imports.afWlanDll_SpectralMask_FailFreq_Absolute_Get(Handle, out failureFreq));

                return failureFreq;
            }
        }

        /// <summary>
        /// Relative counterpart of the failure frequency; no arithmetic links it to the absolute
        /// value in this code, and each is whatever the library reports.
        /// </summary>
        public double SpectralMaskFailFreqRelative
        {
            get
            {
                double failureFreq;
                Utility.CheckError(Imports.afWlanDll_SpectralMask_FailFreq_Relative_Get(Handle, out failureFreq));

                return failureFreq;
            }
        }

        /// <summary>
        /// Level at the spectral mask failure point, read as a float. This getter does not consult
        /// SpectralMaskPassFail first, so it queries the library whatever the verdict.
        /// </summary>
        public float SpectralMaskFailLevel
        {
            get
            {
                float failureLevel;
                Utility.CheckError(Imports.afWlanDll_SpectralMask_FailLevel_Get(Handle, out failureLevel));

                return failureLevel;
            }
        }

        /// <summary>
        /// Peak level over the spectral mask measurement, independent of the failure fields above.
        /// </summary>
        public float SpectralMaskPeakLevel
        {
            get
            {
                float peakLevel;
                Utility.CheckError(Imports.afWlanDll_SpectralMask_PeakLevel_Get(Handle, out peakLevel));

                return peakLevel;
            }
        }

        #endregion

        #region Adjacent Channel Power Results

        /// <summary>
        /// Returns adjacent channel power values in a new five-element array on every call.
        /// </summary>
        public float[] GetAcp()
        {
            // The size is fixed on the managed side instead of being queried from the library,
            // unlike GetTraceData.
            var acp = new float[5];
            // acp.Length is passed so the native call knows the buffer holds five elements and
            // writes only within it.
            Utility.CheckError(Imports.afWlanDll_GetAcp(Handle, acp, acp.Length));
            // If CheckError raised above, the array is never returned, so a caller never sees a
            // partly filled result.
            return acp;
        }

        #endregion

        #region Burst Power Results

        /// <summary>
        /// Both burst position and length are counted in I-Q samples, so their sum gives the sample
        /// index just past the burst, for example 120 + 4000 = 4120.
        /// </summary>
        public int BurstPosition
        {
            /** Position of the start of the main burst relative to the beginning of the I-Q data set (that was analysed), in I-Q samples. */
            get
            {
                int burstPosition;
                Utility.CheckError(Imports.afWlanDll_Burst_Position_Get(Handle, out burstPosition));

                return burstPosition;
            }
        }


        public int BurstLength
        {
            /** Length of the main burst, in I-Q samples. */
            get
            {
                int burstLength;
                Utility.CheckError(Imports.afWlanDll_Burst_Length_Get(Handle, out burstLength));

                return burstLength;
            }
        }


        /// <summary>
        /// Overall burst profile verdict; the rising and falling edge verdicts below are read
        /// through their own native calls and are not combined into this value here.
        /// </summary>
        public WlanPassFailResult BurstProfilePassFail
        {
            get
            {
                WlanPassFailResult result;
                Utility.CheckError(Imports.afWlanDll_BurstProfile_PassFail_Get(Handle, out result));

                return result;
            }
        }


        /// <summary>
        /// Peak and average burst power are separate float reads, so a caller comparing them makes
        /// two native calls.
        /// </summary>
        public float BurstProfilePeakPower
        {
            get
            {
                float peakPower;
                Utility.CheckError(Imports.afWlanDll_BurstProfile_PeakPower_Get(Handle, out peakPower));

                return peakPower;
            }
        }

        public float BurstProfileAveragePower
        {
            get
            {
                float averagePower;
                Utility.CheckError(Imports.afWlanDll_BurstProfile_AveragePower_Get(Handle, out averagePower));

                return averagePower;
            }
        }

        /// <summary>
        /// Verdict for the rising edge alone, paired with BurstProfileRisingEdgeTime, which reports
        /// the measured edge time as a double.
        /// </summary>
        public WlanPassFailResult BurstProfileRisingEdgePassFail
        {
            get
            {
                WlanPassFailResult result;
                Utility.CheckError(Imports.afWlanDll_BurstProfile_RisingEdge_PassFail_Get(Handle, out result));

                return result;
            }
        }


        /// <summary>
        /// Returned as a double, not a float like the burst powers, matching the native out
        /// parameter type.
        /// </summary>
        public double BurstProfileRisingEdgeTime
        {
            get
            {
                double risingEdgeTime;
                Utility.CheckError(Imports.afWlanDll_BurstProfile_RisingEdge_Time_Get(Handle, out risingEdgeTime));

                return risingEdgeTime;
            }
        }


        /// <summary>
        /// Falling edge verdict; it mirrors the rising edge pair and also goes through its own
        /// native call.
        /// </summary>
        public WlanPassFailResult BurstProfileFallingEdgePassFail
        {
            get
            {
                WlanPassFailResult result;
                Utility.CheckError(Imports.afWlanDll_BurstProfile_FallingEdge_PassFail_Get(Handle, out result));

                return result;
            }
        }


        public double BurstProfileFallingEdgeTime
        {
            get
            {
                double fallingEdgeTime;
                Utility.CheckError(Imports.afWlanDll_BurstProfile_FallingEdge_Time_Get(Handle, out fallingEdgeTime));

                return fallingEdgeTime;
            }
        }

        #endregion

        #region Modulation Accuracy Results

        /// <summary>
        /// System type and modulation type come back as enums filled directly by the native calls,
        /// so their values reflect how the library classified the analysed signal.
        /// </summary>
        public WlanSystemType SystemType
        {
            get
            {
                WlanSystemType type;
                Utility.CheckError(Imports.afWlanDll_SystemType_Get(Handle, out type));

                return type;
            }
        }

        /// <summary>
        /// Like SystemType, this is read on demand and not taken from the stored configuration
        /// field.
        /// </summary>
        public WlanModType ModulationType
        {
            get
            {
                WlanModType modType;
                Utility.CheckError(Imports.afWlanDll_ModulationType_Get(Handle, out modType));

                return modType;
            }
        }


        /// <summary>
        /// DataRate and DataRatekbps are two separate native calls; this code does no unit
        /// conversion between them, and each returns what the library reports.
        /// </summary>
        public int DataRate
        {
            get
            {
                int dataRate;
                Utility.CheckError(Imports.afWlanDll_DataRate_Get(Handle, out dataRate));

                return dataRate;
            }
        }


        /// <summary>
        /// The kbps form is a separate int read, not derived from DataRate in managed code.
        /// </summary>
        public int DataRatekbps
        {
            get
            {
                int dataRate;
                Utility.CheckError(Imports.afWlanDll_DataRatekbps_Get(Handle, out dataRate));

                return dataRate;
            }
        }


        /// <summary>
        /// PSDU bit and symbol counts are independent int reads; neither is computed from the other
        /// here.
        /// </summary>
        public int NumberOfPsduBits
        {
            get
            {
                int numberOfBits;
                Utility.CheckError(Imports.afWlanDll_NumberOfPsduBits_Get(Handle, out numberOfBits));

                return numberOfBits;
            }
        }


        public int NumberOfPsduSymbols
        {
            get
            {
                int numberOfSymbols;
                Utility.CheckError(Imports.afWlanDll_NumberOfPsduSymbols_Get(Handle, out numberOfSymbols));

                return numberOfSymbols;
            }
        }


        /// <summary>
        /// The modulation accuracy figures from here down are each a single float read through its
        /// own native call, following the pattern described in the overview.
        /// </summary>
        public float FreqError
        {
            get
            {
                float freqError;
                Utility.CheckError(Imports.afWlanDll_FreqError_Get(Handle, out freqError));

                return freqError;
            }
        }


        public float CarrierLeak
        {
            get
            {
                float carrierLeak;
                Utility.CheckError(Imports.afWlanDll_CarrierLeak_Get(Handle, out carrierLeak));

                return carrierLeak;
            }
        }


        public float IQImbalance
        {
            get
            {
                float iqImbalance;
                Utility.CheckError(Imports.afWlanDll_IQImbalance_Get(Handle, out iqImbalance));

                return iqImbalance;
            }
        }


        public float IQSkew
        {
            get
            {
                float iqSkew;
                Utility.CheckError(Imports.afWlanDll_IQSkew_Get(Handle, out iqSkew));

                return iqSkew;
            }
        }


        /// <summary>
        /// EVM and RCE are exposed in parallel pairs, RMS, peak, per carrier, data carriers and
        /// pilot carriers, and each member of a pair is a separate native call.
        /// </summary>
        public float EvmRms
        {
            get
            {
                float evmRms;
                Utility.CheckError(Imports.afWlanDll_Evm_Rms_Get(Handle, out evmRms));

                return evmRms;
            }
        }


        public float RceRms
        {
            get
            {
                float rceRms;
                Utility.CheckError(Imports.afWlanDll_Rce_Rms_Get(Handle, out rceRms));

                return rceRms;
            }
        }


        public float EvmPeak
        {
            get
            {
                float evmPeak;
                Utility.CheckError(Imports.afWlanDll_Evm_Peak_Get(Handle, out evmPeak));

                return evmPeak;
            }
        }


        public float RcePeak
        {
            get
            {
                float rcePeak;
                Utility.CheckError(Imports.afWlanDll_Rce_Peak_Get(Handle, out rcePeak));

                return rcePeak;
            }
        }


        /// <summary>
        /// Chip clock error and symbol clock error further down are distinct native results and are
        /// not related in this class.
        /// </summary>
        public float ChipClkError
        {
            get
            {
                float chipClockError;
                Utility.CheckError(Imports.afWlanDll_ChipClkError_Get(Handle, out chipClockError));

                return chipClockError;
            }
        }


        /// <summary>
        /// Each carrier result is a single float per read; no carrier index is passed, so which
        /// carrier it refers to is decided by the library.
        /// </summary>
        public float EvmCarrier
        {
            get
            {
                float evmCarrier;
                Utility.CheckError(Imports.afWlanDll_Evm_Carrier_Get(Handle, out evmCarrier));

                return evmCarrier;
            }
        }


        public float RceCarrier
        {
            get
            {
                float rceCarrier;
                Utility.CheckError(Imports.afWlanDll_Rce_Carrier_Get(Handle, out rceCarrier));

                return rceCarrier;
            }
        }


        /// <summary>
        /// Data carrier and pilot carrier figures are read separately for both EVM and RCE.
        /// </summary>
        public float EvmDataCarriers
        {
            get
            {
                float evmDataCarrier;
                Utility.CheckError(Imports.afWlanDll_Evm_DataCarriers_Get(Handle, out evmDataCarrier));

                return evmDataCarrier;
            }
        }


        public float RceDataCarriers
        {
            get
            {
                float rceDataCarriers;
                Utility.CheckError(Imports.afWlanDll_Rce_DataCarriers_Get(Handle, out rceDataCarriers));

                return rceDataCarriers;
            }
        }


        public float EvmPilotCarriers
        {
            get
            {
                float evmPilotCarriers;
                Utility.CheckError(Imports.afWlanDll_Evm_PilotCarriers_Get(Handle, out evmPilotCarriers));

                return evmPilotCarriers;
            }
        }


        public float RcePilotCarriers
        {
            get
            {
                float rcePilotCarriers;
                Utility.CheckError(Imports.afWlanDll_Rce_PilotCarriers_Get(Handle, out rcePilotCarriers));

                return rcePilotCarriers;
            }
        }


        /// <summary>
        /// A single reading of symbol clock error, separate from MeanSymbolClkError in the 802.11n
        /// group.
        /// </summary>
        public float SymbolClkError
        {
            get
            {
                float symbolClockError;
                Utility.CheckError(Imports.afWlanDll_SymbolClkError_Get(Handle, out symbolClockError));

                return symbolClockError;
            }
        }

        #endregion

        #region Spectrum Flatness Results

        /// <summary>
        /// Overall, upper and lower flatness verdicts each come from their own native call; the
        /// overall value is not computed from the upper and lower ones here.
        /// </summary>
        public WlanPassFailResult SpectralFlatnessOverallPassFail
        {
            get
            {
                WlanPassFailResult result;
                Utility.CheckError(Imports.afWlanDll_SpectralFlatness_OverallPassFail_Get(Handle, out result));

                return result;
            }
        }


        /// <summary>
        /// The upper and lower flatness verdicts follow the same pattern as the overall one.
        /// </summary>
        public WlanPassFailResult SpectralFlatnessUpperPassFail
        {
            get
            {
                WlanPassFailResult result;
                Utility.CheckError(Imports.afWlanDll_SpectralFlatness_UpperPassFail_Get(Handle, out result));

                return result;
            }
        }


        public WlanPassFailResult SpectralFlatnessLowerPassFail
        {
            get
            {
                WlanPassFailResult result;
                Utility.CheckError(Imports.afWlanDll_SpectralFlatness_LowerPassFail_Get(Handle, out result));

                return result;
            }
        }

        #endregion

        #region 802.11n Results

        /// <summary>
        /// HT format comes back as a Wlan11nHTFormat enum filled directly by the native call.
        /// </summary>
        public Wlan11nHTFormat HTFormat
        {
            get
            {
                Wlan11nHTFormat format;
                Utility.CheckError(Imports.afWlanDll_HT_Format_Get(Handle, out format));

                return format;
            }
        }


        /// <summary>
        /// Several 802.11n results come in plain and HT pairs (MCS, antenna count, short guard
        /// interval and cross power); each member of a pair has its own native function and the two
        /// are never mixed here.
        /// </summary>
        public int MCS
        {
            get
            {
                int mcs;
                Utility.CheckError(Imports.afWlanDll_MCS_Get(Handle, out mcs));

                return mcs;
            }
        }


        /// <summary>
        /// HT counterpart of MCS, read independently.
        /// </summary>
        public int HTMCS
        {
            get
            {
                int htMcs;
                Utility.CheckError(Imports.afWlanDll_HT_MCS_Get(Handle, out htMcs));

                return htMcs;
            }
        }


        /// <summary>
        /// Antenna counts are returned as whatever int the library reports, with no range check on
        /// the managed side.
        /// </summary>
        public int NumAntennas
        {
            get
            {
                int numAntennas;
                Utility.CheckError(Imports.afWlanDll_NumAntennas_Get(Handle, out numAntennas));

                return numAntennas;
            }
        }


        public int HTNumAntennas
        {
            get
            {
                int numAntennas;
                Utility.CheckError(Imports.afWlanDll_HT_NumAntennas_Get(Handle, out numAntennas));

                return numAntennas;
            }
        }


        /// <summary>
        /// The native call reports detection as an int, which is converted to a bool below.
        /// </summary>
        public bool ShortGIDetected
        {
            get
            {
                int detected;
                Utility.CheckError(Imports.afWlanDll_ShortGI_Detected_Get(Handle, out detected));

                // Any non-zero value counts as detected, so 1 and -1 both give true and only 0
                // gives false.
                return detected == 0 ? false : true;
            }
        }


        /// <summary>
        /// The HT short guard interval flag uses the same int-to-bool rule as ShortGIDetected, but
        /// through its own native function.
        /// </summary>
        public bool HTShortGIDetected
        {
            get
            {
                int detected;
                Utility.CheckError(Imports.afWlanDll_HT_ShortGI_Detected_Get(Handle, out detected));

                // Same mapping as above: only 0 gives false.
                return detected == 0 ? false : true;
            }
        }

        /// <summary>
        /// Plain and HT cross power are read through separate native calls and are not combined
        /// here.
        /// </summary>
        public float CrossPower
        {
            get
            {
                float crossPower;
                Utility.CheckError(Imports.afWlanDll_CrossPower_Get(Handle, out crossPower));

                return crossPower;
            }
        }

        public float HTCrossPower
        {
            get
            {
                float htCrossPower;
                Utility.CheckError(Imports.afWlanDll_HT_CrossPower_Get(Handle, out htCrossPower));

                return htCrossPower;
            }
        }

        /// <summary>
        /// Channel EVM and RCE figures come in RMS, data carrier and pilot carrier forms, mirroring
        /// the non-channel EVM and RCE properties above, but through separate native functions.
        /// </summary>
        public float ChannelEvmRms
        {
            get
            {
                float channelEvmRms;
                Utility.CheckError(Imports.afWlanDll_Channel_Evm_Rms_Get(Handle, out channelEvmRms));

                return channelEvmRms;
            }
        }

        public float ChannelEvmDataCarriers
        {
            get
            {
                float channelEvmDataCarriers;
                Utility.CheckError(Imports.afWlanDll_Channel_Evm_DataCarriers_Get(Handle, out channelEvmDataCarriers));

                return channelEvmDataCarriers;
            }
        }

        public float ChannelEvmPilotCarriers
        {
            get
            {
                float channelEvmPilotCarriers;
                Utility.CheckError(Imports.afWlanDll_Channel_Evm_PilotCarriers_Get(Handle, out channelEvmPilotCarriers));

                return channelEvmPilotCarriers;
            }
        }

        public float ChannelRceRms
        {
            get
            {
                float channelRceRms;
                Utility.CheckError(Imports.afWlanDll_Channel_Rce_Rms_Get(Handle, out channelRceRms));

                return channelRceRms;
            }
        }

        public float ChannelRceDataCarriers
        {
            get
            {
                float channelRceDataCarriers;
                Utility.CheckError(Imports.afWlanDll_Channel_Rce_DataCarriers_Get(Handle, out channelRceDataCarriers));

                return channelRceDataCarriers;
            }
        }

        public float ChannelRcePilotCarriers
        {
            get
            {
                float channelRcePilotCarriers;
                Utility.CheckError(Imports.afWlanDll_Channel_Rce_PilotCarriers_Get(Handle, out channelRcePilotCarriers));

                return channelRcePilotCarriers;
            }
        }

        public float ChannelCrossPower
        {
            get
            {
                float channelCrossPower;
                Utility.CheckError(Imports.afWlanDll_Channel_CrossPower_Get(Handle, out channelCrossPower));

                return channelCrossPower;
            }
        }

        /// <summary>
        /// Stream EVM and RCE follow the same three-way split as the channel figures, each read
        /// through its own native call.
        /// </summary>
        public float StreamEvmRms
        {
            get
            {
                float streamEvmRms;
                Utility.CheckError(Imports.afWlanDll_Stream_Evm_Rms_Get(Handle, out streamEvmRms));

                return streamEvmRms;
            }
        }

        public float StreamEvmDataCarriers
        {
            get
            {
                float streamEvmDataCarriers;
                Utility.CheckError(Imports.afWlanDll_Stream_Evm_DataCarriers_Get(Handle, out streamEvmDataCarriers));

                return streamEvmDataCarriers;
            }
        }

        public float StreamEvmPilotCarriers
        {
            get
            {
                float streamEvmPilotCarriers;
                Utility.CheckError(Imports.afWlanDll_Stream_Evm_PilotCarriers_Get(Handle, out streamEvmPilotCarriers));

                return streamEvmPilotCarriers;
            }
        }

        public float StreamRceRms
        {
            get
            {
                float streamRceRms;
                Utility.CheckError(Imports.afWlanDll_Stream_Rce_Rms_Get(Handle, out streamRceRms));

                return streamRceRms;
            }
        }

        public float StreamRceDataCarriers
        {
            get
            {
                float streamRceDataCarriers;
                Utility.CheckError(Imports.afWlanDll_Stream_Rce_DataCarriers_Get(Handle, out streamRceDataCarriers));

                return streamRceDataCarriers;
            }
        }

        public float StreamRcePilotCarriers
        {
            get
            {
                float streamRcePilotCarriers;
                Utility.CheckError(Imports.afWlanDll_Stream_Rce_PilotCarriers_Get(Handle, out streamRcePilotCarriers));

                return streamRcePilotCarriers;
            }
        }

        /// <summary>
        /// Composite stream EVM and RCE are single RMS reads, with no data and pilot breakdown.
        /// </summary>
        public float StreamCompositeEvmRms
        {
            get
            {
                float streamCompositeEvmRms;
                Utility.CheckError(Imports.afWlanDll_Stream_Composite_Evm_Rms_Get(Handle, out streamCompositeEvmRms));

                return streamCompositeEvmRms;
            }
        }

        public float StreamCompositeRceRms
        {
            get
            {
                float streamCompositeRceRms;
                Utility.CheckError(Imports.afWlanDll_Stream_Composite_Rce_Rms_Get(Handle, out streamCompositeRceRms));

                return streamCompositeRceRms;
            }
        }

        /// <summary>
        /// Mean frequency error is a separate result from FreqError, and no averaging is done in
        /// managed code.
        /// </summary>
        public float MeanFrequencyError
        {
            get
            {
                float meanFrequencyError;
                Utility.CheckError(Imports.afWlanDll_MeanFrequencyError_Get(Handle, out meanFrequencyError));

                return meanFrequencyError;
            }
        }

        public float MeanSymbolClkError
        {
            get
            {
                float meanSymbolClkError;
                Utility.CheckError(Imports.afWlanDll_MeanSymbolClkError_Get(Handle, out meanSymbolClkError));

                return meanSymbolClkError;
            }
        }


        /// <summary>
        /// Returns one channel matrix element as real and imaginary parts through out parameters.
        /// No row or column is passed, so the element is the one the library selects for this
        /// handle.
        /// </summary>
        public void GetMIMOChannelMatrixElementCartesian(out float real, out float imaginary)
        {
            // Both parts come from one native call, so they always describe the same element read.
            Utility.CheckError(Imports.afWlanDll_GetMIMOChannelMatrixElement_Cartesian(Handle, out real, out imaginary));
        }

        /// <summary>
        /// Polar form of the channel matrix element, fetched through a separate native call rather
        /// than converted from the Cartesian values.
        /// </summary>
        public void GetMIMOChannelMatrixElementPolar(out float magnitude, out float angle)
        {
            // Magnitude and angle are filled together by this single call.
            Utility.CheckError(Imports.afWlanDll_GetMIMOChannelMatrixElement_Polar(Handle, out magnitude, out angle));
        }

        #endregion

        #region 802.11ac Results

        /// <summary>
        /// Decoded bit counts for each signal field (L-SIG, HT-SIG1 and 2, VHT-SIG-A1 and A2,
        /// VHT-SIG-B) are separate int reads, one native function per field.
        /// </summary>
        public int DecodedBitsLsig
        {
            get
            {
                int numDecodedBits;
                Utility.CheckError(Imports.afWlanDll_DecodedBits_Lsig_Get(Handle, out numDecodedBits));

                return numDecodedBits;
            }
        }

        public int DecodedBitsHtSig1
        {
            get
            {
                int numDecodedBits;
                Utility.CheckError(Imports.afWlanDll_DecodedBits_HtSig1_Get(Handle, out numDecodedBits));

                return numDecodedBits;
            }
        }

        public int DecodedBitsHtSig2
        {
            get
            {
                int numDecodedBits;
                Utility.CheckError(Imports.afWlanDll_DecodedBits_HtSig2_Get(Handle, out numDecodedBits));

                return numDecodedBits;
            }
        }

        public int DecodedBitsVhtSigA1
        {
            get
            {
                int numDecodedBits;
                Utility.CheckError(Imports.afWlanDll_DecodedBits_VhtSigA1_Get(Handle, out numDecodedBits));

                return numDecodedBits;
            }
        }

        public int DecodedBitsVhtSigA2
        {
            get
            {
                int numDecodedBits;
                Utility.CheckError(Imports.afWlanDll_DecodedBits_VhtSigA2_Get(Handle, out numDecodedBits));

                return numDecodedBits;
            }
        }

        public int DecodedBitsVhtSigB
        {
            get
            {
                int numDecodedBits;
                Utility.CheckError(Imports.afWlanDll_DecodedBits_VhtSigB_Get(Handle, out numDecodedBits));

                return numDecodedBits;
            }
        }

        /// <summary>
        /// Parity and CRC status values come back as WlanPassFailResult enums, filled directly by
        /// the native calls without mapping.
        /// </summary>
        public WlanPassFailResult StatusLsigParity
        {
            get
            {
                WlanPassFailResult result;
                Utility.CheckError(Imports.afWlanDll_Status_LsigParity_Get(Handle, out result));

                return result;
            }
        }

        public WlanPassFailResult StatusHtSigCrc
        {
            get
            {
                WlanPassFailResult result;
                Utility.CheckError(Imports.afWlanDll_Status_HtSigCrc_Get(Handle, out result));

                return result;
            }
        }

        public WlanPassFailResult StatusVhtSigACrc
        {
            get
            {
                WlanPassFailResult result;
                Utility.CheckError(Imports.afWlanDll_Status_VhtSigACrc_Get(Handle, out result));

                return result;
            }
        }

        /// <summary>
        /// OFDM burst field power is a single float read, the last result this class exposes.
        /// </summary>
        public float OfdmBurstFieldPower
        {
            get
            {
                float ofdmBurstFieldPower;
                // The status check comes before the return here too, as in every accessor in this
                // class.
                Utility.CheckError(Imports.afWlanDll_OfdmBurstFieldPower_Get(Handle, out ofdmBurstFieldPower));

                return ofdmBurstFieldPower;
            }
        }

        #endregion

    }
}
