/*
 * Forwards each reverse-link analysis setting straight to the native library through the handle
 * held by the _1xEvdoRBase base. That handle belongs to the _1xEvdoR instance, which builds this
 * object the first time its Configuration property is read. Settings made here therefore apply to
 * the same native object that Analyse later runs on and that _1xEvdoRResults reads. Nothing is
 * cached in managed code: every getter is a fresh native call, and every native status is handed
 * to Utility.CheckError. Slot number and modulation type can only be written here; their read-back
 * lives on the results object.
 */
using System;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// _1xEVDORConfig class encapsulates that part of the analysis dll
    /// interface that configures the instrument.
    /// </summary>
    public class _1xEvdoRConfiguration : _1xEvdoRBase
    {
        /// <summary>
        /// Internal, so callers outside the assembly reach this object through
        /// _1xEvdoR.Configuration, which passes its own handle in. This constructor creates no
        /// native object of its own.
        /// </summary>
        internal _1xEvdoRConfiguration(IntPtr objectHandle) :
            base(objectHandle)
        {
        }
        /// <summary>
        /// Read-only here. GetCarrierFrequencies reads it to size the array it asks the native side
        /// to fill.
        /// </summary>
        public Int32 NumCarriers
        {
            get
            {
                Int32 numCarriers;
                Utility.CheckError(Imports.af1xEvdoRDll_NumCarriers_Get(Handle, out numCarriers));
                return numCarriers;
            }
        }

        public void SetCarrierFrequencies(double[] carrierFreqs)
        {
            // The count sent is the array's own length, so the whole array is passed. A null array
            // fails with NullReferenceException at .Length, before any native call is made.
            Utility.CheckError(Imports.af1xEvdoRDll_SetCarrierFrequencies(Handle, carrierFreqs,
                carrierFreqs.Length));
        }

        public double[] GetCarrierFrequencies()
        {
            // This takes two native calls: NumCarriers fixes the buffer size, then the native side
            // fills the buffer. For example, with three carriers configured, a three-element array
            // is passed with length 3. With none configured, an empty array is passed with length
            // 0.
            double[] carrierFreqs = new double[NumCarriers];
            Utility.CheckError(Imports.af1xEvdoRDll_GetCarrierFrequencies(Handle, carrierFreqs,
                carrierFreqs.Length));
            return carrierFreqs;
        }

        public Int32 CarrierIndex
        {
            get
            {
                Int32 carrierIndex;
                Utility.CheckError(Imports.af1xEvdoRDll_CarrierIndex_Get(Handle, out carrierIndex));
                return carrierIndex;
            }

            set
            {
                // There is no range check in managed code. The value goes straight to the native
                // setter, and only its status comes back through CheckError.
                Utility.CheckError(Imports.af1xEvdoRDll_CarrierIndex_Set(Handle, value));
            }
        }

        /// <summary>
        /// Takes the same measurement-selection type that _1xEvdoR.Analyse accepts, so the minimum
        /// is asked of the native object for that particular selection. The result is only
        /// returned; nothing is stored or applied.
        /// </summary>
        public double GetMinSamplingFreq(_1xEvdoRMeasurement measurements)
        {
            double sampFreq;
            Utility.CheckError(Imports.af1xEvdoRDll_GetMinSamplingFreq(Handle, measurements, out sampFreq));
            return sampFreq;
        }

        /// <summary>
        /// Works like GetMinSamplingFreq, but asks the native object for a minimum span for the
        /// given selection instead. The answer is not written to MeasurementSpan here.
        /// </summary>
        public double GetMinMeasurementSpan(_1xEvdoRMeasurement measurements)
        {
            double measSpan;
            Utility.CheckError(Imports.af1xEvdoRDll_GetMinMeasurementSpan(Handle, measurements, out measSpan));
            return measSpan;
        }

        /// <summary>
        /// DigitizerSpan and MeasurementSpan are separate native settings, each with its own get
        /// and set call. Nothing in this class keeps them in step.
        /// </summary>
        public double DigitizerSpan
        {
            get
            {
                double digSpan;
                Utility.CheckError(Imports.af1xEvdoRDll_DigitizerSpan_Get(Handle, out digSpan));
                return digSpan;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_DigitizerSpan_Set(Handle, value));
            }
        }

        public double MeasurementSpan
        {
            get
            {
                double meaSpan;
                Utility.CheckError(Imports.af1xEvdoRDll_MeasurementSpan_Get(Handle, out meaSpan));
                return meaSpan;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_MeasurementSpan_Set(Handle, value));
            }
        }

        /// <summary>
        /// Read-only: the stitch count is reported by the native object and cannot be set from
        /// here.
        /// </summary>
        public int SpectrumNumStitches
        {
            get
            {
                Int32 numStitches;
                Utility.CheckError(Imports.af1xEvdoRDll_Spectrum_NumStitches_Get(Handle, out numStitches));
                return numStitches;
            }
        }

        public int SpectrumStitchIndex
        {
            get
            {
                Int32 stitchIndex;
                Utility.CheckError(Imports.af1xEvdoRDll_Spectrum_StitchIndex_Get(Handle, out stitchIndex));
                return stitchIndex;
            }

            set
            {
                // The index is passed unchecked to the native setter. SpectrumStitchOffsetFreq
                // below is a separate, read-only native query.
                Utility.CheckError(Imports.af1xEvdoRDll_Spectrum_StitchIndex_Set(Handle, value));
            }
        }

        public double SpectrumStitchOffsetFreq
        {
            get
            {
                double offset;
                Utility.CheckError(Imports.af1xEvdoRDll_Spectrum_StitchOffsetFreq_Get(Handle, out offset));
                return offset;
            }
        }

        /// <summary>
        /// Unlike GetMinSamplingFreq, which only reports a minimum, this property can be set. The
        /// setter itself does not compare the new value against that minimum.
        /// </summary>
        public double SamplingFreq
        {
            get
            {
                double sampFreq;
                Utility.CheckError(Imports.af1xEvdoRDll_SamplingFreq_Get(Handle, out sampFreq));
                return sampFreq;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_SamplingFreq_Set(Handle, value));
            }
        }


        /// <summary>
        /// The enum has int backing and explicit values, so RandomSlot travels as 0 and
        /// SpecificSlot as 1 in both directions.
        /// </summary>
        public _1xEvdoRAnaMode AnalysisMode
        {
            get
            {
                _1xEvdoRAnaMode anaMode;
                Utility.CheckError(Imports.af1xEvdoRDll_AnalysisMode_Get(Handle, out anaMode));
                return anaMode;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_AnalysisMode_Set(Handle, value));
            }
        }


        /// <summary>
        /// Exposed as a plain int rather than an enum, so any value reaches the native setter
        /// unchanged.
        /// </summary>
        public int ActiveChannels
        {
            get
            {
                Int32 actChan;
                Utility.CheckError(Imports.af1xEvdoRDll_ActiveChannels_Get(Handle, out actChan));
                return actChan;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_ActiveChannels_Set(Handle, value));
            }
        }

        /// <summary>
        /// Write-only here. The slot number is read back through _1xEvdoRResults.SlotNumber, which
        /// calls a separate native getter.
        /// </summary>
        public int SlotNumber
        {
            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_SlotNumber_Set(Handle, value));
            }
        }


        public _1xEvdoRChannelDetectMode ChannelDetectMode
        {
            get
            {
                _1xEvdoRChannelDetectMode channDetMode;
                Utility.CheckError(Imports.af1xEvdoRDll_ChannelDetectMode_Get(Handle, out channDetMode));
                return channDetMode;
            }

            set
            {
                // The mode is exchanged as the int value of _1xEvdoRChannelDetectMode: Auto is 0
                // and UserDefined is 1.
                Utility.CheckError(Imports.af1xEvdoRDll_ChannelDetectMode_Set(Handle, value));
            }
        }

        public float ChannelDetectThreshold
        {
            get
            {
                float channDetThreshold;
                Utility.CheckError(Imports.af1xEvdoRDll_ChannelDetectThreshold_Get(Handle, out channDetThreshold));
                return channDetThreshold;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_ChannelDetectThreshold_Set(Handle, value));
            }
        }

        public void SetLongCodeMasks(double imask, double qmask)
        {
            Utility.CheckError(Imports.af1xEvdoRDll_SetLongCodeMasks(Handle, imask, qmask));
        }

        public void GetLongCodeMasks(out double imask, out double qmask)
        {
            Utility.CheckError(Imports.af1xEvdoRDll_GetLongCodeMasks(Handle, out imask, out qmask));
        }


        public float LevelCal
        {
            get
            {
                float levelCal;
                Utility.CheckError(Imports.af1xEvdoRDll_LevelCal_Get(Handle, out levelCal));
                return levelCal;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_LevelCal_Set(Handle, value));
            }
        }

        public _1xEvdoRAcprSpec AcprSpec
        {
            get
            {
                _1xEvdoRAcprSpec acprSpec;
                Utility.CheckError(Imports.af1xEvdoRDll_AcprSpec_Get(Handle, out acprSpec));
                return acprSpec;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_AcprSpec_Set(Handle, value));
            }
        }

        public _1xEvdoRMaskType MaskType
        {
            get
            {
                _1xEvdoRMaskType maskType;
                Utility.CheckError(Imports.af1xEvdoRDll_MaskType_Get(Handle, out maskType));
                return maskType;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_MaskType_Set(Handle, value));
            }
        }

        public double FreqAxisCentre
        {
            get
            {
                double centreFreq;
                Utility.CheckError(Imports.af1xEvdoRDll_FreqAxis_Centre_Get(Handle, out centreFreq));
                return centreFreq;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_FreqAxis_Centre_Set(Handle, value));
            }
        }

        ///<summary>Get the FreqAxisCentre value required when using Subtype 3 mask types</summary>
        ///<remarks>Required when using MaskType.MaskFixed with either MaskSubTypeCell_Sub3,MaskSubTypeMceTx_Sub3 or MaskSubTypeMceRx_Sub3</remarks>
        public double GetRequiredCentreFreqForSubtype3Masks()
        {
            // The required centre is computed by the native object and only returned. This method
            // does not assign it to FreqAxisCentre; the caller has to do that.
            double centreFreq;
            Utility.CheckError(Imports.af1xEvdoRDll_GetRequiredCentreFreqForSubtype3Masks(
                Handle, out centreFreq));
            return centreFreq;
        }

        public double DigitizerCentreFreq
        {
            get
            {
                double digCentreFreq;
                Utility.CheckError(Imports.af1xEvdoRDll_DigitizerCentreFreq_Get(Handle, out digCentreFreq));
                return digCentreFreq;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_DigitizerCentreFreq_Set(Handle, value));
            }
        }

        public FreqUnits FreqAxisUnits
        {
            get
            {
                FreqUnits freqUnits;
                Utility.CheckError(Imports.af1xEvdoRDll_FreqAxis_Units_Get(Handle, out freqUnits));
                return freqUnits;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_FreqAxis_Units_Set(Handle, value));
            }
        }

        public void SetAcprFreqs(double[] acprFreqs)
        {
            Utility.CheckError(Imports.af1xEvdoRDll_SetAcprFreqs(Handle, acprFreqs));
        }


        public _1xEvdoRPhysLayerSubType PhysicalLayerSubType
        {
            get
            {
                _1xEvdoRPhysLayerSubType layerSubType;
                Utility.CheckError(Imports.af1xEvdoRDll_PhysicalLayerSubType_Get(
                    Handle, out layerSubType));
                return layerSubType;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_PhysicalLayerSubType_Set(
                    Handle, value));
            }
        }


        /// <summary>
        /// Write-only here. The modulation type is read back through
        /// _1xEvdoRResults.ModulationType, which calls a separate native getter.
        /// </summary>
        public _1xEvdoRModulation ModulationType
        {
            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_ModulationType_Set(
                    Handle, value));
            }
        }


        public _1xEvdoRDecodeMode RRIDecodeMode
        {
            get
            {
                _1xEvdoRDecodeMode decMode;
                Utility.CheckError(Imports.af1xEvdoRDll_RRIDecodeMode_Get(
                    Handle, out decMode));
                return decMode;
            }

            set
            {
                // AutoDecode travels as 0 and ManualDecode as 1, following the explicit values in
                // _1xEvdoRDecodeMode.
                Utility.CheckError(Imports.af1xEvdoRDll_RRIDecodeMode_Set(
                    Handle, value));
            }
        }

        public Int32 NumQPSKSymbols
        {
            get
            {
                Int32 numQPSKSymbols;
                Utility.CheckError(Imports.af1xEvdoRDll_NumQPSKSymbols_Get(Handle, out numQPSKSymbols));
                return numQPSKSymbols;
            }

            set
            {
                Utility.CheckError(Imports.af1xEvdoRDll_NumQPSKSymbols_Set(Handle, value));
            }
        }

        public void SetUserMaskPoints(double[] maskFreqs, float[] maskLevels)
        {
            // The arrays must match one level per frequency. For example, 5 frequencies with 4
            // levels throws AnalysisException before any native call, while 5 with 5 sends a count
            // of 5. A null array fails at .Length instead.
            if (maskFreqs.Length != maskLevels.Length)
                throw new AnalysisException(string.Format("Array size mismatch between maskLevels and maskFreqs"));

            Utility.CheckError(Imports.af1xEvdoRDll_SetUserMaskPoints(
                Handle, maskFreqs, maskLevels, maskFreqs.Length));
        }

    }
}
