/*
 * Exposes the native analyser object's settings as properties and methods over a handle supplied
 * by its owner. Apart from two lazily created sub-objects, no state is held here. Every getter
 * queries the native object afresh, every setter writes straight through, and each passes its
 * status to Utility.CheckError. The only checks made in C# are the array-length comparisons for
 * the user-defined mask and spectral flatness limits. Boolean settings travel as Int32, with 0 for
 * false and -1 for true. Downlink and Uplink are created over the same handle, so all three views
 * act on one native object.
 */
using System;

namespace Fenmenia.PXI.Analysis
{
    public class WManOfdmaConfiguration
        : WManOfdmaBase
    {
        /// <summary>
        /// WManOfdma.Configuration creates an instance of this class with its own handle.
        /// </summary>
        internal WManOfdmaConfiguration(IntPtr objectHandle) : base(objectHandle)
        {
        }

        /// <summary>
        /// The measurement set is an argument here rather than a stored setting, so a caller can
        /// query a frequency before choosing what to analyse. The C# code does not copy the result
        /// into SamplingFreq; the caller must set that property separately.
        /// </summary>
        public double GetRecommendedSamplingFreq(Common.WManMeasurement measurements)
        {
            double recSamplingFreq;

            Utility.CheckError(Imports.afWManOfdmaDll_GetRecommendedSamplingFreq(Handle,
                measurements, out recSamplingFreq));

            return recSamplingFreq;
        }

        /// <summary>
        /// This follows the same pattern for the minimum frequency, as a separate native query.
        /// </summary>
        public double GetMinSamplingFreq(Common.WManMeasurement measurements)
        {
            double minSamplingFreq;

            Utility.CheckError(Imports.afWManOfdmaDll_GetMinSamplingFreq(Handle, measurements, out minSamplingFreq));

            return minSamplingFreq;
        }

        /// <summary>
        /// This read-only value is fetched from the library on every access; there is no local
        /// copy.
        /// </summary>
        public int MinNumSamples
        {
            get
            {
                int value;

                Utility.CheckError(Imports.afWManOfdmaDll_MinNumSamples_Get(Handle, out value));

                return value;
            }
        }

        /// <summary>
        /// The measurement set is again passed as an argument, and the result is returned without
        /// being written into MeasurementSpan.
        /// </summary>
        public double GetMinMeasurementSpan(Common.WManMeasurement measurements)
        {
            double minSpan;

            Utility.CheckError(Imports.afWManOfdmaDll_GetMinMeasurementSpan(Handle, measurements, out minSpan));

            return minSpan;
        }

        /// <summary>
        /// There is no backing field: a read returns whatever the native object currently holds,
        /// and a write goes straight to it.
        /// </summary>
        public double SamplingFreq
        {
            get
            {
                double value;

                Utility.CheckError(Imports.afWManOfdmaDll_SamplingFreq_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_SamplingFreq_Set(Handle, value));
            }
        }

        public float RfLevelCal
        {
            get
            {
                float value;

                Utility.CheckError(Imports.afWManOfdmaDll_RfLevelCal_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_RfLevelCal_Set(Handle, value));
            }
        }

        public double DigitizerSpan
        {
            get
            {
                double value;

                Utility.CheckError(Imports.afWManOfdmaDll_DigitizerSpan_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_DigitizerSpan_Set(Handle, value));
            }
        }

        public double MeasurementSpan
        {
            get
            {
                double value;

                Utility.CheckError(Imports.afWManOfdmaDll_MeasurementSpan_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_MeasurementSpan_Set(Handle, value));
            }
        }

        /// <summary>
        /// The stitch count and offset frequency are read-only and come from the native object;
        /// StitchIndex is the only writable stitch setting here.
        /// </summary>
        public int SpectrumNumStitches
        {
            get
            {
                int value;

                Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_NumStitches_Get(Handle, out value));

                return value;
            }
        }

