using System;
using static Fenmenia.PXI.Measure.Bluetooth;
using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// The results object for IEEE802.15.1 demodulation.
    /// </summary>
    [ResultClassAttribute(ResultClassType.Standard)]
    public class BluetoothResults: BluetoothBase
    {
        /// <summary>
        /// Holds the capture-data wrapper once it has been built, so every read of CaptureData
        /// returns the same object for this results object.
        /// </summary>
        private BluetoothCaptureData captureData = null;

        #region Internal Methods

        /// <summary>
        /// Only code inside this assembly can create this type. The handle must already refer to
        /// native results; every getter in this class passes it straight to the native library.
        /// </summary>
        internal BluetoothResults(BluetoothBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        {
        }

        #endregion

        #region [-----------------  Public Methods   ---------------]

        /// <summary>
        /// Create a new copy of this results object
        /// </summary>
        /// <returns>newly-created results object</returns>
        public BluetoothResults GetDuplicateResults()
        {
            // The native call fills this with the handle of the new copy.
            IntPtr duplicateResultsHandle;

            // Any failure status from the native call goes to Utility.CheckError before the new
            // handle is wrapped.
            Utility.CheckError(
                Imports.afMeasureBluetoothDll_ResultsSetDuplicate_Get(
                    Handle, out duplicateResultsHandle)
                );

            // The copy gets a handle of its own and has this object as its parent, so it is a
            // separate results object with its own handle.
            return new BluetoothResults(this, duplicateResultsHandle);
        }

        /// <summary>
        /// Get the number of averaging iterations measured in this result type
        /// </summary>
        /// <param name="measId">measurement type</param>
        public int GetIterationCount(BluetoothMeasId measId, ResultType resultType)
        {
            // The count comes back for the measurement and result type passed in. The measurement
            // id is the same one given in the BluetoothResult attributes below, which lets a
            // caller find out how many averaging iterations stand behind each value.
            int result;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_IterationCount_Get(Handle, measId, resultType, out result)
                );

            return result;
        }

        #endregion

        #region [--- APIs used by xml result cache storage only ---]

        /// <summary>
        /// Returns the state of the ADC
        /// </summary>
        [BluetoothResult("ADCOverloaded")]
        public bool ADCOverloaded
        {
            get
            {
                int overloaded;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_ADCOverloaded_Get(Handle, out overloaded)
                    );

                // The native side reports overload as an int. Any value other than zero counts as
                // overloaded, not just 1.
                return (overloaded != 0);
            }
        }

        #endregion

        #region [--- BR Results APIs ---]

        /// <summary>
        /// Returns Occupied Bandwidth measured in Hz
        /// </summary>
        [BluetoothResult("OccupiedBandwidth", BluetoothMeasId.OccupiedBandwidth, false)]
        public double OccupiedBandwidth
        {
            // The parameterless property and the Get method with a ResultType below share one
            // result name and one measurement id. The last attribute argument tells them apart:
            // false for the plain read, true for the read that takes a ResultType. Each such pair
            // in this class follows that rule, so keep the name and id the same on both halves
            // when adding or renaming a result.
            get
            {
                double value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_OccupiedBandwidth_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Returns Occupied Bandwidth measured in Hz
        /// </summary>
        [BluetoothResult("OccupiedBandwidth", BluetoothMeasId.OccupiedBandwidth, true)]
        public double GetOccupiedBandwidth(ResultType type)
        {
            double value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_OccupiedBandwidth_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get value for the position of the Guarded Burst
        /// </summary>
        [BluetoothResult("BurstPosition", BluetoothMeasId.BurstPosition, false)]
        public double BurstPosition
        {
            get
            {
                double value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Burst_Position_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get value of the Guarded Burst position.
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("BurstPosition", BluetoothMeasId.BurstPosition, true)]
        public double GetBurstPosition(ResultType type)
        {
            double value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Burst_Position_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the value of the Guarded Burst length
        /// </summary>
        [BluetoothResult("BurstLength", BluetoothMeasId.BurstLength, false)]
        public double BurstLength
        {
            get
            {
                double value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Burst_Length_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the value of the Guarded Burst length
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("BurstLength", BluetoothMeasId.BurstLength, true)]
        public double GetBurstLength(ResultType type)
        {
            double value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Burst_Length_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get Value of the Guarded Burst peak power 
        /// </summary>
        [BluetoothResult("BurstProfilePeakPower", BluetoothMeasId.BurstProfilePeakPower, false)]
        public float BurstProfilePeakPower
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BurstProfile_PeakPower_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get Value of the Guarded Burst peak power 
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("BurstProfilePeakPower", BluetoothMeasId.BurstProfilePeakPower, true)]
        public float GetBurstProfilePeakPower(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_BurstProfile_PeakPower_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get value of the Guarded Burst average power
        /// </summary>
        [BluetoothResult("BurstProfileAveragePower", BluetoothMeasId.BurstProfileAveragePower, false)]
        public float BurstProfileAveragePower
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BurstProfile_AveragePower_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get value of the Guarded Burst average power
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("BurstProfileAveragePower", BluetoothMeasId.BurstProfileAveragePower, true)]
        public float GetBurstProfileAveragePower(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_BurstProfile_AveragePower_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get Value of the Guarded Burst Rising Edge
        /// </summary>
        [BluetoothResult("BurstProfileRisingEdgeTime", BluetoothMeasId.BurstProfileRisingEdgeTime, false)]
        public double BurstProfileRisingEdgeTime
        {
            get
            {
                double value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BurstProfile_RisingEdgeTime_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get Value of the Guarded Burst Rising Edge
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("BurstProfileRisingEdgeTime", BluetoothMeasId.BurstProfileRisingEdgeTime, true)]
        public double GetBurstProfileRisingEdgeTime(ResultType type)
        {
            double value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_BurstProfile_RisingEdgeTime_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the value of the Guarded Burst Falling Edge
        /// </summary>
        [BluetoothResult("BurstProfileFallingEdgeTime", BluetoothMeasId.BurstProfileFallingEdgeTime, false)]
        public double BurstProfileFallingEdgeTime
        {
            get
            {
                double value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BurstProfile_FallingEdgeTime_Get(Handle, out value)
                    );

                return value;
            }
        }


        /// <summary>
        /// Get the value of the Guarded Burst Falling Edge
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("BurstProfileFallingEdgeTime", BluetoothMeasId.BurstProfileFallingEdgeTime, true)]
        public double GetBurstProfileFallingEdgeTime(ResultType type)
        {
            double value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_BurstProfile_FallingEdgeTime_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get value of the position of the Gfsk Burst.
        /// </summary>
        [BluetoothResult("GfskBurstPosition", BluetoothMeasId.GfskBurstPosition, false)]
        public double GfskBurstPosition
        {
            get
            {
                double value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Gfsk_BurstPosition_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get value of the position of the Gfsk Burst.
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("GfskBurstPosition", BluetoothMeasId.GfskBurstPosition, true)]
        public double GetGfskBurstPosition(ResultType type)
        {
            double value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Gfsk_BurstPosition_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get Value of the Gfsk Burst length
        /// </summary>
        [BluetoothResult("GfskBurstLength", BluetoothMeasId.GfskBurstLength, false)]
        public double GfskBurstLength
        {
            get
            {
                double value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Gfsk_BurstLength_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get Value of the Gfsk Burst length
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("GfskBurstLength", BluetoothMeasId.GfskBurstLength, true)]
        public double GetGfskBurstLength(ResultType type)
        {
            double value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Gfsk_BurstLength_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get Value of the Gfsk Burst average power
        /// </summary>
        [BluetoothResult("GfskAveragePower", BluetoothMeasId.GfskAveragePower, false)]
        public float GfskAveragePower
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Gfsk_AveragePower_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get Value of the Gfsk Burst average power
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("GfskAveragePower", BluetoothMeasId.GfskAveragePower, true)]
        public float GetGfskAveragePower(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Gfsk_AveragePower_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get Value of the Gfsk Burst peak power
        /// </summary>
        [BluetoothResult("GfskPeakPower", BluetoothMeasId.GfskPeakPower, false)]
        public float GfskPeakPower
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Gfsk_PeakPower_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get Value of the Gfsk Burst peak power
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("GfskPeakPower", BluetoothMeasId.GfskPeakPower, true)]
        public float GetGfskPeakPower(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Gfsk_PeakPower_GetValue(Handle, type, out value)
                );

            return value;
        }

        #endregion

        #region [--- EDR Results APIs ---]

        /// <summary>
        /// Returns the value of the position of the Psk Burst
        /// </summary>
        [BluetoothResult("PskBurstPosition", BluetoothMeasId.PskBurstPosition, false)]
        public double PskBurstPosition
        {
            get
            {
                double value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_BurstPosition_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Returns the value of the position of the Psk Burst
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("PskBurstPosition", BluetoothMeasId.PskBurstPosition, true)]
        public double GetPskBurstPosition(ResultType type)
        {
            double value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Psk_BurstPosition_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get Value of the Psk Burst length
        /// </summary>
        [BluetoothResult("PskBurstLength", BluetoothMeasId.PskBurstLength, false)]
        public double PskBurstLength
        {
            get
            {
                double value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_BurstLength_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get Value of the Psk Burst length
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("PskBurstLength", BluetoothMeasId.PskBurstLength, true)]
        public double GetPskBurstLength(ResultType type)
        {
            double value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Psk_BurstLength_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get Value of the Psk Burst average power
        /// </summary>
        [BluetoothResult("PskAveragePower", BluetoothMeasId.PskAveragePower, false)]
        public float PskAveragePower
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_AveragePower_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get Value of the Psk Burst average power
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("PskAveragePower", BluetoothMeasId.PskAveragePower, true)]
        public float GetPskAveragePower(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Psk_AveragePower_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Returns the relative Tx Power difference between
        /// the Access Code (P0) and Header/Payloads (P1-P4) of the ACL Packet
        /// </summary>
        [BluetoothResult("EdrRelativeTxPower", BluetoothMeasId.EdrRelativeTxPower, false)]
        public float EdrRelativeTxPower
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Edr_RelativeTxPower_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Returns the relative Tx Power difference between
        /// the Access Code (P0) and Header/Payloads (P1-P4) of the ACL Packet
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("EdrRelativeTxPower", BluetoothMeasId.EdrRelativeTxPower, true)]
        public float GetEdrRelativeTxPower(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Edr_RelativeTxPower_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the max RMS DEVM
        /// </summary>
        [BluetoothResult("PskPacketDevmMaxRms", BluetoothMeasId.PskPacketDevmMaxRms, false)]
        public float PskPacketDevmMaxRms
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_PacketDevmMaxRms_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the max RMS DEVM
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("PskPacketDevmMaxRms", BluetoothMeasId.PskPacketDevmMaxRms, true)]
        public float GetPskPacketDevmMaxRms(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Psk_PacketDevmMaxRms_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the packet peak DEVM
        /// </summary>
        [BluetoothResult("PskPacketDevmPeak", BluetoothMeasId.PskPacketDevmPeak, false)]
        public float PskPacketDevmPeak
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_PacketDevmPeak_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the packet peak DEVM
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("PskPacketDevmPeak", BluetoothMeasId.PskPacketDevmPeak, true)]
        public float GetPskPacketDevmPeak(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Psk_PacketDevmPeak_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the 99 percentile DEVM
        /// </summary>
        [BluetoothResult("PskPacketDevmPc99", BluetoothMeasId.PskPacketDevmPc99, false)]
        public float PskPacketDevmPc99
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_PacketDevmPc99_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the 99 percentile DEVM
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("PskPacketDevmPc99", BluetoothMeasId.PskPacketDevmPc99, true)]
        public float GetPskPacketDevmPc99(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Psk_PacketDevmPc99_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Returns the number of DEVM results which were above the threshold limit
        /// </summary>
        [BluetoothResult("PskPacketDevmThresholdResult", BluetoothMeasId.PskPacketDevmThresholdResult, false)]
        public float PskPacketDevmThresholdResult
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_PacketDevmThresholdResult_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Returns the number of DEVM results which were above the threshold limit
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("PskPacketDevmThresholdResult", BluetoothMeasId.PskPacketDevmThresholdResult, true)]
        public float GetPskPacketDevmThresholdResult(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Psk_PacketDevmThresholdResult_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Fetch the max carrier leakage in percent
        /// </summary>
        [BluetoothResult("PskOriginOffsetMaxPercent", BluetoothMeasId.PskOriginOffsetMaxPC, false)]
        public float PskOriginOffsetMaxPercent
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_OriginOffsetMax_Percent_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Fetch the max carrier leakage in dBs
        /// </summary>

        [BluetoothResult("PskOriginOffsetMaxdB", BluetoothMeasId.PskOriginOffsetMaxdB, false)]
        public float PskOriginOffsetMaxdB
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_OriginOffsetMax_dB_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Fetch the min carrier leakage in percent
        /// </summary>
        [BluetoothResult("PskOriginOffsetMinPercent", BluetoothMeasId.PskOriginOffsetMinPC, false)]
        public float PskOriginOffsetMinPercent
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_OriginOffsetMin_Percent_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Fetch the min carrier leakage in dBs
        /// </summary>
        [BluetoothResult("PskOriginOffsetMindB", BluetoothMeasId.PskOriginOffsetMindB, false)]
        public float PskOriginOffsetMindB
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_OriginOffsetMin_dB_Get(Handle, out value)
                    );

                return value;
            }
        }
        /// <summary>
        /// Fetch the average carrier leakage in percent
        /// </summary>
        [BluetoothResult("PskOriginOffsetAveragePercent", BluetoothMeasId.PskOriginOffsetAveragePC, false)]
        public float PskOriginOffsetAveragePercent
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_OriginOffsetAverage_Percent_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Fetch the average carrier leakage in dBs
        /// </summary>
        [BluetoothResult("PskOriginOffsetAveragedB", BluetoothMeasId.PskOriginOffsetAveragedB, false)]
        public float PskOriginOffsetAveragedB
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_OriginOffsetAverage_dB_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the packet initial frequency error
        /// </summary>
        [BluetoothResult("EdrPacketInitialFreqError", BluetoothMeasId.EdrPacketInitialFreqError, false)]
        public float EdrPacketInitialFreqError
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Edr_PacketInitialFreqError_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the packet initial frequency error
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("EdrPacketInitialFreqError", BluetoothMeasId.EdrPacketInitialFreqError, true)]
        public float GetEdrPacketInitialFreqError(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Edr_PacketInitialFreqError_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the maximum block frequency error
        /// </summary>
        [BluetoothResult("EdrPacketMaxBlockFreqError", BluetoothMeasId.EdrPacketMaxBlockFreqError, false)]
        public float EdrPacketMaxBlockFreqError
        {
            // The maximum block and total frequency errors offer only a plain read, while the
            // initial frequency error above also has a ResultType overload.
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Edr_PacketMaxBlockFreqError_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the maximum total frequency error
        /// </summary>
        [BluetoothResult("EdrPacketMaxTotalFreqError", BluetoothMeasId.EdrPacketMaxTotalFreqError, false)]
        public float EdrPacketMaxTotalFreqError
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Edr_PacketMaxTotalFreqError_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the cumulative number of symbols measured across a number of packets
        /// </summary>
        [BluetoothResult("PskCumulativeBlockCount", BluetoothMeasId.PskCumulativeBlockCount, false)]
        public int PskCumulativeBlockCount
        {
            // This is an int count, while the DEVM values next to it are floats.
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_CumulativeBlockCount_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the cumulative max RMS DEVM
        /// </summary>
        [BluetoothResult("PskCumulativeDevmMaxRms", BluetoothMeasId.PskCumulativeDevmMaxRms, false)]
        public float PskCumulativeDevmMaxRms
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_CumulativeDevmMaxRms_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the cumulative peak DEVM
        /// </summary>
        [BluetoothResult("PskCumulativeDevmPeak", BluetoothMeasId.PskCumulativeDevmPeak, false)]
        public float PskCumulativeDevmPeak
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_CumulativeDevmPeak_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the cumulative 99 percentile DEVM
        /// </summary>
        [BluetoothResult("PskCumulativeDevmPc99", BluetoothMeasId.PskCumulativeDevmPc99, false)]
        public float PskCumulativeDevmPc99
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_CumulativeDevmPc99_Get(Handle, out value)
                    );

                return value;
            }
        }
        /// <summary>
        /// Get the cumulative threshold result which is the number 
        /// of packets measured which had a DEVM above the threshold limit
        /// </summary>
        [BluetoothResult("PskCumulativeDevmThresholdResult", BluetoothMeasId.PskCumulativeDevmThresholdResult, false)]
        public float PskCumulativeDevmThresholdResult
        {
            // This is a count of packets, yet it comes back as a float, just like the per-packet
            // threshold result.
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Psk_CumulativeDevmThresholdResult_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Fetch the Maximum Initial Frequency Error, measured across all packets captured
        /// </summary>
        [BluetoothResult("EdrCumulativeMaxInitialFreqError", BluetoothMeasId.EdrCumulativeMaxInitialFreqError, false)]
        public float EdrCumulativeMaxInitialFreqError
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Edr_CumulativeMaxInitialFreqError_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Fetch the Maximum Block Frequency Error, measured across all packets captured
        /// </summary>
        [BluetoothResult("EdrCumulativeMaxBlockFreqError", BluetoothMeasId.EdrCumulativeMaxBlockFreqError, false)]
        public float EdrCumulativeMaxBlockFreqError
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Edr_CumulativeMaxBlockFreqError_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Fetch the Maximum Total Frequency Error, measured across all packets captured
        /// </summary>
        [BluetoothResult("EdrCumulativeMaxTotalFreqError", BluetoothMeasId.EdrCumulativeMaxTotalFreqError, false)]
        public float EdrCumulativeMaxTotalFreqError
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Edr_CumulativeMaxTotalFreqError_Get(Handle, out value)
                    );

                return value;
            }
        }

        #endregion

        #region [--- LE Results APIs ---]

        /// <summary>
        /// Get the Continuous Wave Frequency Offset
        /// </summary>
        [BluetoothResult("CWFreqOffset", BluetoothMeasId.CWFreqOffset, false)]
        public double CWFreqOffset
        {
            get
            {
                double value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_CW_FreqOffset_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the Continuous Wave Frequency Offset
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("CWFreqOffset", BluetoothMeasId.CWFreqOffset, true)]
        public double GetCWFreqOffset(ResultType type)
        {
            double value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_CW_FreqOffset_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the mean output power of the transmitter taken over the complete CW Test Signal.
        /// </summary>
        [BluetoothResult("CWAveragePower", BluetoothMeasId.CWAveragePower, false)]
        public float CWAveragePower
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_CW_AveragePower_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the mean output power of the transmitter taken over the complete CW Test Signal.
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("CWAveragePower", BluetoothMeasId.CWAveragePower, true)]
        public float GetCWAveragePower(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_CW_AveragePower_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the 20 dB Below Peak Bandwidth
        /// </summary>
        [BluetoothResult("Minus20dBBandwidth", BluetoothMeasId.Minus20dBBandwidth, false)]
        public double Minus20dBBandwidth
        {
            get
            {
                double value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_Minus20dBBandwidth_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the 20 dB Below Peak Bandwidth
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("Minus20dBBandwidth", BluetoothMeasId.Minus20dBBandwidth, true)]
        public double GetMinus20dBBandwidth(ResultType type)
        {
            double value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_Minus20dBBandwidth_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the maximum power over a 1MHz band
        /// </summary>
        [BluetoothResult("PowerDensity", BluetoothMeasId.PowerDensity, false)]
        public float PowerDensity
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_PowerDensity_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the maximum power over a 1MHz band
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("PowerDensity", BluetoothMeasId.PowerDensity, true)]
        public float GetPowerDensity(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_PowerDensity_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the the Max ratio of the in-band power over the 
        /// complete frequency band (2400MHz to 2483.5MHz)
        /// </summary>
        [BluetoothResult("FrequencyBandPower", BluetoothMeasId.FrequencyBandPower, false)]
        public float FrequencyBandPower
        {
            // The range in the summary above, 2400MHz to 2483.5MHz, is 83.5MHz wide.
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_FrequencyBandPower_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the the Max ratio of the in-band power over the 
        /// complete frequency band (2400MHz to 2483.5MHz)
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("FrequencyBandPower", BluetoothMeasId.FrequencyBandPower, true)]
        public float GetFrequencyBandPower(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_FrequencyBandPower_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the minimum power measured over the Gated Burst period
        /// </summary>
        [BluetoothResult("MinGatedBurstPower", BluetoothMeasId.MinGatedBurstPower, false)]
        public float MinGatedBurstPower
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_MinGatedBurstPower_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the minimum power measured over the Gated Burst period
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("MinGatedBurstPower", BluetoothMeasId.MinGatedBurstPower, true)]
        public float GetMinGatedBurstPower(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_MinGatedBurstPower_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the maximum power measured over the Gated Burst period
        /// </summary>
        [BluetoothResult("MaxGatedBurstPower", BluetoothMeasId.MaxGatedBurstPower, false)]
        public float MaxGatedBurstPower
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_MaxGatedBurstPower_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the maximum power measured over the Gated Burst period
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("MaxGatedBurstPower", BluetoothMeasId.MaxGatedBurstPower, true)]
        public float GetMaxGatedBurstPower(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_MaxGatedBurstPower_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the average power measured over the Gated Burst period
        /// </summary>
        [BluetoothResult("AverageGatedBurstPower", BluetoothMeasId.AverageGatedBurstPower, false)]
        public float AverageGatedBurstPower
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_AverageGatedBurstPower_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the average power measured over the Gated Burst period
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("AverageGatedBurstPower", BluetoothMeasId.AverageGatedBurstPower, true)]
        public float GetAverageGatedBurstPower(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_AverageGatedBurstPower_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the standard deviation of the Gated Burst power
        /// </summary>
        [BluetoothResult("GatedBurstPowerStdDeviation", BluetoothMeasId.GatedBurstPowerStdDeviation, false)]
        public float GatedBurstPowerStdDeviation
        {
            // The standard deviation offers only a plain read, unlike the gated-burst min, max and
            // average power, which also have ResultType overloads.
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_GatedBurstPowerStdDeviation_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the Initial Carrier Frequency Tolerance
        /// </summary>
        [BluetoothResult("InitialCarrierFrequencyTolerance", BluetoothMeasId.InitialCarrierFrequencyTolerance, false)]
        public float InitialCarrierFrequencyTolerance
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_InitialCarrierFrequencyTolerance_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the Initial Carrier Frequency Tolerance
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("InitialCarrierFrequencyTolerance", BluetoothMeasId.InitialCarrierFrequencyTolerance, true)]
        public float GetInitialCarrierFrequencyTolerance(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_InitialCarrierFrequencyTolerance_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the Maximum Carrier Frequency Drift
        /// </summary>
        [BluetoothResult("MaxCarrierFreqDrift", BluetoothMeasId.MaxCarrierFreqDrift, false)]
        public float MaxCarrierFreqDrift
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_MaxCarrierFreqDrift_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the Maximum Carrier Frequency Drift
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("MaxCarrierFreqDrift", BluetoothMeasId.MaxCarrierFreqDrift, true)]
        public float GetMaxCarrierFreqDrift(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_MaxCarrierFreqDrift_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the Maximum Carrier Frequency Drift Rate
        /// </summary>
        [BluetoothResult("MaxCarrierFreqDriftRate", BluetoothMeasId.MaxCarrierFreqDriftRate, false)]
        public float MaxCarrierFreqDriftRate
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_MaxCarrierFreqDriftRate_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the Maximum Carrier Frequency Drift Rate
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("MaxCarrierFreqDriftRate", BluetoothMeasId.MaxCarrierFreqDriftRate, true)]
        public float GetMaxCarrierFreqDriftRate(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_MaxCarrierFreqDriftRate_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the number of Frequency Drift values
        /// </summary>
        [BluetoothResult("NumFrequencyDriftValues")]
        public int NumFrequencyDriftValues
        {
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_NumFrequencyDriftValues_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the array of Frequency Drift values
        /// </summary>
        [BluetoothResult("FrequencyDrift", BluetoothMeasId.MaxCarrierFreqDrift, false)]
        public float[] GetFrequencyDriftValues()
        {
            // The size comes from a separate native count call made just before the fill. The
            // buffer length is passed along with the buffer, so the native side is told exactly
            // how many slots it may write. A count of zero gives an empty array.
            float[] values = new float[NumFrequencyDriftValues];

            // The array is filled in place by the native call; its length is passed as the
            // capacity.
            Utility.CheckError(
                Imports.afMeasureBluetoothDll_FrequencyDriftValues_Get(Handle, values, values.Length)
                );

            return values;
        }

        /// <summary>
        /// Get the number of F1/F0 packets
        /// </summary>
        [BluetoothResult("DeltaF1PacketCount", BluetoothMeasId.DeltaF1PacketCount, false)]
        public int DeltaF1PacketCount
        {
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_DeltaF1PacketCount_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the number of F1Max values
        /// </summary>
        [BluetoothResult("NumDeltaF1MaxValues")]
        public int NumDeltaF1MaxValues
        {
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_NumDeltaF1MaxValues_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the array of DeltaF1Max values
        /// </summary>
        [BluetoothResult("DeltaF1Max")]
        public float[] GetDeltaF1MaxValues()
        {
            // Sized from NumDeltaF1MaxValues, which is a native call of its own, before the fill.
            // A count of zero gives an empty array.
            float[] values = new float[NumDeltaF1MaxValues];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_DeltaF1MaxValues_Get(Handle, values, values.Length)
                );

            return values;
        }

        /// <summary>
        /// Get the Delta F1 average
        /// </summary>
        [BluetoothResult("DeltaF1Average", BluetoothMeasId.DeltaF1Average, false)]
        public float DeltaF1Average
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_DeltaF1Average_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the Delta F1 average
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("DeltaF1Average", BluetoothMeasId.DeltaF1Average, true)]
        public float GetDeltaF1Average(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_DeltaF1Average_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the number of F2/F0 packets
        /// </summary>
        [BluetoothResult("DeltaF2PacketCount", BluetoothMeasId.DeltaF2PacketCount, false)]
        public int DeltaF2PacketCount
        {
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_DeltaF2PacketCount_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the number of F2Max values
        /// </summary>
        [BluetoothResult("NumDeltaF2MaxValues")]
        public int NumDeltaF2MaxValues
        {
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_NumDeltaF2MaxValues_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the array of DeltaF2Max values
        /// </summary>
        [BluetoothResult("DeltaF2Max")]
        public float[] GetDeltaF2MaxValues()
        {
            // Sized from NumDeltaF2MaxValues, read just before the fill, in the same way as the
            // DeltaF1Max array.
            float[] values = new float[NumDeltaF2MaxValues];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_DeltaF2MaxValues_Get(Handle, values, values.Length)
                );

            return values;
        }

        /// <summary>
        /// Get the Delta F2 average
        /// </summary>
        [BluetoothResult("DeltaF2Average", BluetoothMeasId.DeltaF2Average, false)]
        public float DeltaF2Average
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_DeltaF2Average_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the Delta F2 average
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("DeltaF2Average", BluetoothMeasId.DeltaF2Average, true)]
        public float GetDeltaF2Average(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_DeltaF2Average_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the Delta F Ratio (F2 Average/ F1 Average)
        /// </summary>
        [BluetoothResult("DeltaFRatio", BluetoothMeasId.DeltaFRatio, false)]
        public float DeltaFRatio
        {
            // This is F2 average divided by F1 average. For example, an F2 average of 225 and an
            // F1 average of 250 give a ratio of 0.9.
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_DeltaFRatio_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the Delta F Ratio (F2 Average/ F1 Average)
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("DeltaFRatio", BluetoothMeasId.DeltaFRatio, true)]
        public float GetDeltaFRatio(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_DeltaFRatio_GetValue(Handle, type, out value)
                );

            return value;
        }

        /// <summary>
        /// Get the delta F2 Max Pass Rate
        /// </summary>
        [BluetoothResult("DeltaF2MaxPassRate", BluetoothMeasId.DeltaF2MaxPassRate, false)]
        public float DeltaF2MaxPassRate
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_DeltaF2MaxPassRate_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the delta F2 Max Pass Rate
        /// </summary>
        /// <param name="type">result type to return</param>
        [BluetoothResult("DeltaF2MaxPassRate", BluetoothMeasId.DeltaF2MaxPassRate, true)]
        public float GetDeltaF2MaxPassRate(ResultType type)
        {
            float value;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_DeltaF2MaxPassRate_GetValue(Handle, type, out value)
                );

            return value;
        }

        #endregion

        #region [--- LE Tester Results APIs ---]

        /// <summary>
        /// Get the number of bits analysed in the BER measurement.
        /// </summary>
        [BluetoothResult("BERNumBitsAnalysed", BluetoothMeasId.BER_NumBitsAnalysed, false)]
        public int BERNumBitsAnalysed
        {
            // The counters in this region are read as plain values only, and none of them has a
            // ResultType overload.
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BER_NumBitsAnalysed_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get Bit Error Rate (BER)
        /// </summary>
        [BluetoothResult("BERBitErrorRate", BluetoothMeasId.BER_BitErrorRate, false)]
        public float BERBitErrorRate
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BER_BitErrorRate_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the number of error bits
        /// </summary>
        [BluetoothResult("BERNumErrorBits", BluetoothMeasId.BER_NumErrorBits, false)]
        public int BERNumErrorBits
        {
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BER_NumErrorBits_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the number of packets analysed in the packet error rate (PER) measurement.
        /// </summary>
        [BluetoothResult("BERNumPacketsAnalysed", BluetoothMeasId.BER_NumPacketsAnalysed, false)]
        public int BERNumPacketsAnalysed
        {
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BER_NumPacketsAnalysed_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the Packet Error Rate (PER)
        /// </summary>
        [BluetoothResult("BERPacketErrorRate", BluetoothMeasId.BER_PacketErrorRate, false)]
        public float BERPacketErrorRate
        {
            get
            {
                float value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BER_PacketErrorRate_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the number of error packets
        /// </summary>
        [BluetoothResult("BERNumErrorPackets", BluetoothMeasId.BER_NumErrorPackets, false)]
        public int BERNumErrorPackets
        {
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BER_NumErrorPackets_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the number of invalid packets
        /// </summary>
        [BluetoothResult("BERNumInvalidPackets", BluetoothMeasId.BER_NumInvalidPackets, false)]
        public int BERNumInvalidPackets
        {
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BER_NumInvalidPackets_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the number of missing packets
        /// </summary>
        [BluetoothResult("BERNumMissingPackets", BluetoothMeasId.BER_NumMissingPackets, false)]
        public int BERNumMissingPackets
        {
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BER_NumMissingPackets_Get(Handle, out value)
                    );

                return value;
            }
        }

        /// <summary>
        /// Get the number of CRC error packets
        /// </summary>
        [BluetoothResult("BERNumCRCErrorPackets", BluetoothMeasId.BER_NumCRCErrorPackets, false)]
        public int BERNumCRCErrorPackets
        {
            get
            {
                int value;

                Utility.CheckError(
                    Imports.afMeasureBluetoothDll_BER_NumCRCErrorPackets_Get(Handle, out value)
                    );

                return value;
            }
        }

        #endregion

        #region [-----  All traces get APIs ------]

        /// <summary>
        /// Burst Spectrum trace Get API.
        /// </summary>
        [BluetoothResult("BurstSpectrum", BluetoothMeasId.BurstSpectrum, false, Trace = true)]
        public TraceData GetBurstSpectrumTrace()
        {
            // Reading a trace takes two native calls. The first one asks for the point count, and
            // both buffers are sized from that count before the second call fills them.
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_BurstSpectrum_GetTraceLength(Handle, out traceArraySize)
                );

            // The x and y arrays always have the same length, so TraceData gets one x value for
            // each y value.
            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            // The size is passed again so the native side writes no more than the buffers hold. A
            // length of zero gives an empty trace.
            Utility.CheckError(
                Imports.afMeasureBluetoothDll_BurstSpectrum_GetTrace(Handle, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// Burst Spectrum trace Get API.
        /// </summary>
        [BluetoothResult("BurstSpectrum", BluetoothMeasId.BurstSpectrum, true, Trace = true)]
        public TraceData GetBurstSpectrumTrace(ResultType resultType)
        {
            // The length comes from the same GetTraceLength entry as the plain overload; the
            // ResultType is not passed to it. Only the fill call below takes the result type.
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_BurstSpectrum_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            // The _GetTraceValue entry takes the ResultType, while the plain overload uses
            // _GetTrace.
            Utility.CheckError(
                Imports.afMeasureBluetoothDll_BurstSpectrum_GetTraceValue(Handle, resultType, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// PowerVsTime trace Get API.
        /// </summary>
        [BluetoothResult("PowerVsTime", BluetoothMeasId.PowerVsTime, false, Trace = true)]
        public TraceData GetPowerVsTimeTrace()
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_PowerVsTime_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_PowerVsTime_GetTrace(Handle, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// Capture PowerVsTime trace Get API.
        /// </summary>
        [BluetoothResult("CapturePowerVsTime", BluetoothMeasId.CapturePowerVsTime, false, Trace = true)]
        public TraceData GetCapturePowerVsTimeTrace()
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_CapturePowerVsTime_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_CapturePowerVsTime_GetTrace(Handle, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// Capture PowerVsTime trace Get API.
        /// </summary>
        [BluetoothResult("CapturePowerVsTime", BluetoothMeasId.CapturePowerVsTime, true, Trace = true)]
        public TraceData GetCapturePowerVsTimeTrace(ResultType resultType)
        {
            // The length query takes no ResultType, so the buffer size is the same whichever
            // result type is asked for.
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_CapturePowerVsTime_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_CapturePowerVsTime_GetTraceValue(Handle, resultType, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// FreqVsTime Trace Get API.
        /// </summary>
        [BluetoothResult("FreqVsTime", BluetoothMeasId.FreqVsTime, false, Trace = true)]
        public TraceData GetFreqVsTimeTrace()
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_FreqVsTime_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_FreqVsTime_GetTrace(Handle, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// FreqVsTime Trace Get API.
        /// </summary>
        [BluetoothResult("FreqVsTime", BluetoothMeasId.FreqVsTime, true, Trace = true)]
        public TraceData GetFreqVsTimeTrace(ResultType resultType)
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_FreqVsTime_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_FreqVsTime_GetTraceValue(Handle, resultType, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// Ideal PSK Constellation Trace Get API.
        /// </summary>
        [BluetoothResult("IdealPskConstellation", BluetoothMeasId.IdealPskConstellation, false, Trace = true)]
        public TraceData GetIdealPskConstellationTrace()
        {
            // Both constellation traces offer only a plain read and have no ResultType overload.
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_IdealPskConstellation_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_IdealPskConstellation_GetTrace(Handle, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// Measured PSK Constellation Trace Get API.
        /// </summary>
        [BluetoothResult("MeasuredPskConstellation", BluetoothMeasId.MeasuredPskConstellation, false, Trace = true)]
        public TraceData GetMeasuredPskConstellationTrace()
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_MeasuredPskConstellation_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_MeasuredPskConstellation_GetTrace(Handle, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// PSK DEVM vs Symbol Trace Get API.
        /// </summary>
        [BluetoothResult("PskDevmVsSymbol", BluetoothMeasId.PskDevmVsSymbol, false, Trace = true)]
        public TraceData GetPskDevmVsSymbolTrace()
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_PskDevmVsSymbol_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_PskDevmVsSymbol_GetTrace(Handle, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// PSK DEVM vs Symbol Trace Get API.
        /// </summary>
        [BluetoothResult("PskDevmVsSymbol", BluetoothMeasId.PskDevmVsSymbol, true, Trace = true)]
        public TraceData GetPskDevmVsSymbolTrace(ResultType resultType)
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_PskDevmVsSymbol_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_PskDevmVsSymbol_GetTraceValue(Handle, resultType, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// Adjacent Channel Powers Trace Get API.
        /// </summary>
        [BluetoothResult("AdjacentChannelPower", BluetoothMeasId.AdjacentChannelPower, false, Trace = true)]
        public TraceData GetAdjacentChannelPowerTrace()
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_AdjacentChannelPower_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_AdjacentChannelPower_GetTrace(Handle, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// Adjacent Channel Powers Trace Get API.
        /// </summary>
        [BluetoothResult("AdjacentChannelPower", BluetoothMeasId.AdjacentChannelPower, true, Trace = true)]
        public TraceData GetAdjacentChannelPowerTrace(ResultType resultType)
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_AdjacentChannelPower_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_AdjacentChannelPower_GetTraceValue(Handle, resultType, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// EDR SpuriousEmissions Trace Get API.
        /// </summary>
        [BluetoothResult("EdrSpuriousEmissions", BluetoothMeasId.EdrSpuriousEmissions, false, Trace = true)]
        public TraceData GetEdrSpuriousEmissionsTrace()
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_EdrSpuriousEmissions_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_EdrSpuriousEmissions_GetTrace(Handle, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// EDR SpuriousEmissions Trace Get API.
        /// </summary>
        [BluetoothResult("EdrSpuriousEmissions", BluetoothMeasId.EdrSpuriousEmissions, true, Trace = true)]
        public TraceData GetEdrSpuriousEmissionsTrace(ResultType resultType)
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_EdrSpuriousEmissions_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_EdrSpuriousEmissions_GetTraceValue(Handle, resultType, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// LE Spectral Emissions Trace Get API.
        /// </summary>
        [BluetoothResult("LESpectralEmissions", BluetoothMeasId.LESpectralEmissions, false, Trace = true)]
        public TraceData GetLESpectralEmissionsTrace()
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_LESpectralEmissions_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_LESpectralEmissions_GetTrace(Handle, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        /// <summary>
        /// LE Spectral Emissions Trace Get API.
        /// </summary>
        [BluetoothResult("LESpectralEmissions", BluetoothMeasId.LESpectralEmissions, true, Trace = true)]
        public TraceData GetLESpectralEmissionsTrace(ResultType resultType)
        {
            int traceArraySize;

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_LESpectralEmissions_GetTraceLength(Handle, out traceArraySize)
                );

            double[] xValues = new double[traceArraySize];
            double[] yValues = new double[traceArraySize];

            Utility.CheckError(
                Imports.afMeasureBluetoothDll_LESpectralEmissions_GetTraceValue(Handle, resultType, xValues, yValues, traceArraySize)
                );

            return new TraceData(xValues, yValues);
        }

        #endregion

        #region [--- CaptureData for LE using Raw modulation ----]

        /// <summary>
        /// CaptureData object to facilitate access to result data
        /// </summary>
        public BluetoothCaptureData CaptureData
        {
            // The getter never returns null. It creates the wrapper on the first call and returns
            // the cached one on later calls.
            get
            {
                // The wrapper is built on first access only, and then reused. It is given this
                // object as parent and the same native handle, so it reads from the same native
                // results as this object.
                if (captureData == null)
                {
                    captureData = new BluetoothCaptureData(this, Handle);
                }

                return captureData;
            }
        }

        #endregion

    }
}
