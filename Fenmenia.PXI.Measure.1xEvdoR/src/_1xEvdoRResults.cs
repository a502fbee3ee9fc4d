/*
 * Reads measurement results out of a native results handle, one Imports export per result, and
 * returns them as bools, ints, floats, doubles or TraceData pairs. Each accessor calls its export
 * with Handle and an out variable, passes the returned status to Utility.CheckError, then returns
 * the out value. Traces take two calls in a fixed order: a length query, then a fill into two
 * double arrays of that length. Carrier result sets and duplicates come back as new instances of
 * this class with this object as parent. The capture-data child reuses this object's Handle and is
 * the only state kept beyond the base class.
 */
using System;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    [Fenmenia.PXI.Measure.Common.Private.ResultClass(Fenmenia.PXI.Measure.Common.Private.ResultClassType.Standard)]
    public class _1xEvdoRResults: _1xEvdoRBase
	{
        /// <summary>
        /// Cache for the capture-data child. It stays null until CaptureData is first read, then
        /// holds the one instance that every later read of CaptureData on this results object
        /// returns.
        /// </summary>
        private _1xEvdoRCaptureData captureData = null;

        /// <summary>
        /// Internal, so only code in this assembly builds instances, as this file does for
        /// duplicates and carrier sets. parent and objectHandle go straight to the base class,
        /// which supplies the Handle that every accessor here passes to its export.
        /// </summary>
        internal _1xEvdoRResults(_1xEvdoRBase parent, IntPtr objectHandle)
			: base(parent, objectHandle)
		{
		}

        /// <summary>
        /// Builds a second results object around the handle that the ResultsSetDuplicate export
        /// writes. Later reads on the returned object go through that handle rather than through
        /// this object's Handle.
        /// </summary>
        public _1xEvdoRResults GetDuplicateResults()
        {
            IntPtr newHandle;
            // The constructor call on the next line runs only if CheckError returns normally, so
            // whatever CheckError does with a failing status happens before newHandle is wrapped.
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ResultsSetDuplicate_Get(Handle, out newHandle));
            // The duplicate gets this object as its parent, the same way carrier result sets do,
            // rather than inheriting this object's own parent.
            return new _1xEvdoRResults(this, newHandle);
        }

        /// <summary>
        /// Returns the iteration count the native layer reports for one measurement ID and result
        /// type. Both arguments go to the IterationCount export unchanged, with no range or enum
        /// check in this method.
        /// </summary>
        public int GetIterationCount(_1xEvdoRMeasID measId, ResultType resultType)
        {
            int count;
            // count holds whatever the export wrote, and it is returned only after CheckError has
            // been given the status.
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_IterationCount_Get(Handle, measId, resultType, out count));
            return count;
        }

		#region ADCOverloaded
		/// <summary> Get the 'ADCOverloaded' result </summary>
        [_1xEvdoR._1xEvdoRResult("ADCOverloaded")]
        public bool ADCOverloaded
		{
			// Each read goes back to the native layer and nothing is cached here, so two reads of
			// the property cost two export calls and can differ if the handle's results change in
			// between.
			get
			{
                int value;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ADCOverloaded_Get(Handle, out value));
                // The export reports the flag as an int. Any nonzero value maps to true, so 1 and
                // -1 both give true and only 0 gives false.
                return (value != 0);
			}
		}

		#endregion

        #region Carrier Result Sets

		/// <summary> Get a result set for the specified carrier </summary>
        [_1xEvdoR._1xEvdoRResult("CarrierResultsSet", UseResult = false)]
        public _1xEvdoRResults GetCarrierResultsSet(int carrierIndex)
		{
            // The handle written here belongs to the carrier chosen by carrierIndex. This method
            // does no bounds check on carrierIndex, so which indices are accepted is decided only
            // by the export and CheckError.
            IntPtr handle;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_Carrier_ResultsSet_Get(Handle, carrierIndex, out handle));
            // The carrier set is another _1xEvdoRResults, so every accessor in this class can be
            // called on it, including CarrierIndex and a further GetCarrierResultsSet. This object
            // becomes its parent.
            return new _1xEvdoRResults(this, handle);
		}

		#region NumCarriers
		/// <summary> Get the 'NumCarriers' result </summary>
		[_1xEvdoR._1xEvdoRResult("NumCarriers")]
		public int NumCarriers
		{
			// Each read calls the NumCarriers export again rather than caching the count.
			get
			{
                int value;
                // The count is returned exactly as the export wrote it, with no adjustment or
                // clamping.
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_NumCarriers_Get(Handle, out value));
                return value;
			}
		}

		#endregion

		#region CarrierIndex
		/// <summary> Get the 'CarrierIndex' result </summary>
		[_1xEvdoR._1xEvdoRResult("CarrierIndex")]
		public int CarrierIndex
		{
			// Reads the carrier index from whichever handle this object wraps. On an object
			// returned by GetCarrierResultsSet the value comes from the carrier handle, not from
			// the parent's handle.
			get
			{
                int carrierIndex;
                // carrierIndex is returned only after CheckError has handled the export's status.
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_CarrierIndex_Get(Handle, out carrierIndex));
                return carrierIndex;
			}
		}

		#endregion

		#endregion

        #region AveragePower

		/// <summary> Get refined 'AveragePower' result </summary>
		[_1xEvdoR._1xEvdoRResult("AveragePower", _1xEvdoRMeasID.AveragePower, false)]
		public float AveragePower
		{
			// Parameterless form: it calls the AveragePower_Get export, which takes no ResultType,
			// so the native layer alone picks which value comes back.
			get
			{
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_AveragePower_Get(Handle, out result));
                return result;
			}
		}
        /// <summary> Get specified 'AveragePower' result </summary>
        [_1xEvdoR._1xEvdoRResult("AveragePower", _1xEvdoRMeasID.AveragePower, true)]
        public float GetAveragePower(ResultType type)
        {
            // The ResultType overload calls AveragePower_GetValue instead and forwards type
            // unchanged, returning one float per requested type from the same handle.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_AveragePower_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ChannelPower

		/// <summary> Get refined 'ChannelPower' result </summary>
		[_1xEvdoR._1xEvdoRResult("ChannelPower", _1xEvdoRMeasID.ChannelPower, false)]
		public float ChannelPower
		{
			// Same pattern as AveragePower: the ChannelPower_Get export fills an out float on this
			// Handle, and the value is returned after the status check.
			get
			{
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ChannelPower_Get(Handle, out result));
                return result;
			}
		}
        /// <summary> Get specified 'ChannelPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ChannelPower", _1xEvdoRMeasID.ChannelPower, true)]
        public float GetChannelPower(ResultType type)
        {
            // type is not validated here. An enum value cast from an int outside the named
            // ResultType members reaches ChannelPower_GetValue as is.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ChannelPower_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region AnalysedSlotNumber

		/// <summary> Get refined 'AnalysedSlotNumber' result </summary>
		[_1xEvdoR._1xEvdoRResult("AnalysedSlotNumber", _1xEvdoRMeasID.AnalysedSlotNumber, false)]
		public int AnalysedSlotNumber
		{
			// Only a parameterless int form exists for this result. No ResultType overload is
			// defined for AnalysedSlotNumber in this class.
			get
			{
                int result;
                // result is declared without a value because it is an out argument. What is
                // returned is whatever AnalysedSlotNumber_Get wrote into it.
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_AnalysedSlotNumber_Get(Handle, out result));
                return result;
			}
		}

        #endregion

        #region ModAccRho

        /// <summary> Get refined 'ModAccRho' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccRho", _1xEvdoRMeasID.ModAccRho, false)]
        public float ModAccRho
        {
            // Reads through the ModAcc_Rho_Get export. The ModAcc results from here on use export
            // names with a ModAcc_ prefix while the property names join the words.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_Rho_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccRho' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccRho", _1xEvdoRMeasID.ModAccRho, true)]
        public float GetModAccRho(ResultType type)
        {
            // type goes unchanged to ModAcc_Rho_GetValue. The float returned belongs to the
            // requested type, not to the parameterless reading.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_Rho_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccEvmRms

        /// <summary> Get refined 'ModAccEvmRms' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccEvmRms", _1xEvdoRMeasID.ModAccEvmRms, false)]
        public float ModAccEvmRms
        {
            // Parameterless EVM RMS read via ModAcc_EvmRms_Get on this object's Handle. On a
            // carrier set that is the carrier's handle.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_EvmRms_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccEvmRms' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccEvmRms", _1xEvdoRMeasID.ModAccEvmRms, true)]
        public float GetModAccEvmRms(ResultType type)
        {
            // Per-type EVM RMS via ModAcc_EvmRms_GetValue. Reading several types means one export
            // call per type, because nothing is batched or cached.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_EvmRms_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccEvmPeak

        /// <summary> Get refined 'ModAccEvmPeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccEvmPeak", _1xEvdoRMeasID.ModAccEvmPeak, false)]
        public float ModAccEvmPeak
        {
            // Peak EVM via ModAcc_EvmPeak_Get, returned as float exactly as written by the export.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_EvmPeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccEvmPeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccEvmPeak", _1xEvdoRMeasID.ModAccEvmPeak, true)]
        public float GetModAccEvmPeak(ResultType type)
        {
            // Per-type peak EVM via ModAcc_EvmPeak_GetValue, with type forwarded unchanged.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_EvmPeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccFreqError

        /// <summary> Get refined 'ModAccFreqError' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccFreqError", _1xEvdoRMeasID.ModAccFreqError, false)]
        public float ModAccFreqError
        {
            // Frequency error through ModAcc_FreqError_Get. This is a float, unlike the transmit
            // time error further down, which is read as a double.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_FreqError_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccFreqError' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccFreqError", _1xEvdoRMeasID.ModAccFreqError, true)]
        public float GetModAccFreqError(ResultType type)
        {
            // Per-type frequency error through ModAcc_FreqError_GetValue. result reaches the
            // caller only if CheckError returns normally.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_FreqError_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccCodeDomainErrorIPeak

        /// <summary> Get refined 'ModAccCodeDomainErrorIPeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCodeDomainErrorIPeak", _1xEvdoRMeasID.ModAccCodeDomainErrorIPeak, false)]
        public float ModAccCodeDomainErrorIPeak
        {
            // I-branch code domain error peak via ModAcc_CodeDomainErrorIPeak_Get. The Q-branch
            // counterpart below uses its own export and is never derived from this one.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorIPeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccCodeDomainErrorIPeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCodeDomainErrorIPeak", _1xEvdoRMeasID.ModAccCodeDomainErrorIPeak, true)]
        public float GetModAccCodeDomainErrorIPeak(ResultType type)
        {
            // Per-type I-branch peak through ModAcc_CodeDomainErrorIPeak_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorIPeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccCodeDomainErrorQPeak

        /// <summary> Get refined 'ModAccCodeDomainErrorQPeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCodeDomainErrorQPeak", _1xEvdoRMeasID.ModAccCodeDomainErrorQPeak, false)]
        public float ModAccCodeDomainErrorQPeak
        {
            // Q-branch code domain error peak via ModAcc_CodeDomainErrorQPeak_Get. It is a
            // separate native read from the I-branch value above.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorQPeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccCodeDomainErrorQPeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCodeDomainErrorQPeak", _1xEvdoRMeasID.ModAccCodeDomainErrorQPeak, true)]
        public float GetModAccCodeDomainErrorQPeak(ResultType type)
        {
            // Per-type Q-branch peak through ModAcc_CodeDomainErrorQPeak_GetValue, with type
            // forwarded unchanged.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorQPeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccPhaseErrorRms

        /// <summary> Get refined 'ModAccPhaseErrorRms' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccPhaseErrorRms", _1xEvdoRMeasID.ModAccPhaseErrorRms, false)]
        public float ModAccPhaseErrorRms
        {
            // RMS phase error through ModAcc_PhaseErrorRms_Get.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_PhaseErrorRms_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccPhaseErrorRms' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccPhaseErrorRms", _1xEvdoRMeasID.ModAccPhaseErrorRms, true)]
        public float GetModAccPhaseErrorRms(ResultType type)
        {
            // Per-type RMS phase error through ModAcc_PhaseErrorRms_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_PhaseErrorRms_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccPhaseErrorPeak

        /// <summary> Get refined 'ModAccPhaseErrorPeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccPhaseErrorPeak", _1xEvdoRMeasID.ModAccPhaseErrorPeak, false)]
        public float ModAccPhaseErrorPeak
        {
            // Peak phase error through ModAcc_PhaseErrorPeak_Get. This is a separate export from
            // the RMS value, so the two are read independently.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_PhaseErrorPeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccPhaseErrorPeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccPhaseErrorPeak", _1xEvdoRMeasID.ModAccPhaseErrorPeak, true)]
        public float GetModAccPhaseErrorPeak(ResultType type)
        {
            // Per-type peak phase error through ModAcc_PhaseErrorPeak_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_PhaseErrorPeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccMagnitudeErrorRms

        /// <summary> Get refined 'ModAccMagnitudeErrorRms' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccMagnitudeErrorRms", _1xEvdoRMeasID.ModAccMagnitudeErrorRms, false)]
        public float ModAccMagnitudeErrorRms
        {
            // RMS magnitude error through ModAcc_MagnitudeErrorRms_Get.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_MagnitudeErrorRms_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccMagnitudeErrorRms' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccMagnitudeErrorRms", _1xEvdoRMeasID.ModAccMagnitudeErrorRms, true)]
        public float GetModAccMagnitudeErrorRms(ResultType type)
        {
            // Per-type RMS magnitude error through ModAcc_MagnitudeErrorRms_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_MagnitudeErrorRms_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccCarrierLeak

        /// <summary> Get refined 'ModAccCarrierLeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCarrierLeak", _1xEvdoRMeasID.ModAccCarrierLeak, false)]
        public float ModAccCarrierLeak
        {
            // Carrier leak through ModAcc_CarrierLeak_Get, returned as the raw float from the
            // export with no unit conversion here.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CarrierLeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccCarrierLeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCarrierLeak", _1xEvdoRMeasID.ModAccCarrierLeak, true)]
        public float GetModAccCarrierLeak(ResultType type)
        {
            // Per-type carrier leak through ModAcc_CarrierLeak_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CarrierLeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccMagnitudeErrorPeak

        /// <summary> Get refined 'ModAccMagnitudeErrorPeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccMagnitudeErrorPeak", _1xEvdoRMeasID.ModAccMagnitudeErrorPeak, false)]
        public float ModAccMagnitudeErrorPeak
        {
            // Peak magnitude error through ModAcc_MagnitudeErrorPeak_Get. Its region sits after
            // CarrierLeak but it pairs with the RMS magnitude error above.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_MagnitudeErrorPeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccMagnitudeErrorPeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccMagnitudeErrorPeak", _1xEvdoRMeasID.ModAccMagnitudeErrorPeak, true)]
        public float GetModAccMagnitudeErrorPeak(ResultType type)
        {
            // Per-type peak magnitude error through ModAcc_MagnitudeErrorPeak_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_MagnitudeErrorPeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccAckPower

        /// <summary> Get refined 'ModAccAckPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccAckPower", _1xEvdoRMeasID.ModAccAckPower, false)]
        public float ModAccAckPower
        {
            // The power and pilot-ratio results from here to RriPilotRatio come in pairs, each
            // with its own export. A ratio is read from the native layer, not computed here from
            // two powers.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_AckPower_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccAckPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccAckPower", _1xEvdoRMeasID.ModAccAckPower, true)]
        public float GetModAccAckPower(ResultType type)
        {
            // Per-type Ack power through ModAcc_AckPower_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_AckPower_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccAckPilotRatio

        /// <summary> Get refined 'ModAccAckPilotRatio' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccAckPilotRatio", _1xEvdoRMeasID.ModAccAckPilotRatio, false)]
        public float ModAccAckPilotRatio
        {
            // Ack pilot ratio through its own export, ModAcc_AckPilotRatio_Get. Nothing here
            // divides AckPower by PilotPower.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_AckPilotRatio_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccAckPilotRatio' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccAckPilotRatio", _1xEvdoRMeasID.ModAccAckPilotRatio, true)]
        public float GetModAccAckPilotRatio(ResultType type)
        {
            // Per-type Ack pilot ratio through ModAcc_AckPilotRatio_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_AckPilotRatio_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccAuxPower

        /// <summary> Get refined 'ModAccAuxPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccAuxPower", _1xEvdoRMeasID.ModAccAuxPower, false)]
        public float ModAccAuxPower
        {
            // Aux power through ModAcc_AuxPower_Get.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_AuxPower_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccAuxPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccAuxPower", _1xEvdoRMeasID.ModAccAuxPower, true)]
        public float GetModAccAuxPower(ResultType type)
        {
            // Per-type Aux power through ModAcc_AuxPower_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_AuxPower_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccAuxPilotRatio

        /// <summary> Get refined 'ModAccAuxPilotRatio' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccAuxPilotRatio", _1xEvdoRMeasID.ModAccAuxPilotRatio, false)]
        public float ModAccAuxPilotRatio
        {
            // Aux pilot ratio through ModAcc_AuxPilotRatio_Get, read directly rather than derived.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_AuxPilotRatio_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccAuxPilotRatio' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccAuxPilotRatio", _1xEvdoRMeasID.ModAccAuxPilotRatio, true)]
        public float GetModAccAuxPilotRatio(ResultType type)
        {
            // Per-type Aux pilot ratio through ModAcc_AuxPilotRatio_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_AuxPilotRatio_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccDataPower

        /// <summary> Get refined 'ModAccDataPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccDataPower", _1xEvdoRMeasID.ModAccDataPower, false)]
        public float ModAccDataPower
        {
            // Data power through ModAcc_DataPower_Get.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_DataPower_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccDataPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccDataPower", _1xEvdoRMeasID.ModAccDataPower, true)]
        public float GetModAccDataPower(ResultType type)
        {
            // Per-type data power through ModAcc_DataPower_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_DataPower_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccDataPilotRatio

        /// <summary> Get refined 'ModAccDataPilotRatio' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccDataPilotRatio", _1xEvdoRMeasID.ModAccDataPilotRatio, false)]
        public float ModAccDataPilotRatio
        {
            // Data pilot ratio through ModAcc_DataPilotRatio_Get.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_DataPilotRatio_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccDataPilotRatio' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccDataPilotRatio", _1xEvdoRMeasID.ModAccDataPilotRatio, true)]
        public float GetModAccDataPilotRatio(ResultType type)
        {
            // Per-type data pilot ratio through ModAcc_DataPilotRatio_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_DataPilotRatio_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccDrcPower

        /// <summary> Get refined 'ModAccDrcPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccDrcPower", _1xEvdoRMeasID.ModAccDrcPower, false)]
        public float ModAccDrcPower
        {
            // Drc power through ModAcc_DrcPower_Get.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_DrcPower_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccDrcPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccDrcPower", _1xEvdoRMeasID.ModAccDrcPower, true)]
        public float GetModAccDrcPower(ResultType type)
        {
            // Per-type Drc power through ModAcc_DrcPower_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_DrcPower_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccDrcPilotRatio

        /// <summary> Get refined 'ModAccDrcPilotRatio' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccDrcPilotRatio", _1xEvdoRMeasID.ModAccDrcPilotRatio, false)]
        public float ModAccDrcPilotRatio
        {
            // Drc pilot ratio through ModAcc_DrcPilotRatio_Get.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_DrcPilotRatio_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccDrcPilotRatio' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccDrcPilotRatio", _1xEvdoRMeasID.ModAccDrcPilotRatio, true)]
        public float GetModAccDrcPilotRatio(ResultType type)
        {
            // Per-type Drc pilot ratio through ModAcc_DrcPilotRatio_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_DrcPilotRatio_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccDscPower

        /// <summary> Get refined 'ModAccDscPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccDscPower", _1xEvdoRMeasID.ModAccDscPower, false)]
        public float ModAccDscPower
        {
            // Dsc power through ModAcc_DscPower_Get.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_DscPower_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccDscPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccDscPower", _1xEvdoRMeasID.ModAccDscPower, true)]
        public float GetModAccDscPower(ResultType type)
        {
            // Per-type Dsc power through ModAcc_DscPower_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_DscPower_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccDscPilotRatio

        /// <summary> Get refined 'ModAccDscPilotRatio' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccDscPilotRatio", _1xEvdoRMeasID.ModAccDscPilotRatio, false)]
        public float ModAccDscPilotRatio
        {
            // Dsc pilot ratio through ModAcc_DscPilotRatio_Get.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_DscPilotRatio_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccDscPilotRatio' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccDscPilotRatio", _1xEvdoRMeasID.ModAccDscPilotRatio, true)]
        public float GetModAccDscPilotRatio(ResultType type)
        {
            // Per-type Dsc pilot ratio through ModAcc_DscPilotRatio_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_DscPilotRatio_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccPilotPower

        /// <summary> Get refined 'ModAccPilotPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccPilotPower", _1xEvdoRMeasID.ModAccPilotPower, false)]
        public float ModAccPilotPower
        {
            // Pilot power through ModAcc_PilotPower_Get. This is a separate read from the ratio
            // properties, and none of them call it.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_PilotPower_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccPilotPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccPilotPower", _1xEvdoRMeasID.ModAccPilotPower, true)]
        public float GetModAccPilotPower(ResultType type)
        {
            // Per-type pilot power through ModAcc_PilotPower_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_PilotPower_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccRriPower

        /// <summary> Get refined 'ModAccRriPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccRriPower", _1xEvdoRMeasID.ModAccRriPower, false)]
        public float ModAccRriPower
        {
            // Rri power through ModAcc_RriPower_Get.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_RriPower_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccRriPower' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccRriPower", _1xEvdoRMeasID.ModAccRriPower, true)]
        public float GetModAccRriPower(ResultType type)
        {
            // Per-type Rri power through ModAcc_RriPower_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_RriPower_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccRriPilotRatio

        /// <summary> Get refined 'ModAccRriPilotRatio' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccRriPilotRatio", _1xEvdoRMeasID.ModAccRriPilotRatio, false)]
        public float ModAccRriPilotRatio
        {
            // Rri pilot ratio through ModAcc_RriPilotRatio_Get.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_RriPilotRatio_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccRriPilotRatio' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccRriPilotRatio", _1xEvdoRMeasID.ModAccRriPilotRatio, true)]
        public float GetModAccRriPilotRatio(ResultType type)
        {
            // Per-type Rri pilot ratio through ModAcc_RriPilotRatio_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_RriPilotRatio_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccPayloadIndex

        /// <summary> Get refined 'ModAccPayloadIndex' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccPayloadIndex", _1xEvdoRMeasID.ModAccPayloadIndex, false)]
        public int ModAccPayloadIndex
        {
            // An int result with only the parameterless form. No ResultType overload is defined
            // for the payload index.
            get
            {
                int result;
                // The index is returned exactly as the export wrote it, with no offset applied.
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_PayloadIndex_Get(Handle, out result));
                return result;
            }
        }

        #endregion

        #region ModAccSubPacketIndex

        /// <summary> Get refined 'ModAccSubPacketIndex' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccSubPacketIndex", _1xEvdoRMeasID.ModAccSubPacketIndex, false)]
        public int ModAccSubPacketIndex
        {
            // Like the payload index, this is an int read only through the parameterless
            // ModAcc_SubPacketIndex_Get export.
            get
            {
                int result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_SubPacketIndex_Get(Handle, out result));
                return result;
            }
        }

        #endregion

        #region ModAccTransmitTimeError

        /// <summary> Get refined 'ModAccTransmitTimeError' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccTransmitTimeError", _1xEvdoRMeasID.ModAccTransmitTimeError, false)]
        public double ModAccTransmitTimeError
        {
            // Transmit time error is read as a double, not a float, so both its exports write an
            // 8-byte value into result.
            get
            {
                double result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_TransmitTimeError_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccTransmitTimeError' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccTransmitTimeError", _1xEvdoRMeasID.ModAccTransmitTimeError, true)]
        public double GetModAccTransmitTimeError(ResultType type)
        {
            // The per-type form also returns double, matching ModAcc_TransmitTimeError_GetValue's
            // out parameter.
            double result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_TransmitTimeError_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region QPSKEvmRms

        /// <summary> Get refined 'QPSKEvmRms' result </summary>
        [_1xEvdoR._1xEvdoRResult("QPSKEvmRms", _1xEvdoRMeasID.QPSKEvmRms, false)]
        public float QPSKEvmRms
        {
            // The QPSK results use export names with a QPSK_ prefix and are read from the same
            // Handle as the ModAcc results.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_QPSK_EvmRms_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'QPSKEvmRms' result </summary>
        [_1xEvdoR._1xEvdoRResult("QPSKEvmRms", _1xEvdoRMeasID.QPSKEvmRms, true)]
        public float GetQPSKEvmRms(ResultType type)
        {
            // Per-type QPSK EVM RMS through QPSK_EvmRms_GetValue, with type forwarded unchanged.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_QPSK_EvmRms_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region QPSKEvmPeak

        /// <summary> Get refined 'QPSKEvmPeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("QPSKEvmPeak", _1xEvdoRMeasID.QPSKEvmPeak, false)]
        public float QPSKEvmPeak
        {
            // Peak QPSK EVM through QPSK_EvmPeak_Get.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_QPSK_EvmPeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'QPSKEvmPeak' result </summary>
        [_1xEvdoR._1xEvdoRResult("QPSKEvmPeak", _1xEvdoRMeasID.QPSKEvmPeak, true)]
        public float GetQPSKEvmPeak(ResultType type)
        {
            // Per-type peak QPSK EVM through QPSK_EvmPeak_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_QPSK_EvmPeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region QPSKFreqError

        /// <summary> Get refined 'QPSKFreqError' result </summary>
        [_1xEvdoR._1xEvdoRResult("QPSKFreqError", _1xEvdoRMeasID.QPSKFreqError, false)]
        public float QPSKFreqError
        {
            // QPSK frequency error through QPSK_FreqError_Get. It is independent of
            // ModAccFreqError, which uses a different export.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_QPSK_FreqError_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'QPSKFreqError' result </summary>
        [_1xEvdoR._1xEvdoRResult("QPSKFreqError", _1xEvdoRMeasID.QPSKFreqError, true)]
        public float GetQPSKFreqError(ResultType type)
        {
            // Per-type QPSK frequency error through QPSK_FreqError_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_QPSK_FreqError_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region QPSKOriginOffset

        /// <summary> Get refined 'QPSKOriginOffset' result </summary>
        [_1xEvdoR._1xEvdoRResult("QPSKOriginOffset", _1xEvdoRMeasID.QPSKOriginOffset, false)]
        public float QPSKOriginOffset
        {
            // QPSK origin offset through QPSK_OriginOffset_Get, returned as the export's float.
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_QPSK_OriginOffset_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'QPSKOriginOffset' result </summary>
        [_1xEvdoR._1xEvdoRResult("QPSKOriginOffset", _1xEvdoRMeasID.QPSKOriginOffset, true)]
        public float GetQPSKOriginOffset(ResultType type)
        {
            // Per-type QPSK origin offset through QPSK_OriginOffset_GetValue.
            float result;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_QPSK_OriginOffset_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region SpectralMaskPassFail

		/// <summary> Get refined 'SpectralMaskPassFail' result </summary>
		[_1xEvdoR._1xEvdoRResult("SpectralMaskPassFail", _1xEvdoRMeasID.SpectralMaskPassFail, false)]
		public bool SpectralMaskPassFail
		{
			// The spectral mask results read single values and have no ResultType overloads in
			// this class.
			get
			{
                int resultValue;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectralMask_PassFail_Get(Handle, out resultValue));
				// Same mapping as ADCOverloaded, written out as an if: 0 gives false and any other
				// int, such as 1 or 2, gives true.
				if (resultValue == 0)
					return false;
				return true;
			}
		}

		#endregion

		#region SpectralMaskFailFreq

		/// <summary> Get refined 'SpectralMaskFailFreq' result </summary>
		[_1xEvdoR._1xEvdoRResult("SpectralMaskFailFreq", _1xEvdoRMeasID.SpectralMaskFailFreq, false)]
		public double SpectralMaskFailFreq
		{
			// Frequency of the mask failure, read as a double through SpectralMask_FailFreq_Get.
			// The local is named dValue but here it really is a double.
			get
			{
                double dValue;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectralMask_FailFreq_Get(Handle, out dValue));
                return dValue;
			}
		}

		#endregion

		#region SpectralMaskFailLevel

		/// <summary> Get refined 'SpectralMaskFailLevel' result </summary>
		[_1xEvdoR._1xEvdoRResult("SpectralMaskFailLevel", _1xEvdoRMeasID.SpectralMaskFailLevel, false)]
		public float SpectralMaskFailLevel
		{
			// The fail level is a float even though the local is named dValue. It is filled by
			// SpectralMask_FailLevel_Get.
			get
			{
                float dValue;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectralMask_FailLevel_Get(Handle, out dValue));
                return dValue;
			}
		}

		#endregion

		#region SpectralMaskFailLevelError

		/// <summary> Get refined 'SpectralMaskFailLevelError' result </summary>
		[_1xEvdoR._1xEvdoRResult("SpectralMaskFailLevelError", _1xEvdoRMeasID.SpectralMaskFailLevelError, false)]
		public float SpectralMaskFailLevelError
		{
			// Fail level error is also a float, read through SpectralMask_FailLevelError_Get.
			get
			{
                float dValue;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectralMask_FailLevelError_Get(Handle, out dValue));
                return dValue;
			}
		}

		#endregion

		#region SpectralMaskNumFailPoints

		/// <summary> Get refined 'SpectralMaskNumFailPoints' result </summary>
		[_1xEvdoR._1xEvdoRResult("SpectralMaskNumFailPoints", _1xEvdoRMeasID.SpectralMaskNumFailPoints, false)]
		public int SpectralMaskNumFailPoints
		{
			// Count of failing points as an int from SpectralMask_NumFailPoints_Get. It is read by
			// its own export, not by measuring a trace.
			get
			{
                int value;
                Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectralMask_NumFailPoints_Get(Handle, out value));
                return value;
			}
		}

		#endregion

		#region Acpr
		/// <summary> Get refined 'Acpr' result </summary>
		[_1xEvdoR._1xEvdoRResult("Acpr", _1xEvdoRMeasID.Acpr, false, Trace = true)]
		public TraceData GetAcprTrace()
		{
            // The length query must come first because its value sizes both arrays. For example, a
            // length of 201 gives two arrays of 201 doubles, and 201 is then passed to the fill
            // call as their capacity.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_Acpr_GetTraceLength(Handle, out arrayLength));
			// A reported length of 0 gives two empty arrays and an empty TraceData. A negative
			// length makes the array creation throw OverflowException before the fill export runs.
			double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            // The export fills a1 and a2 in place. It receives arrayLength so it knows how many
            // elements each caller-allocated array holds.
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_Acpr_GetTrace(Handle, a1, a2, arrayLength));

            // a1 becomes the first and a2 the second TraceData argument, in the same order the
            // export filled them.
            return new TraceData(a1, a2);
		}

		/// <summary> Get specified 'Acpr' result </summary>
		[_1xEvdoR._1xEvdoRResult("Acpr", _1xEvdoRMeasID.Acpr, true, Trace = true)]
		public TraceData GetAcprTrace(ResultType resultType)
		{
            // The per-type form reuses the same length export as the parameterless form. The
            // length query takes no ResultType, so both forms size their arrays identically.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_Acpr_GetTraceLength(Handle, out arrayLength));
			double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            // Only the fill call takes resultType. It writes the trace for that type into arrays
            // already sized by the shared length query.
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_Acpr_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region SpectrumForMask
        /// <summary> Get refined 'SpectrumForMask' result </summary>
        [_1xEvdoR._1xEvdoRResult("SpectrumForMask", _1xEvdoRMeasID.SpectrumForMask, false, Trace = true)]
        public TraceData GetSpectrumForMaskTrace()
        {
            // Same two-step read as the Acpr trace, through the SpectrumForMask length and fill
            // exports on this Handle.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectrumForMask_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectrumForMask_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'SpectrumForMask' result </summary>
        [_1xEvdoR._1xEvdoRResult("SpectrumForMask", _1xEvdoRMeasID.SpectrumForMask, true, Trace = true)]
        public TraceData GetSpectrumForMaskTrace(ResultType resultType)
        {
            // Per-type spectrum: the length comes from the shared length export and resultType
            // goes only to SpectrumForMask_GetTraceValue.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectrumForMask_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectrumForMask_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region PowerVsFreq
        /// <summary> Get refined 'PowerVsFreq' result </summary>
        [_1xEvdoR._1xEvdoRResult("PowerVsFreq", _1xEvdoRMeasID.SpectrumForMask, false, Trace = true)]
        public TraceData GetPowerVsFreqTrace()
        {
            // The length comes from PowerVsFreq_GetTraceLength and the fill from
            // PowerVsFreq_GetTrace, both on this object's Handle.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_PowerVsFreq_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_PowerVsFreq_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'PowerVsFreq' result </summary>
        [_1xEvdoR._1xEvdoRResult("PowerVsFreq", _1xEvdoRMeasID.SpectrumForMask, true, Trace = true)]
        public TraceData GetPowerVsFreqTrace(ResultType resultType)
        {
            // Per-type power-versus-frequency trace: same length query, then
            // PowerVsFreq_GetTraceValue fills for resultType.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_PowerVsFreq_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_PowerVsFreq_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region RawSpectrum
        /// <summary> Get refined 'RawSpectrum' result </summary>
        [_1xEvdoR._1xEvdoRResult("RawSpectrum", _1xEvdoRMeasID.RawSpectrum, false, Trace = true)]
        public TraceData GetRawSpectrumTrace()
        {
            // Raw spectrum trace via the RawSpectrum length and fill exports. The arrays are sized
            // exactly to the reported length.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_RawSpectrum_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_RawSpectrum_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'RawSpectrum' result </summary>
        [_1xEvdoR._1xEvdoRResult("RawSpectrum", _1xEvdoRMeasID.RawSpectrum, true, Trace = true)]
        public TraceData GetRawSpectrumTrace(ResultType resultType)
        {
            // Per-type raw spectrum: resultType reaches only the fill export, as in the other
            // per-type trace methods.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_RawSpectrum_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_RawSpectrum_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region CapturePowerVsTime
        /// <summary> Get refined 'CapturePowerVsTime' result </summary>
        [_1xEvdoR._1xEvdoRResult("CapturePowerVsTime", _1xEvdoRMeasID.CapturePowerVsTime, false, Trace = true)]
        public TraceData GetCapturePowerVsTimeTrace()
        {
            // Capture power-versus-time trace via the CapturePowerVsTime length and fill exports.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_CapturePowerVsTime_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_CapturePowerVsTime_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'CapturePowerVsTime' result </summary>
        [_1xEvdoR._1xEvdoRResult("CapturePowerVsTime", _1xEvdoRMeasID.CapturePowerVsTime, true, Trace = true)]
        public TraceData GetCapturePowerVsTimeTrace(ResultType resultType)
        {
            // Per-type capture power trace. If the length export fails, CheckError handles it
            // before any array is allocated.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_CapturePowerVsTime_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_CapturePowerVsTime_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region ModAccCodeDomainPowerI
        /// <summary> Get refined 'ModAccCodeDomainPowerI' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCodeDomainPowerI", _1xEvdoRMeasID.ModAccCodeDomainPowerI, false, Trace = true)]
        public TraceData GetModAccCodeDomainPowerITrace()
        {
            // I-branch code domain power trace via the ModAcc_CodeDomainPowerI exports, read in
            // the usual length-then-fill order.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerI_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerI_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'ModAccCodeDomainPowerI' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCodeDomainPowerI", _1xEvdoRMeasID.ModAccCodeDomainPowerI, true, Trace = true)]
        public TraceData GetModAccCodeDomainPowerITrace(ResultType resultType)
        {
            // Per-type I-branch code domain power, filled by
            // ModAcc_CodeDomainPowerI_GetTraceValue.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerI_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerI_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region ModAccCodeDomainPowerQ
        /// <summary> Get refined 'ModAccCodeDomainPowerQ' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCodeDomainPowerQ", _1xEvdoRMeasID.ModAccCodeDomainPowerQ, false, Trace = true)]
        public TraceData GetModAccCodeDomainPowerQTrace()
        {
            // Q-branch code domain power trace via its own ModAcc_CodeDomainPowerQ exports. It is
            // not derived from the I-branch trace.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerQ_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'ModAccCodeDomainPowerQ' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCodeDomainPowerQ", _1xEvdoRMeasID.ModAccCodeDomainPowerQ, true, Trace = true)]
        public TraceData GetModAccCodeDomainPowerQTrace(ResultType resultType)
        {
            // Per-type Q-branch code domain power, filled by
            // ModAcc_CodeDomainPowerQ_GetTraceValue.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainPowerQ_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region ModAccCodeDomainErrorI
        /// <summary> Get refined 'ModAccCodeDomainErrorI' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCodeDomainErrorI", _1xEvdoRMeasID.ModAccCodeDomainErrorI, false, Trace = true)]
        public TraceData GetModAccCodeDomainErrorITrace()
        {
            // I-branch code domain error trace through the ModAcc_CodeDomainErrorI exports. The
            // scalar peak above comes from a different export.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorI_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorI_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'ModAccCodeDomainErrorI' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCodeDomainErrorI", _1xEvdoRMeasID.ModAccCodeDomainErrorI, true, Trace = true)]
        public TraceData GetModAccCodeDomainErrorITrace(ResultType resultType)
        {
            // Per-type I-branch code domain error trace, filled by
            // ModAcc_CodeDomainErrorI_GetTraceValue.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorI_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorI_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region ModAccCodeDomainErrorQ
        /// <summary> Get refined 'ModAccCodeDomainErrorQ' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCodeDomainErrorQ", _1xEvdoRMeasID.ModAccCodeDomainErrorQ, false, Trace = true)]
        public TraceData GetModAccCodeDomainErrorQTrace()
        {
            // Q-branch code domain error trace through the ModAcc_CodeDomainErrorQ exports.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorQ_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'ModAccCodeDomainErrorQ' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCodeDomainErrorQ", _1xEvdoRMeasID.ModAccCodeDomainErrorQ, true, Trace = true)]
        public TraceData GetModAccCodeDomainErrorQTrace(ResultType resultType)
        {
            // Per-type Q-branch code domain error trace, filled by
            // ModAcc_CodeDomainErrorQ_GetTraceValue.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CodeDomainErrorQ_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region ModAccCompositeMeasuredIQ
        /// <summary> Get refined 'ModAccCompositeMeasuredIQ' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCompositeMeasuredIQ", _1xEvdoRMeasID.ModAccCompositeMeasuredIQ, false, Trace = true)]
        public TraceData GetModAccCompositeMeasuredIQTrace()
        {
            // Measured composite IQ trace. Only the parameterless form exists, and a1 and a2 are
            // filled together by one ModAcc_CompositeMeasuredIQ_GetTrace call.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CompositeMeasuredIQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CompositeMeasuredIQ_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region ModAccCompositeReferenceIQ
        /// <summary> Get refined 'ModAccCompositeReferenceIQ' result </summary>
        [_1xEvdoR._1xEvdoRResult("ModAccCompositeReferenceIQ", _1xEvdoRMeasID.ModAccCompositeReferenceIQ, false, Trace = true)]
        public TraceData GetModAccCompositeReferenceIQTrace()
        {
            // Reference composite IQ trace, read through its own length and fill exports
            // separately from the measured trace. The two lengths are not checked against each
            // other here.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CompositeReferenceIQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_ModAcc_CompositeReferenceIQ_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region QPSKMeasuredIQ
        /// <summary> Get refined 'QPSKMeasuredIQ' result </summary>
        [_1xEvdoR._1xEvdoRResult("QPSKMeasuredIQ", _1xEvdoRMeasID.QPSKMeasuredIQ, false, Trace = true)]
        public TraceData GetQPSKMeasuredIQTrace()
        {
            // Measured QPSK IQ trace via the QPSK_MeasuredIQ exports, with no per-type overload.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_QPSK_MeasuredIQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_QPSK_MeasuredIQ_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region QPSKReferenceIQ
        /// <summary> Get refined 'QPSKReferenceIQ' result </summary>
        [_1xEvdoR._1xEvdoRResult("QPSKReferenceIQ", _1xEvdoRMeasID.QPSKReferenceIQ, false, Trace = true)]
        public TraceData GetQPSKReferenceIQTrace()
        {
            // Reference QPSK IQ trace via the QPSK_ReferenceIQ exports. Its length is queried on
            // its own, independent of the measured trace.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_QPSK_ReferenceIQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_QPSK_ReferenceIQ_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region SpectralMaskVsFreq
        /// <summary> Get refined 'SpectralMaskVsFreq' result </summary>
        [_1xEvdoR._1xEvdoRResult("SpectralMaskVsFreq", _1xEvdoRMeasID.SpectralMaskVsFreq, false, Trace = true)]
        public TraceData GetSpectralMaskVsFreqTrace()
        {
            // Spectral mask line versus frequency, read through the SpectralMaskVsFreq length and
            // fill exports.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectralMaskVsFreq_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectralMaskVsFreq_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region SpectralMaskFailPoints
        /// <summary> Get refined 'SpectralMaskFailPoints' result </summary>
        [_1xEvdoR._1xEvdoRResult("SpectralMaskFailPoints", _1xEvdoRMeasID.SpectralMaskFailPoints, false, Trace = true)]
        public TraceData GetSpectralMaskFailPointsTrace()
        {
            // Failing mask points as a trace. Its length comes from
            // SpectralMask_FailPoints_GetTraceLength, not from the NumFailPoints property.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectralMask_FailPoints_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_SpectralMask_FailPoints_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region Ccdf
        /// <summary> Get refined 'Ccdf' result </summary>
        [_1xEvdoR._1xEvdoRResult("Ccdf", _1xEvdoRMeasID.Ccdf, false, Trace = true)]
        public TraceData GetCcdfTrace()
        {
            // Ccdf trace via the Ccdf length and fill exports. Only the parameterless form exists
            // in this class.
            int arrayLength;
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_Ccdf_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasure1xEvdoRDll_Ccdf_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        /// <summary>
        /// The Results Capture Data object grouped into a child object because of its size
        /// </summary>
        public _1xEvdoRCaptureData CaptureData
        {
            // Creates the child on first access only, so every read on the same results object
            // returns the same instance.
            get
            {
                // A null check is the only guard, so the first read after construction always
                // takes this branch.
                if (captureData == null)
                {
                    // The child gets this object as parent and the same Handle, so it reads the
                    // same native results this object reads rather than a handle of its own.
                    captureData = new _1xEvdoRCaptureData(this, this.Handle);
                }
                return captureData;
            }
        }
	}
}