        public int SpectrumStitchIndex
        {
            get
            {
                int value;

                Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_StitchIndex_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_StitchIndex_Set(Handle, value));
            }
        }

        public double SpectrumStitchOffsetFreq
        {
            get
            {
                double value;

                Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_StitchOffsetFreq_Get(Handle, out value));

                return value;
            }
        }

        public double SpectrumFreqAxisCentre
        {
            get
            {
                double value;

                Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_FreqAxis_Centre_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_FreqAxis_Centre_Set(Handle, value));
            }
        }

        public Common.FreqUnits SpectrumFreqAxisScaleUnits
        {
            get
            {
                Common.FreqUnits value;

                Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_FreqAxis_Scale_Units_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_FreqAxis_Scale_Units_Set(Handle, value));
            }
        }

        public Common.WManSpectralMaskType SpectrumMaskType
        {
            get
            {
                Common.WManSpectralMaskType value;

                Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_Mask_Type_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_Mask_Type_Set(Handle, value));
            }
        }

        public float SpectrumMaskZerodBrLevel
        {
            get
            {
                float value;

                Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_Mask_ZerodBrLevel_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_Mask_ZerodBrLevel_Set(Handle, value));
            }
        }

        /// <summary>
        /// The four arrays describe the mask point by point, so each must have maskFreqs.Length
        /// entries. For example, 5 frequencies with 4 levels throws the first mismatch error, and
        /// no native call is made. A null array fails at its Length access. Once the lengths agree,
        /// maskFreqs.Length is passed as the point count.
        /// </summary>
        public void SetSpectrumMaskUserDefined(double[] maskFreqs, float[] maskLevels,
            Common.SpecMaskLevelUnits[] maskLevelUnits, double[] maskMeasBWs)
        {
            if (maskFreqs.Length != maskLevels.Length)
            {
                throw new Common.AnalysisException(String.Format("Array size mismatch between " +
                    "maskLevels and maskFreqs"));
            }

            if (maskFreqs.Length != maskLevelUnits.Length)
            {
                throw new Common.AnalysisException(String.Format("Array size mismatch between " +
                    "maskLevelUnits and maskFreqs"));
            }

            if (maskFreqs.Length != maskMeasBWs.Length)
            {
                throw new Common.AnalysisException(String.Format("Array size mismatch between " +
                    "maskMeasBWs and maskFreqs"));
            }

            Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_Mask_SetUserDefined(Handle,
                maskFreqs, maskLevels, maskLevelUnits, maskMeasBWs, maskFreqs.Length));
        }

        public float CaptureThreshold
        {
            get
            {
                float value;

                Utility.CheckError(Imports.afWManOfdmaDll_CaptureThreshold_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_CaptureThreshold_Set(Handle, value));            
            }
        }

        public int BurstPosition
        {
            get
            {
                int value;

                Utility.CheckError(Imports.afWManOfdmaDll_BurstPosition_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_BurstPosition_Set(Handle, value));
            }
        }

        public int BurstLength
        {
            get
            {
                int value;

                Utility.CheckError(Imports.afWManOfdmaDll_BurstLength_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_BurstLength_Set(Handle, value));
            }
        }

        public Common.WManLinkDirection LinkDirection
        {
            get
            {
                Common.WManLinkDirection value;

                Utility.CheckError(Imports.afWManOfdmaDll_LinkDirection_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_LinkDirection_Set(Handle, value));
            }
        }

        public double Bandwidth
        {
            get
            {
                double value;

                Utility.CheckError(Imports.afWManOfdmaDll_Bandwidth_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_Bandwidth_Set(Handle, value));
            }
        }

        public Common.WManGuardPeriod GuardPeriod
        {
            get
            {
                Common.WManGuardPeriod value;

                Utility.CheckError(Imports.afWManOfdmaDll_GuardPeriod_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_GuardPeriod_Set(Handle, value));
            }
        }

        public WManOfdmaFFTSize FFTSize
        {
            get
            {
                WManOfdmaFFTSize value;

                Utility.CheckError(Imports.afWManOfdmaDll_FFTSize_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_FFTSize_Set(Handle, value));
            }
        }

        public int CarrierIndex
        {
            get
            {
                int value;

                Utility.CheckError(Imports.afWManOfdmaDll_CarrierIndex_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_CarrierIndex_Set(Handle, value));
            }
        }

        /// <summary>
        /// This is read-only: the value comes from the native object, and no setter is offered.
        /// </summary>
        public float RawSymbolTime
        {
            get
            {
                float value;

                Utility.CheckError(Imports.afWManOfdmaDll_RawSymbolTime_Get(Handle, out value));

                return value;
            }
        }

        /// <summary>
        /// The flag is stored as an Int32: any non-zero value reads as true, so a stored 1 gives
        /// true. The setter writes -1 for true and 0 for false.
        /// </summary>
        public bool TraceDataIncludeUnmodCarriers
        {
            get
            {
                Int32 val;

                Utility.CheckError(Imports.afWManOfdmaDll_TraceData_IncludeUnmodCarriers_Get(Handle, out val));

                if (val == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_TraceData_IncludeUnmodCarriers_Set(Handle, (value == true) ? -1 : 0));
            }
        }

        public Int32 MeasurementZoneID
        {
            get
            {
                Int32 value;

                Utility.CheckError(Imports.afWManOfdmaDll_Measurement_Zone_ID_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_Measurement_Zone_ID_Set(Handle, value));
            }
        }

        public Int32 MeasurementZoneBurstID
        {
            get
            {
                Int32 value;

                Utility.CheckError(Imports.afWManOfdmaDll_Measurement_Zone_BurstID_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_Measurement_Zone_BurstID_Set(Handle, value));
            }
        }

        /// <summary>
        /// Link direction and zone type are arguments here, so this query does not read the
        /// LinkDirection property above.
        /// </summary>
        public Int32 GetZoneNumSymbolsPerSlot(Common.WManLinkDirection linkDirection, WManOfdmaZoneType zoneType)
        {
            Int32 symbolsPerSlot;

            Utility.CheckError(Imports.afWManOfdmaDll_GetZoneNumSymbolsPerSlot(Handle, linkDirection,
                zoneType, out symbolsPerSlot));

            return symbolsPerSlot;
        }

        public Common.WManSpectralFlatnessMode SpectralFlatnessMode
        {
            get
            {
                Common.WManSpectralFlatnessMode value;

                Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_Mode_Get(Handle, out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_Mode_Set(Handle, value));
            }
        }

        /// <summary>
        /// carriers and limits pair up index by index, so their lengths must match; for example, 3
        /// carriers with 2 limits throws before any native call. carriers.Length is then passed as
        /// the point count.
        /// </summary>
        public void SetSpectralFlatnessUpperUserLimits(Int32[] carriers, float[] limits)
        {
            if (carriers.Length != limits.Length)
            {
                throw new Common.AnalysisException(String.Format("Array size mismatch between " +
                    "limits and carriers"));
            }

            Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_Upper_SetUserLimits(Handle,
                carriers, limits, carriers.Length));
        }

        /// <summary>
        /// Both arrays are sized from SpectralFlatnessUpperNumUserPoints and then filled by the
        /// native call, with carriers.Length passed as their size. A count of 0 gives two empty
        /// arrays.
        /// </summary>
        public void GetSpectralFlatnessUpperUserLimits(out Int32[] carriers, out float[] limits)
        {
            carriers = new Int32[SpectralFlatnessUpperNumUserPoints];
            limits = new float[SpectralFlatnessUpperNumUserPoints];

            Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_Upper_GetUserLimits(Handle, 
                carriers, limits, carriers.Length));
        }

        public Int32 SpectralFlatnessUpperNumUserPoints
        {
            get
            {
                Int32 value;

                Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_Upper_NumUserPoints_Get(Handle, 
                    out value));

                return value;
            }
        }

        /// <summary>
        /// This is the lower-limit counterpart of the upper setter, with the same length-matching
        /// rule.
        /// </summary>
        public void SetSpectralFlatnessLowerUserLimits(Int32[] carriers, float[] limits)
        {
            if (carriers.Length != limits.Length)
            {
                throw new Common.AnalysisException(String.Format("Array size mismatch between " +
                    "limits and carriers"));
            }

            Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_Lower_SetUserLimits(Handle,
                carriers, limits, carriers.Length));
        }

        /// <summary>
        /// This is the lower-limit counterpart of the upper getter, sized from
        /// SpectralFlatnessLowerNumUserPoints.
        /// </summary>
        public void GetSpectralFlatnessLowerUserLimits(out Int32[] carriers, out float[] limits)
        {
            carriers = new Int32[SpectralFlatnessLowerNumUserPoints];
            limits = new float[SpectralFlatnessLowerNumUserPoints];

            Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_Lower_GetUserLimits(Handle, 
                carriers, limits, carriers.Length));
        }

        public Int32 SpectralFlatnessLowerNumUserPoints
        {
            get
            {
                Int32 value;

                Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_Lower_NumUserPoints_Get(Handle, 
                    out value));

                return value;
            }
        }

        /// <summary>
        /// This single limit is a scalar rather than a per-carrier array, so it has a plain
        /// property instead of paired Set and Get methods.
        /// </summary>
        public float SpectralFlatnessAdjacentCarrierUserLimit
        {
            get
            {
                float value;

                Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_AdjacentCarrier_UserLimit_Get(Handle, 
                    out value));

                return value;
            }

            set
            {
                Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_AdjacentCarrier_UserLimit_Set(Handle, 
                    value));
            }
        }

        /// <summary>
        /// The downlink object is built once and cached; it reuses this handle, so downlink
        /// settings go to the same native object.
        /// </summary>
        public WManOfdmaDownlink Downlink
        {
            get
            {
                if (downlink == null)
                {
                    downlink = new WManOfdmaDownlink(Handle);
                }

                return downlink;
            }
        }

        /// <summary>
        /// The uplink object is built the same way as Downlink, around the same handle.
        /// </summary>
        public WManOfdmaUplink Uplink
        {
            get
            {
                if (uplink == null)
                {
                    uplink = new WManOfdmaUplink(Handle);
                }

                return uplink;
            }
        }

        /// <summary>
        /// These cache fields stay null until Downlink or Uplink is first read.
        /// </summary>
        private WManOfdmaDownlink downlink = null;
        private WManOfdmaUplink uplink = null;
    }
}
