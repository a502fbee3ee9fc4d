/*
 * Reads analysis outputs from the native object whose handle _1xEvdoR passes in when its Results
 * property is first used, along with that measurement's configuration object. Every getter is a
 * single native query whose status goes to Utility.CheckError. No value is cached in managed code,
 * so each property read calls the native library again. GetTraceData is the only member that
 * allocates arrays: it makes a length query and then a data query into buffers of that length.
 */
using System;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Encapsulates the range of results for a _1xEvdoR analysis
    /// </summary>
    public class _1xEvdoRResults : _1xEvdoRBase
    {
        // Reference to configuration
        private _1xEvdoRConfiguration configuration;

        /// <summary>
        /// The handle is the measurement's own, so this object and the configuration object both
        /// address one native instance.
        /// </summary>
        internal _1xEvdoRResults(_1xEvdoRConfiguration config, IntPtr objectHandle)
            : base(objectHandle)
        {
            configuration = config;
        }

        public TraceData GetTraceData(_1xEvdoRTraceData nTraceType)
        {
            Int32 dataLength;
            // The length is asked for first so that both arrays can be allocated to match. For
            // example, a reported length of 1001 gives x and y arrays of 1001 points each, and 0
            // gives empty arrays. A negative length would make the allocation throw
            // OverflowException before the second native call.
            Utility.CheckError(Imports.af1xEvdoRDll_GetTraceDataLength(
                Handle, nTraceType, out dataLength));

            double[] xData = new double[dataLength];
            double[] yData = new double[dataLength];

            // The same dataLength is passed again as the size of each buffer the native side
            // writes into.
            Utility.CheckError(Imports.af1xEvdoRDll_GetTraceData(Handle,
                nTraceType, xData, yData, dataLength));

            // The filled arrays are returned as they are, with no copying or trimming in this
            // method.
            return new TraceData(xData, yData);
        }

        /// <summary>
        /// Read-only here. The value is written through _1xEvdoRConfiguration.SlotNumber, which
        /// calls a separate native setter.
        /// </summary>
        public Int32 SlotNumber
        {
            get
            {
                Int32 slotNumber;
                Utility.CheckError(Imports.af1xEvdoRDll_SlotNumber_Get(Handle, out slotNumber));
                return slotNumber;
            }
        }


        /// <summary>
        /// Read-only here, paired with the write-only ModulationType setter on the configuration
        /// object.
        /// </summary>
        public _1xEvdoRModulation ModulationType
        {
            get
            {
                _1xEvdoRModulation modType;
                Utility.CheckError(Imports.af1xEvdoRDll_ModulationType_Get(Handle, out modType));
                return modType;
            }
        }

        public Int32 PayloadIndex
        {
            get
            {
                Int32 payloadIndex;
                Utility.CheckError(Imports.af1xEvdoRDll_PayloadIndex_Get(Handle, out payloadIndex));
                return payloadIndex;
            }
        }

        public Int32 SubPacketIndex
        {
            get
            {
                Int32 subPacketIndex;
                Utility.CheckError(Imports.af1xEvdoRDll_SubPacketIndex_Get(Handle, out subPacketIndex));
                return subPacketIndex;
            }
        }

        /// <summary>
        /// EVM, phase error and magnitude error each come as a peak/rms pair. Every member of each
        /// pair has its own native getter, so reading both costs two calls.
        /// </summary>
        public float EVMrms
        {
            get
            {
                float evmRms;
                Utility.CheckError(Imports.af1xEvdoRDll_EVM_rms_Get(Handle, out evmRms));
                return evmRms;
            }
        }

        public float EVMpeak
        {
            get
            {
                float evmPeak;
                Utility.CheckError(Imports.af1xEvdoRDll_EVM_peak_Get(Handle, out evmPeak));
                return evmPeak;
            }
        }

        public float FreqError
        {
            get
            {
                float freqError;
                Utility.CheckError(Imports.af1xEvdoRDll_FreqError_Get(Handle, out freqError));
                return freqError;
            }
        }

        public float PhaseErrorpeak
        {
            get
            {
                float phaseErrorPeak;
                Utility.CheckError(Imports.af1xEvdoRDll_PhaseError_peak_Get(Handle, out phaseErrorPeak));
                return phaseErrorPeak;
            }
        }

        public float PhaseErrorrms
        {
            get
            {
                float phaseErrorRms;
                Utility.CheckError(Imports.af1xEvdoRDll_PhaseError_rms_Get(Handle, out phaseErrorRms));
                return phaseErrorRms;
            }
        }

        public float MagnitudeErrorpeak
        {
            get
            {
                float magError;
                Utility.CheckError(Imports.af1xEvdoRDll_MagnitudeError_peak_Get(Handle, out magError));
                return magError;
            }
        }

        public float MagnitudeErrorrms
        {
            get
            {
                float magErrorrms;
                Utility.CheckError(Imports.af1xEvdoRDll_MagnitudeError_rms_Get(Handle, out magErrorrms));
                return magErrorrms;
            }
        }

        public float Rho
        {
            get
            {
                float rho;
                Utility.CheckError(Imports.af1xEvdoRDll_Rho_Get(Handle, out rho));
                return rho;
            }
        }

        /// <summary>
        /// Returned as double, unlike most results here, which are float. The type follows the
        /// native out parameter.
        /// </summary>
        public double TransmitTimeError
        {
            get
            {
                double timeErrorRms;
                Utility.CheckError(Imports.af1xEvdoRDll_TransmitTimeError_Get(Handle, out timeErrorRms));
                return timeErrorRms;
            }
        }

        public float CarrierLeak
        {
            get
            {
                float carrierLeak;
                Utility.CheckError(Imports.af1xEvdoRDll_CarrierLeak_Get(Handle, out carrierLeak));
                return carrierLeak;
            }
        }

        /// <summary>
        /// QpskOriginOffset and OriginOffset are two distinct native queries. This class derives
        /// neither one from the other.
        /// </summary>
        public float QpskOriginOffset
        {
            get
            {
                float qpskOriginOffset;
                Utility.CheckError(Imports.af1xEvdoRDll_Qpsk_OriginOffset_Get(Handle, out qpskOriginOffset));
                return qpskOriginOffset;
            }
        }

        public float OriginOffset
        {
            get
            {
                float originOffset;
                Utility.CheckError(Imports.af1xEvdoRDll_OriginOffset_Get(Handle, out originOffset));
                return originOffset;
            }
        }

        public float PeakCDEI
        {
            get
            {
                float peakCDEI;
                Utility.CheckError(Imports.af1xEvdoRDll_PeakCDE_I_Get(Handle, out peakCDEI));
                return peakCDEI;
            }
        }

        public float PeakCDEQ
        {
            get
            {
                float peakCDEQ;
                Utility.CheckError(Imports.af1xEvdoRDll_PeakCDE_Q_Get(Handle, out peakCDEQ));
                return peakCDEQ;
            }
        }

        /// <summary>
        /// PilotPower has no ratio getter of its own. Each channel below it has a power getter and
        /// a ratio getter.
        /// </summary>
        public float PilotPower
        {
            get
            {
                float pilotPower;
                Utility.CheckError(Imports.af1xEvdoRDll_PilotPower_Get(Handle, out pilotPower));
                return pilotPower;
            }
        }

        public float AckPower
        {
            get
            {
                float ackPower;
                Utility.CheckError(Imports.af1xEvdoRDll_AckPower_Get(Handle, out ackPower));
                return ackPower;
            }
        }

        /// <summary>
        /// Ratios, like this one, are read from the native object rather than computed here from
        /// the two powers. A ratio is therefore not recalculated if the powers are read at a
        /// different time.
        /// </summary>
        public float AckPilotRatio
        {
            get
            {
                float ackPilotRatio;
                Utility.CheckError(Imports.af1xEvdoRDll_AckPilotRatio_Get(Handle, out ackPilotRatio));
                return ackPilotRatio;
            }
        }

        public float DrcPower
        {
            get
            {
                float drcPower;
                Utility.CheckError(Imports.af1xEvdoRDll_DrcPower_Get(Handle, out drcPower));
                return drcPower;
            }
        }

        public float DrcPilotRatio
        {
            get
            {
                float drcPilotRatio;
                Utility.CheckError(Imports.af1xEvdoRDll_DrcPilotRatio_Get(Handle, out drcPilotRatio));
                return drcPilotRatio;
            }
        }

        public float DataPower
        {
            get
            {
                float dataPower;
                Utility.CheckError(Imports.af1xEvdoRDll_DataPower_Get(Handle, out dataPower));
                return dataPower;
            }
        }

        public float DataPilotRatio
        {
            get
            {
                float dataPilotRatio;
                Utility.CheckError(Imports.af1xEvdoRDll_DataPilotRatio_Get(Handle, out dataPilotRatio));
                return dataPilotRatio;
            }
        }

        public float AuxPilotPower
        {
            get
            {
                float auxPilotPower;
                Utility.CheckError(Imports.af1xEvdoRDll_AuxPilotPower_Get(Handle, out auxPilotPower));
                return auxPilotPower;
            }
        }

        public float AuxPilotRatio
        {
            get
            {
                float auxPilotRatio;
                Utility.CheckError(Imports.af1xEvdoRDll_AuxPilotRatio_Get(Handle, out auxPilotRatio));
                return auxPilotRatio;
            }
        }

        public float RriPower
        {
            get
            {
                float rriPower;
                Utility.CheckError(Imports.af1xEvdoRDll_RriPower_Get(Handle, out rriPower));
                return rriPower;
            }
        }

        public float RriPilotRatio
        {
            get
            {
                float rriPilotRatio;
                Utility.CheckError(Imports.af1xEvdoRDll_RriPilotRatio_Get(Handle, out rriPilotRatio));
                return rriPilotRatio;
            }
        }

        public float DscPower
        {
            get
            {
                float dscPower;
                Utility.CheckError(Imports.af1xEvdoRDll_DscPower_Get(Handle, out dscPower));
                return dscPower;
            }
        }

        public float DscPilotRatio
        {
            get
            {
                float dscPilotRatio;
                Utility.CheckError(Imports.af1xEvdoRDll_DscPilotRatio_Get(Handle, out dscPilotRatio));
                return dscPilotRatio;
            }
        }

        /// <summary>
        /// ChannelPower and AveragePower further down are independent native queries. Neither is
        /// summed from the per-channel powers in managed code.
        /// </summary>
        public float ChannelPower
        {
            get
            {
                float channelPower;
                Utility.CheckError(Imports.af1xEvdoRDll_ChannelPower_Get(Handle, out channelPower));
                return channelPower;
            }
        }

        /// <summary>
        /// Returns the number of acpr frequencies returned for the ACPR measurement
        /// specification selected in configuration.
        /// </summary>
        public int NumAcprFreqs
        {
            get
            {
                Int32 numAcprFreqs;
                Utility.CheckError(Imports.af1xEvdoRDll_NumAcprFreqs_Get(Handle, out numAcprFreqs));
                return numAcprFreqs;
            }
        }

        /// <summary>
        /// Read like the other scalar results, as a float straight from its native getter.
        /// </summary>
        public float AveragePower
        {
            get
            {
                float avgPwr;
                Utility.CheckError(Imports.af1xEvdoRDll_AveragePower_Get(Handle, out avgPwr));
                return avgPwr;
            }
        }


        // results from the spectrum emission mask measurement
        public PassFailResult MaskResult
        {
            get
            {
                PassFailResult result;
                // PassFailResult is filled directly by the native call through an out parameter,
                // with no conversion in managed code.
                Utility.CheckError(Imports.af1xEvdoRDll_Mask_Result_Get(Handle, out result));
                return result;
            }
        }


        /// <summary>
        /// The fail count, worst fail level, its frequency and the level error are four separate
        /// queries, so reading all of them costs four native calls.
        /// </summary>
        public Int32 MaskNumFailPoints
        {
            get
            {
                Int32 numFailPoints;
                Utility.CheckError(Imports.af1xEvdoRDll_Mask_NumFailPoints_Get(Handle, out numFailPoints));
                return numFailPoints;
            }
        }

        public float MaskMaxFailLevel
        {
            get
            {
                float maxFailLevel;
                Utility.CheckError(Imports.af1xEvdoRDll_Mask_MaxFailLevel_Get(Handle, out maxFailLevel));
                return maxFailLevel;
            }
        }

        /// <summary>
        /// The frequency is a double while the levels are float, following the types of the native
        /// out parameters.
        /// </summary>
        public double MaskMaxFailFreq
        {
            get
            {
                double maxFailFreq;
                Utility.CheckError(Imports.af1xEvdoRDll_Mask_MaxFailFreq_Get(Handle, out maxFailFreq));
                return maxFailFreq;
            }
        }

        /// <summary>
        /// Returns the mask error (amount by which the worst violation is above the mask line).
        /// </summary>
        public float MaskLevelError
        {
            get
            {
                float levelError;
                Utility.CheckError(Imports.af1xEvdoRDll_Mask_LevelError_Get(Handle, out levelError));
                return levelError;
            }
        }
    }
}
