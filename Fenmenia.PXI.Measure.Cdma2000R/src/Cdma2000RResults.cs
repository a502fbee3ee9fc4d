/*
 * Exposes the outcome of a CDMA2000 measurement as typed .NET values, each read on demand from a
 * native results object reached through the inherited Handle. Scalar getters and trace methods
 * pass Handle, and optionally a ResultType, to one native import. Each routes the returned status
 * through Utility.CheckError and hands back what the import wrote into its out parameter or
 * arrays. Most results come in pairs: a parameterless member whose attribute flag is false, and an
 * overload taking ResultType whose flag is true. Trace members first fetch a length, then have two
 * equally sized double arrays filled. The only state kept on the managed side is the capture-data
 * child, which is built once and shares this object's handle.
 */
using System;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Marks this type as a Standard result class for the common measurement library; the
    /// per-member result attributes below describe the individual results held within it.
    /// </summary>
    [Fenmenia.PXI.Measure.Common.Private.ResultClass(Fenmenia.PXI.Measure.Common.Private.ResultClassType.Standard)]
    public class Cdma2000RResults: Cdma2000RBase
	{
        /// <summary>
        /// Backing field for CaptureData: null until the property is first read, then holding the
        /// single child wrapper that later reads return.
        /// </summary>
        private Cdma2000RCaptureData captureData = null;

        /// <summary>
        /// Internal, so results wrappers are created only inside this assembly, for example by
        /// GetDuplicateResults; parent and native handle go straight to the base constructor
        /// without any check here.
        /// </summary>
        internal Cdma2000RResults(Cdma2000RBase parent, IntPtr objectHandle)
			: base(parent, objectHandle)
		{
		}

        public Cdma2000RResults GetDuplicateResults()
        {
            // The native call writes a second results handle into newHandle; reads made through
            // the returned wrapper use that handle instead of this object's Handle.
            IntPtr newHandle;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ResultsSetDuplicate_Get(Handle, out newHandle));
            // The new wrapper is passed this object as its parent, which ties it to this results
            // object.
            return new Cdma2000RResults(this, newHandle);
        }

        public int GetIterationCount(Cdma2000RMeasID measId, ResultType resultType)
        {
            // The count depends on both arguments, so one measId can report different counts for
            // different result types; the value is returned as the import wrote it, zero included.
            int count;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_IterationCount_Get(Handle, measId, resultType, out count));
            return count;
        }

		#region ADCOverloaded
		/// <summary> Get the 'ADCOverloaded' result </summary>
        [Cdma2000R.Cdma2000RResult("ADCOverloaded")]
        public bool ADCOverloaded
		{
			get
			{
                // The native flag arrives as an int through the out parameter and is turned into
                // bool here rather than being marshalled as bool.
                int value;
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ADCOverloaded_Get(Handle, out value));
                // Any non-zero value reads as true, so 1 and -1 both give true and only 0 gives
                // false.
                return (value != 0);
			}
		}

		#endregion

        #region AveragePower

		/// <summary> Get refined 'AveragePower' result </summary>
		[Cdma2000R.Cdma2000RResult("AveragePower", Cdma2000RMeasID.AveragePower, false)]
		public float AveragePower
		{
			get
			{
                // No ResultType is sent, so which value comes back is decided on the native side;
                // the GetAveragePower overload below lets the caller name the result type instead.
                float result;
                // Shared shape of every scalar getter here: the import writes into the local
                // through out, its status goes to CheckError, then the local is returned. The out
                // call definitely assigns the local, so no default is needed.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_AveragePower_Get(Handle, out result));
                return result;
			}
		}
        /// <summary> Get specified 'AveragePower' result </summary>
        [Cdma2000R.Cdma2000RResult("AveragePower", Cdma2000RMeasID.AveragePower, true)]
        public float GetAveragePower(ResultType type)
        {
            float result;
            // Reads the same result as the AveragePower property but through the _GetValue import,
            // with the caller's ResultType passed through unchanged.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_AveragePower_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ChannelPower

		/// <summary> Get refined 'ChannelPower' result </summary>
		[Cdma2000R.Cdma2000RResult("ChannelPower", Cdma2000RMeasID.ChannelPower, false)]
		public float ChannelPower
		{
			get
			{
                // Nothing is cached: each access queries the native object again, so two reads can
                // differ if the native results change between them.
                float result;
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ChannelPower_Get(Handle, out result));
                return result;
			}
		}
        /// <summary> Get specified 'ChannelPower' result </summary>
        [Cdma2000R.Cdma2000RResult("ChannelPower", Cdma2000RMeasID.ChannelPower, true)]
        public float GetChannelPower(ResultType type)
        {
            float result;
            // type is forwarded as given; this method does no range check on it.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ChannelPower_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccRho

        /// <summary> Get refined 'ModAccRho' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccRho", Cdma2000RMeasID.ModAccRho, false)]
        public float ModAccRho
        {
            get
            {
                float result;
                // The import is named ModAcc_Rho with an underscore while the property is not, so
                // when a result is added, the import, the measurement ID and the attribute name
                // each have to be matched to it by hand.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_Rho_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccRho' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccRho", Cdma2000RMeasID.ModAccRho, true)]
        public float GetModAccRho(ResultType type)
        {
            // Pairs with the ModAccRho property: both attributes carry the same name and ID and
            // differ only in the flag, which is true here because a ResultType is taken.
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_Rho_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccEvmRms

        /// <summary> Get refined 'ModAccEvmRms' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccEvmRms", Cdma2000RMeasID.ModAccEvmRms, false)]
        public float ModAccEvmRms
        {
            get
            {
                float result;
                // Scalar modulation-accuracy values are float because the import's out parameter
                // is float; any widening to double is left to the caller.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_EvmRms_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccEvmRms' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccEvmRms", Cdma2000RMeasID.ModAccEvmRms, true)]
        public float GetModAccEvmRms(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_EvmRms_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccEvmPeak

        /// <summary> Get refined 'ModAccEvmPeak' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccEvmPeak", Cdma2000RMeasID.ModAccEvmPeak, false)]
        public float ModAccEvmPeak
        {
            get
            {
                float result;
                // Peak and RMS EVM come from separate imports, so reading both costs two native
                // calls.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_EvmPeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccEvmPeak' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccEvmPeak", Cdma2000RMeasID.ModAccEvmPeak, true)]
        public float GetModAccEvmPeak(ResultType type)
        {
            float result;
            // Same result as ModAccEvmPeak, with the result type picked by the caller.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_EvmPeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccFreqError

        /// <summary> Get refined 'ModAccFreqError' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccFreqError", Cdma2000RMeasID.ModAccFreqError, false)]
        public float ModAccFreqError
        {
            get
            {
                float result;
                // Frequency error for the ModAcc group; the QPSK group further down reads its own
                // frequency error through a different import.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_FreqError_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccFreqError' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccFreqError", Cdma2000RMeasID.ModAccFreqError, true)]
        public float GetModAccFreqError(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_FreqError_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccCodeDomainErrorIPeak

        /// <summary> Get refined 'ModAccCodeDomainErrorIPeak' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCodeDomainErrorIPeak", Cdma2000RMeasID.ModAccCodeDomainErrorIPeak, false)]
        public float ModAccCodeDomainErrorIPeak
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainErrorIPeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccCodeDomainErrorIPeak' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCodeDomainErrorIPeak", Cdma2000RMeasID.ModAccCodeDomainErrorIPeak, true)]
        public float GetModAccCodeDomainErrorIPeak(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainErrorIPeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccCodeDomainErrorQPeak

        /// <summary> Get refined 'ModAccCodeDomainErrorQPeak' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCodeDomainErrorQPeak", Cdma2000RMeasID.ModAccCodeDomainErrorQPeak, false)]
        public float ModAccCodeDomainErrorQPeak
        {
            get
            {
                float result;
                // Q-side counterpart of ModAccCodeDomainErrorIPeak, read through its own import
                // with the same pattern.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainErrorQPeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccCodeDomainErrorQPeak' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCodeDomainErrorQPeak", Cdma2000RMeasID.ModAccCodeDomainErrorQPeak, true)]
        public float GetModAccCodeDomainErrorQPeak(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainErrorQPeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccPhaseErrorRms

        /// <summary> Get refined 'ModAccPhaseErrorRms' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccPhaseErrorRms", Cdma2000RMeasID.ModAccPhaseErrorRms, false)]
        public float ModAccPhaseErrorRms
        {
            get
            {
                float result;
                // Phase error is split into RMS and peak results, each with its own pair of
                // imports.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_PhaseErrorRms_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccPhaseErrorRms' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccPhaseErrorRms", Cdma2000RMeasID.ModAccPhaseErrorRms, true)]
        public float GetModAccPhaseErrorRms(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_PhaseErrorRms_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccPhaseErrorPeak

        /// <summary> Get refined 'ModAccPhaseErrorPeak' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccPhaseErrorPeak", Cdma2000RMeasID.ModAccPhaseErrorPeak, false)]
        public float ModAccPhaseErrorPeak
        {
            get
            {
                float result;
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_PhaseErrorPeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccPhaseErrorPeak' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccPhaseErrorPeak", Cdma2000RMeasID.ModAccPhaseErrorPeak, true)]
        public float GetModAccPhaseErrorPeak(ResultType type)
        {
            float result;
            // The peak phase error for a chosen result type; the import receives Handle and type
            // in that order, as the other _GetValue calls do.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_PhaseErrorPeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccMagnitudeErrorRms

        /// <summary> Get refined 'ModAccMagnitudeErrorRms' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccMagnitudeErrorRms", Cdma2000RMeasID.ModAccMagnitudeErrorRms, false)]
        public float ModAccMagnitudeErrorRms
        {
            get
            {
                float result;
                // Magnitude error RMS follows the same float getter pattern as the phase error
                // results above.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_MagnitudeErrorRms_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccMagnitudeErrorRms' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccMagnitudeErrorRms", Cdma2000RMeasID.ModAccMagnitudeErrorRms, true)]
        public float GetModAccMagnitudeErrorRms(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_MagnitudeErrorRms_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccCarrierLeak

        /// <summary> Get refined 'ModAccCarrierLeak' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCarrierLeak", Cdma2000RMeasID.ModAccCarrierLeak, false)]
        public float ModAccCarrierLeak
        {
            get
            {
                float result;
                // Read through the ModAcc_CarrierLeak import; like the other scalars, the float is
                // returned exactly as written by the native call.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CarrierLeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccCarrierLeak' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCarrierLeak", Cdma2000RMeasID.ModAccCarrierLeak, true)]
        public float GetModAccCarrierLeak(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CarrierLeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccMagnitudeErrorPeak

        /// <summary> Get refined 'ModAccMagnitudeErrorPeak' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccMagnitudeErrorPeak", Cdma2000RMeasID.ModAccMagnitudeErrorPeak, false)]
        public float ModAccMagnitudeErrorPeak
        {
            get
            {
                float result;
                // The peak magnitude error sits apart from its RMS counterpart but uses the
                // identical getter shape.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_MagnitudeErrorPeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccMagnitudeErrorPeak' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccMagnitudeErrorPeak", Cdma2000RMeasID.ModAccMagnitudeErrorPeak, true)]
        public float GetModAccMagnitudeErrorPeak(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_MagnitudeErrorPeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region ModAccTransmitTimeError

        /// <summary> Get refined 'ModAccTransmitTimeError' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccTransmitTimeError", Cdma2000RMeasID.ModAccTransmitTimeError, false)]
        public double ModAccTransmitTimeError
        {
            get
            {
                // Unlike its ModAcc neighbours this result is double, so the local must stay
                // double: an out argument has to match the parameter type exactly, and a float
                // local would not compile against this import.
                double result;
                Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_TransmitTimeError_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'ModAccTransmitTimeError' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccTransmitTimeError", Cdma2000RMeasID.ModAccTransmitTimeError, true)]
        public double GetModAccTransmitTimeError(ResultType type)
        {
            // The ResultType overload returns double for the same reason, and its attribute flag
            // is true as in the other pairs.
            double result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_TransmitTimeError_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region QPSKEvmRms

        /// <summary> Get refined 'QPSKEvmRms' result </summary>
        [Cdma2000R.Cdma2000RResult("QPSKEvmRms", Cdma2000RMeasID.QPSKEvmRms, false)]
        public float QPSKEvmRms
        {
            get
            {
                float result;
                // QPSK results come from their own QPSK_ imports, separate from the ModAcc group,
                // even where a quantity such as EVM shares the same name.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_QPSK_EvmRms_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'QPSKEvmRms' result </summary>
        [Cdma2000R.Cdma2000RResult("QPSKEvmRms", Cdma2000RMeasID.QPSKEvmRms, true)]
        public float GetQPSKEvmRms(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_QPSK_EvmRms_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region QPSKEvmPeak

        /// <summary> Get refined 'QPSKEvmPeak' result </summary>
        [Cdma2000R.Cdma2000RResult("QPSKEvmPeak", Cdma2000RMeasID.QPSKEvmPeak, false)]
        public float QPSKEvmPeak
        {
            get
            {
                float result;
                // Peak QPSK EVM, read the same way as the RMS value above but through its own
                // import.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_QPSK_EvmPeak_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'QPSKEvmPeak' result </summary>
        [Cdma2000R.Cdma2000RResult("QPSKEvmPeak", Cdma2000RMeasID.QPSKEvmPeak, true)]
        public float GetQPSKEvmPeak(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_QPSK_EvmPeak_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region QPSKFreqError

        /// <summary> Get refined 'QPSKFreqError' result </summary>
        [Cdma2000R.Cdma2000RResult("QPSKFreqError", Cdma2000RMeasID.QPSKFreqError, false)]
        public float QPSKFreqError
        {
            get
            {
                float result;
                // QPSK frequency error, independent of ModAccFreqError; the two are fetched
                // through different native entry points.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_QPSK_FreqError_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'QPSKFreqError' result </summary>
        [Cdma2000R.Cdma2000RResult("QPSKFreqError", Cdma2000RMeasID.QPSKFreqError, true)]
        public float GetQPSKFreqError(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_QPSK_FreqError_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region QPSKOriginOffset

        /// <summary> Get refined 'QPSKOriginOffset' result </summary>
        [Cdma2000R.Cdma2000RResult("QPSKOriginOffset", Cdma2000RMeasID.QPSKOriginOffset, false)]
        public float QPSKOriginOffset
        {
            get
            {
                float result;
                // Origin offset is reported only by the QPSK group; there is no ModAcc counterpart
                // here.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_QPSK_OriginOffset_Get(Handle, out result));
                return result;
            }
        }
        /// <summary> Get specified 'QPSKOriginOffset' result </summary>
        [Cdma2000R.Cdma2000RResult("QPSKOriginOffset", Cdma2000RMeasID.QPSKOriginOffset, true)]
        public float GetQPSKOriginOffset(ResultType type)
        {
            float result;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_QPSK_OriginOffset_GetValue(Handle, type, out result));
            return result;
        }

        #endregion

        #region SpectralMaskPassFail

		/// <summary> Get refined 'SpectralMaskPassFail' result </summary>
		[Cdma2000R.Cdma2000RResult("SpectralMaskPassFail", Cdma2000RMeasID.SpectralMaskPassFail, false)]
		public bool SpectralMaskPassFail
		{
			get
			{
                // The pass/fail flag arrives as an int like ADCOverloaded does; the spectral-mask
                // scalars have no ResultType overloads.
                int resultValue;
                Utility.CheckError(Imports.afMeasureCdma2000RDll_SpectralMask_PassFail_Get(Handle, out resultValue));
				// 0 maps to false and every other value to true, the same rule ADCOverloaded
				// applies with value != 0; for example a returned 1 reads as true.
				if (resultValue == 0)
					return false;
				return true;
			}
		}

		#endregion

		#region SpectralMaskFailFreq

		/// <summary> Get refined 'SpectralMaskFailFreq' result </summary>
		[Cdma2000R.Cdma2000RResult("SpectralMaskFailFreq", Cdma2000RMeasID.SpectralMaskFailFreq, false)]
		public double SpectralMaskFailFreq
		{
			get
			{
                // The fail frequency is double while the fail level and level error below are
                // float; each local matches its import's out type.
                double dValue;
                Utility.CheckError(Imports.afMeasureCdma2000RDll_SpectralMask_FailFreq_Get(Handle, out dValue));
                return dValue;
			}
		}

		#endregion

		#region SpectralMaskFailLevel

		/// <summary> Get refined 'SpectralMaskFailLevel' result </summary>
		[Cdma2000R.Cdma2000RResult("SpectralMaskFailLevel", Cdma2000RMeasID.SpectralMaskFailLevel, false)]
		public float SpectralMaskFailLevel
		{
			get
			{
                float dValue;
                // The local is named dValue but declared float, because this import writes a
                // float.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_SpectralMask_FailLevel_Get(Handle, out dValue));
                return dValue;
			}
		}

		#endregion

		#region SpectralMaskFailLevelError

		/// <summary> Get refined 'SpectralMaskFailLevelError' result </summary>
		[Cdma2000R.Cdma2000RResult("SpectralMaskFailLevelError", Cdma2000RMeasID.SpectralMaskFailLevelError, false)]
		public float SpectralMaskFailLevelError
		{
			get
			{
                float dValue;
                // Level error is read the same way as the fail level, through its own import.
                Utility.CheckError(Imports.afMeasureCdma2000RDll_SpectralMask_FailLevelError_Get(Handle, out dValue));
                return dValue;
			}
		}

		#endregion

		#region SpectralMaskNumFailPoints

		/// <summary> Get refined 'SpectralMaskNumFailPoints' result </summary>
		[Cdma2000R.Cdma2000RResult("SpectralMaskNumFailPoints", Cdma2000RMeasID.SpectralMaskNumFailPoints, false)]
		public int SpectralMaskNumFailPoints
		{
			get
			{
                // The count of failing points is returned unchanged, including zero.
                int value;
                Utility.CheckError(Imports.afMeasureCdma2000RDll_SpectralMask_NumFailPoints_Get(Handle, out value));
                return value;
			}
		}

		#endregion

		#region Acpr
		/// <summary> Get refined 'Acpr' result </summary>
		[Cdma2000R.Cdma2000RResult("Acpr", Cdma2000RMeasID.Acpr, false, Trace = true)]
		public TraceData GetAcprTrace()
		{
            // Two-step read: the length comes first because the managed arrays must exist before
            // the fill call can write into them.
            int arrayLength;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_Acpr_GetTraceLength(Handle, out arrayLength));
			// Both arrays get the same length. A length of 0 gives two empty arrays and an empty
			// TraceData, and a negative length makes new double[] throw OverflowException before
			// the fill call runs.
			double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            // arrayLength is passed along with the arrays so the import knows their capacity; for
            // example, a length of 256 gives two 256-element arrays filled by this one call.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_Acpr_GetTrace(Handle, a1, a2, arrayLength));

            // The arrays go to TraceData in the order the import filled them, a1 first and a2
            // second.
            return new TraceData(a1, a2);
		}

		/// <summary> Get specified 'Acpr' result </summary>
		[Cdma2000R.Cdma2000RResult("Acpr", Cdma2000RMeasID.Acpr, true, Trace = true)]
		public TraceData GetAcprTrace(ResultType resultType)
		{
            int arrayLength;
            // The length import takes no ResultType, so this overload sizes its arrays exactly as
            // the parameterless version does; only the fill call selects the result type.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_Acpr_GetTraceLength(Handle, out arrayLength));
			double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            // The resultType argument sits between Handle and the arrays, the only difference from
            // the GetTrace import used above.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_Acpr_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region PowerVsFreq
        /// <summary> Get refined 'PowerVsFreq' result </summary>
        [Cdma2000R.Cdma2000RResult("PowerVsFreq", Cdma2000RMeasID.PowerVsFreq, false, Trace = true)]
        public TraceData GetPowerVsFreqTrace()
        {
            int arrayLength;
            // Same length-then-fill sequence as the Acpr trace. The length and fill imports must
            // name the same trace, or the arrays would be sized from a different result.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_PowerVsFreq_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_PowerVsFreq_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'PowerVsFreq' result </summary>
        [Cdma2000R.Cdma2000RResult("PowerVsFreq", Cdma2000RMeasID.PowerVsFreq, true, Trace = true)]
        public TraceData GetPowerVsFreqTrace(ResultType resultType)
        {
            int arrayLength;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_PowerVsFreq_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            // Result-type variant of the power-versus-frequency trace, sized by the same
            // type-independent length query.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_PowerVsFreq_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region CapturePowerVsTime
        /// <summary> Get refined 'CapturePowerVsTime' result </summary>
        [Cdma2000R.Cdma2000RResult("CapturePowerVsTime", Cdma2000RMeasID.CapturePowerVsTime, false, Trace = true)]
        public TraceData GetCapturePowerVsTimeTrace()
        {
            int arrayLength;
            // Power-versus-time trace from the capture; it follows the standard length-then-fill
            // sequence.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_CapturePowerVsTime_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_CapturePowerVsTime_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'CapturePowerVsTime' result </summary>
        [Cdma2000R.Cdma2000RResult("CapturePowerVsTime", Cdma2000RMeasID.CapturePowerVsTime, true, Trace = true)]
        public TraceData GetCapturePowerVsTimeTrace(ResultType resultType)
        {
            int arrayLength;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_CapturePowerVsTime_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            // The arrays passed in are the ones just sized from the length query, so the fill
            // writes at most arrayLength elements into each.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_CapturePowerVsTime_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region ModAccCodeDomainPowerI
        /// <summary> Get refined 'ModAccCodeDomainPowerI' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCodeDomainPowerI", Cdma2000RMeasID.ModAccCodeDomainPowerI, false, Trace = true)]
        public TraceData GetModAccCodeDomainPowerITrace()
        {
            int arrayLength;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainPowerI_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainPowerI_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'ModAccCodeDomainPowerI' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCodeDomainPowerI", Cdma2000RMeasID.ModAccCodeDomainPowerI, true, Trace = true)]
        public TraceData GetModAccCodeDomainPowerITrace(ResultType resultType)
        {
            int arrayLength;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainPowerI_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            // The ResultType only affects the fill call; the array length was already fixed by the
            // preceding query.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainPowerI_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region ModAccCodeDomainPowerQ
        /// <summary> Get refined 'ModAccCodeDomainPowerQ' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCodeDomainPowerQ", Cdma2000RMeasID.ModAccCodeDomainPowerQ, false, Trace = true)]
        public TraceData GetModAccCodeDomainPowerQTrace()
        {
            int arrayLength;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainPowerQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainPowerQ_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'ModAccCodeDomainPowerQ' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCodeDomainPowerQ", Cdma2000RMeasID.ModAccCodeDomainPowerQ, true, Trace = true)]
        public TraceData GetModAccCodeDomainPowerQTrace(ResultType resultType)
        {
            int arrayLength;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainPowerQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainPowerQ_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region ModAccCodeDomainErrorI
        /// <summary> Get refined 'ModAccCodeDomainErrorI' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCodeDomainErrorI", Cdma2000RMeasID.ModAccCodeDomainErrorI, false, Trace = true)]
        public TraceData GetModAccCodeDomainErrorITrace()
        {
            int arrayLength;
            // Code-domain error trace for I; the scalar ModAccCodeDomainErrorIPeak above is read
            // through a separate import.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainErrorI_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainErrorI_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'ModAccCodeDomainErrorI' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCodeDomainErrorI", Cdma2000RMeasID.ModAccCodeDomainErrorI, true, Trace = true)]
        public TraceData GetModAccCodeDomainErrorITrace(ResultType resultType)
        {
            int arrayLength;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainErrorI_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            // Result-type variant for the I-side code-domain error, with the length read without a
            // type as in the other overloads.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainErrorI_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region ModAccCodeDomainErrorQ
        /// <summary> Get refined 'ModAccCodeDomainErrorQ' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCodeDomainErrorQ", Cdma2000RMeasID.ModAccCodeDomainErrorQ, false, Trace = true)]
        public TraceData GetModAccCodeDomainErrorQTrace()
        {
            int arrayLength;
            // Q-side code-domain error trace, read with the same length-then-fill steps.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainErrorQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainErrorQ_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        /// <summary> Get specified 'ModAccCodeDomainErrorQ' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCodeDomainErrorQ", Cdma2000RMeasID.ModAccCodeDomainErrorQ, true, Trace = true)]
        public TraceData GetModAccCodeDomainErrorQTrace(ResultType resultType)
        {
            int arrayLength;
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainErrorQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            // The last ResultType trace overload in the class; the traces after it have only
            // parameterless versions.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CodeDomainErrorQ_GetTraceValue(Handle, resultType, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region ModAccCompositeMeasuredIQ
        /// <summary> Get refined 'ModAccCompositeMeasuredIQ' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCompositeMeasuredIQ", Cdma2000RMeasID.ModAccCompositeMeasuredIQ, false, Trace = true)]
        public TraceData GetModAccCompositeMeasuredIQTrace()
        {
            int arrayLength;
            // The IQ traces have no ResultType overload, and their attribute flag is false.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CompositeMeasuredIQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            // a1 and a2 are filled side by side by one call and are both sized from the same
            // arrayLength.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CompositeMeasuredIQ_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region ModAccCompositeReferenceIQ
        /// <summary> Get refined 'ModAccCompositeReferenceIQ' result </summary>
        [Cdma2000R.Cdma2000RResult("ModAccCompositeReferenceIQ", Cdma2000RMeasID.ModAccCompositeReferenceIQ, false, Trace = true)]
        public TraceData GetModAccCompositeReferenceIQTrace()
        {
            int arrayLength;
            // Reference IQ for the ModAcc group, fetched through its own length and trace imports.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CompositeReferenceIQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_ModAcc_CompositeReferenceIQ_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region QPSKMeasuredIQ
        /// <summary> Get refined 'QPSKMeasuredIQ' result </summary>
        [Cdma2000R.Cdma2000RResult("QPSKMeasuredIQ", Cdma2000RMeasID.QPSKMeasuredIQ, false, Trace = true)]
        public TraceData GetQPSKMeasuredIQTrace()
        {
            int arrayLength;
            // Measured IQ for the QPSK group, kept apart from the ModAcc composite traces.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_QPSK_MeasuredIQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_QPSK_MeasuredIQ_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region QPSKReferenceIQ
        /// <summary> Get refined 'QPSKReferenceIQ' result </summary>
        [Cdma2000R.Cdma2000RResult("QPSKReferenceIQ", Cdma2000RMeasID.QPSKReferenceIQ, false, Trace = true)]
        public TraceData GetQPSKReferenceIQTrace()
        {
            int arrayLength;
            // Reference IQ for the QPSK group, with the usual length query ahead of the fill.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_QPSK_ReferenceIQ_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_QPSK_ReferenceIQ_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region SpectralMaskVsFreq
        /// <summary> Get refined 'SpectralMaskVsFreq' result </summary>
        [Cdma2000R.Cdma2000RResult("SpectralMaskVsFreq", Cdma2000RMeasID.SpectralMaskVsFreq, false, Trace = true)]
        public TraceData GetSpectralMaskVsFreqTrace()
        {
            int arrayLength;
            // Spectral mask trace; its import name has no underscore between SpectralMask and
            // VsFreq, unlike the SpectralMask_ scalars.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_SpectralMaskVsFreq_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_SpectralMaskVsFreq_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region SpectralMaskFailPoints
        /// <summary> Get refined 'SpectralMaskFailPoints' result </summary>
        [Cdma2000R.Cdma2000RResult("SpectralMaskFailPoints", Cdma2000RMeasID.SpectralMaskFailPoints, false, Trace = true)]
        public TraceData GetSpectralMaskFailPointsTrace()
        {
            int arrayLength;
            // Returns the mask's failing points as a two-array trace, separately from the
            // SpectralMaskNumFailPoints count.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_SpectralMask_FailPoints_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_SpectralMask_FailPoints_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        #region Ccdf
        /// <summary> Get refined 'Ccdf' result </summary>
        [Cdma2000R.Cdma2000RResult("Ccdf", Cdma2000RMeasID.Ccdf, false, Trace = true)]
        public TraceData GetCcdfTrace()
        {
            int arrayLength;
            // The last trace reader, read with the same two native calls as the traces above.
            Utility.CheckError(Imports.afMeasureCdma2000RDll_Ccdf_GetTraceLength(Handle, out arrayLength));
            double[] a1 = new double[arrayLength];
            double[] a2 = new double[arrayLength];
            Utility.CheckError(Imports.afMeasureCdma2000RDll_Ccdf_GetTrace(Handle, a1, a2, arrayLength));

            return new TraceData(a1, a2);
        }

        #endregion

        /// <summary>
        /// The Results Capture Data object grouped into a child object because of its size
        /// </summary>
        public Cdma2000RCaptureData CaptureData
        {
            get
            {
                // Lazy creation: the child is built on the first read and the same instance is
                // returned afterwards.
                if (captureData == null)
                {
                    // The child is given this object as its parent and this object's own Handle,
                    // so it reads from the same native results object.
                    captureData = new Cdma2000RCaptureData(this, this.Handle);
                }
                // Every read after the first returns the same cached wrapper, so reading
                // CaptureData repeatedly does not create new objects.
                return captureData;
            }
        }
	}
}
