/*
 * Reads TD-SCDMA measurement results from a native library through one handle and returns them as
 * .NET values, arrays and TraceData objects. Each member calls its own Imports function with
 * Handle, passes the returned status to Utility.CheckError, then returns what the call wrote. Many
 * scalar results come as a property for the default value plus a method taking a ResultType. Array
 * and trace results first query a count or length, allocate arrays of that size, then make a
 * second call to fill them, so the size query must come first. Apart from the CaptureData wrapper,
 * nothing is cached, and every read is a fresh native call.
 */
using System;
using System.Diagnostics;
using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;
using static Fenmenia.PXI.Measure.Tdscdma;


namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// This class provides Tdscdma measurement results functionality
    /// </summary>
    [ResultClass(ResultClassType.Standard)]
    public class TdscdmaResults : TdscdmaBase
    {
        /// <summary>
        /// Cached capture-data wrapper; it stays null until CaptureData is first read.
        /// </summary>
        private TdscdmaCaptureData captureData = null;

        /// <summary>
        /// Internal so that only the measurement side creates results objects around a native
        /// handle it already holds.
        /// </summary>
        internal TdscdmaResults(TdscdmaBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        {
        }

        /// <summary>
        /// Returns a separate results object for a duplicate result set. This object becomes its
        /// parent.
        /// </summary>
        public TdscdmaResults GetDuplicateResults()
        {
            // Each call makes a new native request and builds a new wrapper, so two calls give two
            // distinct TdscdmaResults objects. Each of those has its own CaptureData cache, which
            // starts empty. This object keeps no reference to the returned one; the caller holds
            // it, and this object is recorded only as its parent through the constructor.
            IntPtr resultHandle;

            // The native call fills resultHandle. The wrapper is built only after CheckError has
            // accepted the call's status.
            Utility.CheckError(Imports.afMeasureTdscdmaDll_ResultsSetDuplicate_Get(Handle, out resultHandle));

            // The new wrapper uses the duplicate handle, not this object's Handle.
            return new TdscdmaResults(this, resultHandle);
        }

        /// <summary>
        /// Returns how many iterations the native layer holds for one measurement and result type.
        /// The ResultType overloads below read values across these iterations.
        /// </summary>
        public int GetIterationCount(TdscdmaMeasId measId, ResultType resultType)
        {
            // Neither measId nor resultType is checked here. Both go to the native call with
            // Handle exactly as given, so this method applies no rule about which ids or result
            // types are valid.
            int count;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_IterationCount_Get(Handle, measId, resultType, out count));

            // A zero count is returned as an ordinary value and is not treated as an error here. A
            // caller looping from 0 to count minus 1 then simply runs no passes.
            return count;
        }

        /// <summary>
        /// The attribute gives this result a name but no TdscdmaMeasId. Apart from this flag, the
        /// only name-only attributes in this class are on the three private counts used to size
        /// arrays.
        /// </summary>
        [TdscdmaResult("ADCOverloaded")]
        public bool ADCOverloaded
        {
            get
            {
                // An out argument must match its parameter type exactly, so the import hands back
                // an int and the mapping to bool happens in C# below. For example, 0 gives false,
                // while 1, 2 or -1 all give true.
                int adcOverloaded;

                // The native side reports this flag as an int.
                Utility.CheckError(Imports.afMeasureTdscdmaDll_ADCOverloaded_Get(Handle, out adcOverloaded));

                // Any non-zero value counts as overloaded, not just 1.
                return (adcOverloaded != 0);
            }
        }

        /// <summary>
        /// DwPts Phase Coding
        /// </summary>
        [TdscdmaResult("DwPtsPhaseCoding", TdscdmaMeasId.DwPtsPhaseCoding)]
        public float DwPtsPhaseCoding
        {
            // Every read of this getter makes a new native call and stores nothing. Reading it
            // twice with a new measurement in between can therefore give two different values.
            get
            {
                float val;

                // val is returned unchanged. This class applies no rounding, range check or unit
                // conversion, so the meaning of the number is set entirely by the native result.
                Utility.CheckError(Imports.afMeasureTdscdmaDll_DwPtsPhaseCoding_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// DwPts Phase Coding
        /// </summary>
        [TdscdmaResult("DwPtsPhaseCoding", TdscdmaMeasId.DwPtsPhaseCoding, true)]
        public float GetDwPtsPhaseCoding(ResultType type)
        {
            // The attribute keeps the same name and TdscdmaMeasId as the property above; its third
            // argument, true, marks this as the ResultType form. Every ResultType overload in this
            // class, scalar or trace, carries true there, and every default trace getter carries
            // false.
            float val;

            // The ResultType overloads give the value for a chosen result type. The plain property
            // gives the single default value. Each Get/GetValue pair below follows this pattern.
            Utility.CheckError(Imports.afMeasureTdscdmaDll_DwPtsPhaseCoding_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// TimingError
        /// </summary>
        [TdscdmaResult("TimingError", TdscdmaMeasId.TimingError)]
        public float TimingError
        {
            // TimingError and most results after it repeat the DwPtsPhaseCoding shape. The
            // property calls the import ending in _Get with only Handle. The Get method calls the
            // import ending in _GetValue, with the ResultType placed between Handle and the out
            // value.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_TimingError_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// TimingError
        /// </summary>
        [TdscdmaResult("TimingError", TdscdmaMeasId.TimingError, true)]
        public float GetTimingError(ResultType type)
        {
            // Both this method and the property use the same Handle, so they read from the same
            // native results object and differ only in which value they request.
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_TimingError_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// PeakCde
        /// </summary>
        [TdscdmaResult("PeakCde", TdscdmaMeasId.PeakCde)]
        public float PeakCde
        {
            // A new scalar result following this pattern needs matching parts: an attribute with
            // its name and TdscdmaMeasId, a getter calling a _Get import, and, if the result has
            // per-type values, a Get method calling _GetValue whose attribute carries true.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_PeakCde_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// PeakCde
        /// </summary>
        [TdscdmaResult("PeakCde", TdscdmaMeasId.PeakCde, true)]
        public float GetPeakCde(ResultType type)
        {
            // No value is shared between the two forms. PeakCde and GetPeakCde each make their own
            // native call, even when the caller asks for what turns out to be the same value.
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_PeakCde_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// PeakActiveCde
        /// </summary>
        [TdscdmaResult("PeakActiveCde", TdscdmaMeasId.PeakActiveCde)]
        public float PeakActiveCde
        {
            // PeakActiveCde sits beside PeakCde with its own TdscdmaMeasId and its own pair of
            // imports. Neither is derived from the other here, so a caller comparing them gets two
            // independent native reads.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_PeakActiveCde_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// PeakActiveCde
        /// </summary>
        [TdscdmaResult("PeakActiveCde", TdscdmaMeasId.PeakActiveCde, true)]
        public float GetPeakActiveCde(ResultType type)
        {
            // As in every GetValue method here, val is written only through the import. Once
            // CheckError has handled the status, whatever the native side left in val is what the
            // caller receives.
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_PeakActiveCde_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Midamble Power
        /// </summary>
        [TdscdmaResult("MidamblePower", TdscdmaMeasId.MidamblePower)]
        public float MidamblePower
        {
            // The power results (midamble, total, data, and left and right data) are each fetched
            // on their own. Nothing in this class adds or compares them, so any relation between a
            // total and its parts is left to the native result or to the caller.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_MidamblePower_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble Power
        /// </summary>
        [TdscdmaResult("MidamblePower", TdscdmaMeasId.MidamblePower, true)]
        public float GetMidamblePower(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_MidamblePower_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Total Power
        /// </summary>
        [TdscdmaResult("TotalPower", TdscdmaMeasId.TotalPower)]
        public float TotalPower
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_TotalPower_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Total Power
        /// </summary>
        [TdscdmaResult("TotalPower", TdscdmaMeasId.TotalPower, true)]
        public float GetTotalPower(ResultType type)
        {
            // TotalPower is not summed here from MidamblePower and DataPower. Reading all three
            // costs three separate native calls, and this class never checks whether they agree.
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_TotalPower_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Data Power
        /// </summary>
        [TdscdmaResult("DataPower", TdscdmaMeasId.DataPower)]
        public float DataPower
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_DataPower_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data Power
        /// </summary>
        [TdscdmaResult("DataPower", TdscdmaMeasId.DataPower, true)]
        public float GetDataPower(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_DataPower_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Left Data Power
        /// </summary>
        [TdscdmaResult("LeftDataPower", TdscdmaMeasId.LeftDataPower)]
        public float LeftDataPower
        {
            // LeftDataPower and RightDataPower mirror each other through their own _Get and
            // _GetValue imports. DataPower is not computed from them in C#.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_LeftDataPower_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Left Data Power
        /// </summary>
        [TdscdmaResult("LeftDataPower", TdscdmaMeasId.LeftDataPower, true)]
        public float GetLeftDataPower(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_LeftDataPower_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Right Data Power
        /// </summary>
        [TdscdmaResult("RightDataPower", TdscdmaMeasId.RightDataPower)]
        public float RightDataPower
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_RightDataPower_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Right Data Power
        /// </summary>
        [TdscdmaResult("RightDataPower", TdscdmaMeasId.RightDataPower, true)]
        public float GetRightDataPower(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_RightDataPower_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Aclr
        /// </summary>
        [TdscdmaResult("Aclr", TdscdmaMeasId.Aclr)]
        public double[] GetAclr()
        {
            // The array is sized from a separate count query. Its length is passed on so the
            // native side knows how many elements it may write. A count of zero gives an empty
            // array.
            double[] aclr = new double[NumberOfAclrFreqsResults];

            // GetAclr makes two native calls, the count and then this fill, so both must describe
            // the same result set. The array is created fresh on every call, so a caller may keep
            // or change it without affecting later calls. For example, two calls with 6 results
            // give two separate 6-element arrays.
            Utility.CheckError(Imports.afMeasureTdscdmaDll_Aclr_Get(Handle, aclr, aclr.Length));

            return aclr;
        }

        /// <summary>
        /// Private count used only to size the GetAclr buffer. It has no measurement id because it
        /// is not a result on its own.
        /// </summary>
        [TdscdmaResult("NumberOfAclrFreqsResults")]
        int NumberOfAclrFreqsResults
        {
            // This count is separate from the Aclr_GetTraceLength query used by GetAclrTrace. The
            // value array and the trace are sized independently, so this code does not force their
            // lengths to be equal.
            get
            {
                int numBandResults;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_NumberOfAclrFreqsResults_Get(Handle, out numBandResults));

                // A negative count makes the new double[...] in GetAclr throw OverflowException
                // before the fill call, because C# rejects negative array sizes that way. A count
                // of 0 gives an empty array.
                return numBandResults;
            }
        }

        /// <summary>
        /// FrequencyError
        /// </summary>
        [TdscdmaResult("FrequencyError", TdscdmaMeasId.FrequencyError)]
        public float FrequencyError
        {
            // Like most scalars here, this is a float. OccupiedBandwidth, SpectrumMaskFailFreq and
            // the Clpc power values use double, so each result's type follows its own import's out
            // parameter rather than one shared type.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_FrequencyError_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// FrequencyError
        /// </summary>
        [TdscdmaResult("FrequencyError", TdscdmaMeasId.FrequencyError, true)]
        public float GetFrequencyError(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_FrequencyError_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Data IQ Gain Imbalance
        /// </summary>
        [TdscdmaResult("DataIQGainImbalance", TdscdmaMeasId.DataIQGainImbalance)]
        public float DataIQGainImbalance
        {
            // The C# name drops the underscore that the import uses: DataIQGainImbalance reads
            // through afMeasureTdscdmaDll_Data_IQGainImbalance_Get. The Data and Midamble results
            // from here down to the mid-shift count all use this Group_Result form on the import
            // side, so searching for the property name alone will not find the import.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_IQGainImbalance_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data IQ Gain Imbalance
        /// </summary>
        [TdscdmaResult("DataIQGainImbalance", TdscdmaMeasId.DataIQGainImbalance, true)]
        public float GetDataIQGainImbalance(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_IQGainImbalance_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Data IQ Origin Offset
        /// </summary>
        [TdscdmaResult("DataIQOriginOffset", TdscdmaMeasId.DataIQOriginOffset)]
        public float DataIQOriginOffset
        {
            // DataIQOriginOffset and MidambleIQOriginOffset are the same kind of result, read for
            // the data and for the midamble through separate imports. The Data_ or Midamble_
            // prefix selects which one, and the two are never mixed in one call here.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_IQOriginOffset_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data IQ Origin Offset
        /// </summary>
        [TdscdmaResult("DataIQOriginOffset", TdscdmaMeasId.DataIQOriginOffset, true)]
        public float GetDataIQOriginOffset(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_IQOriginOffset_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Data IQ Skew
        /// </summary>
        [TdscdmaResult("DataIQSkew", TdscdmaMeasId.DataIQSkew)]
        public float DataIQSkew
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_IQSkew_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// DataIQ Skew
        /// </summary>
        [TdscdmaResult("DataIQSkew", TdscdmaMeasId.DataIQSkew, true)]
        public float GetDataIQSkew(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_IQSkew_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Data Rho
        /// </summary>
        [TdscdmaResult("DataRho", TdscdmaMeasId.DataRho)]
        public float DataRho
        {
            // Rho is returned as a float with no scaling. Any conversion of the number is left to
            // the caller.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_Rho_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data Rho
        /// </summary>
        [TdscdmaResult("DataRho", TdscdmaMeasId.DataRho, true)]
        public float GetDataRho(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_Rho_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Data EVM Peak
        /// </summary>
        [TdscdmaResult("DataEvmPeak", TdscdmaMeasId.DataEvmPeak)]
        public float DataEvmPeak
        {
            // The peak value and its position come from two different members. This float has a
            // ResultType overload, while DataEvmPeakPosition is an int with only the default form.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_EvmPeak_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data EVM Peak
        /// </summary>
        [TdscdmaResult("DataEvmPeak", TdscdmaMeasId.DataEvmPeak, true)]
        public float GetDataEvmPeak(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_EvmPeak_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Data EVM Peak Position
        /// </summary>
        [TdscdmaResult("DataEvmPeakPosition", TdscdmaMeasId.DataEvmPeakPosition)]
        public int DataEvmPeakPosition
        {
            // There is no ResultType form of this position, so it always comes from the default
            // _Get call. Nothing here ties it to a peak fetched with a non-default ResultType.
            get
            {
                // The out value is an int, so the import writes a whole number. It is returned as
                // is, with no check that it falls inside the bounds of any trace such as
                // GetEvmVsChipTrace.
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_EvmPeakPosition_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data EVM Rms
        /// </summary>
        [TdscdmaResult("DataEvmRms", TdscdmaMeasId.DataEvmRms)]
        public float DataEvmRms
        {
            // RMS and peak are separate native reads. No relation between them, such as RMS not
            // exceeding peak, is checked here.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_EvmRms_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data EVM Rms
        /// </summary>
        [TdscdmaResult("DataEvmRms", TdscdmaMeasId.DataEvmRms, true)]
        public float GetDataEvmRms(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_EvmRms_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Data Magnitude Error Peak
        /// </summary>
        [TdscdmaResult("DataMagnitudeErrorPeak", TdscdmaMeasId.DataMagnitudeErrorPeak)]
        public float DataMagnitudeErrorPeak
        {
            // The magnitude-error results follow the EVM layout: a peak with a ResultType
            // overload, an int position without one, then an RMS value with an overload. The
            // phase-error results after them use the same layout.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_MagnitudeErrorPeak_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data Magnitude Error Peak
        /// </summary>
        [TdscdmaResult("DataMagnitudeErrorPeak", TdscdmaMeasId.DataMagnitudeErrorPeak, true)]
        public float GetDataMagnitudeErrorPeak(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_MagnitudeErrorPeak_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Data Magnitude Error Peak Position
        /// </summary>
        [TdscdmaResult("DataMagnitudeErrorPeakPosition", TdscdmaMeasId.DataMagnitudeErrorPeakPosition)]
        public int DataMagnitudeErrorPeakPosition
        {
            // As with DataEvmPeakPosition, only the default value is read, through its own import.
            // Its int is returned without any link to the ResultType used for the peak.
            get
            {
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_MagnitudeErrorPeakPosition_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data Magnitude Error Rms
        /// </summary>
        [TdscdmaResult("DataMagnitudeErrorRms", TdscdmaMeasId.DataMagnitudeErrorRms)]
        public float DataMagnitudeErrorRms
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_MagnitudeErrorRms_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data Magnitude Error Rms
        /// </summary>
        [TdscdmaResult("DataMagnitudeErrorRms", TdscdmaMeasId.DataMagnitudeErrorRms, true)]
        public float GetDataMagnitudeErrorRms(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_MagnitudeErrorRms_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Data Phase Error Peak
        /// </summary>
        [TdscdmaResult("DataPhaseErrorPeak", TdscdmaMeasId.DataPhaseErrorPeak)]
        public float DataPhaseErrorPeak
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_PhaseErrorPeak_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data Phase Error Peak
        /// </summary>
        [TdscdmaResult("DataPhaseErrorPeak", TdscdmaMeasId.DataPhaseErrorPeak, true)]
        public float GetDataPhaseErrorPeak(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_PhaseErrorPeak_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Data Phase Error Peak Position
        /// </summary>
        [TdscdmaResult("DataPhaseErrorPeakPosition", TdscdmaMeasId.DataPhaseErrorPeakPosition)]
        public int DataPhaseErrorPeakPosition
        {
            // This position is also default-only. Of the Data results, these three positions are
            // the only ones that lack a ResultType method.
            get
            {
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_PhaseErrorPeakPosition_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data Phase Error Rms
        /// </summary>
        [TdscdmaResult("DataPhaseErrorRms", TdscdmaMeasId.DataPhaseErrorRms)]
        public float DataPhaseErrorRms
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_PhaseErrorRms_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Data Phase Error Rms
        /// </summary>
        [TdscdmaResult("DataPhaseErrorRms", TdscdmaMeasId.DataPhaseErrorRms, true)]
        public float GetDataPhaseErrorRms(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Data_PhaseErrorRms_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Midamble IQ Gain Imbalance
        /// </summary>
        [TdscdmaResult("MidambleIQGainImbalance", TdscdmaMeasId.MidambleIQGainImbalance)]
        public float MidambleIQGainImbalance
        {
            // The Midamble results mirror the Data results member for member, using imports
            // prefixed Midamble_ instead of Data_. Keeping the two groups in step means editing
            // both when the pattern changes.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_IQGainImbalance_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble IQ Gain Imbalance
        /// </summary>
        [TdscdmaResult("MidambleIQGainImbalance", TdscdmaMeasId.MidambleIQGainImbalance, true)]
        public float GetMidambleIQGainImbalance(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_IQGainImbalance_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Midamble IQ Origin Offset
        /// </summary>
        [TdscdmaResult("MidambleIQOriginOffset", TdscdmaMeasId.MidambleIQOriginOffset)]
        public float MidambleIQOriginOffset
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_IQOriginOffset_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble IQ Origin Offset
        /// </summary>
        [TdscdmaResult("MidambleIQOriginOffset", TdscdmaMeasId.MidambleIQOriginOffset, true)]
        public float GetMidambleIQOriginOffset(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_IQOriginOffset_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Midamble IQ Skew
        /// </summary>
        [TdscdmaResult("MidambleIQSkew", TdscdmaMeasId.MidambleIQSkew)]
        public float MidambleIQSkew
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_IQSkew_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble IQ Skew
        /// </summary>
        [TdscdmaResult("MidambleIQSkew", TdscdmaMeasId.MidambleIQSkew, true)]
        public float GetMidambleIQSkew(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_IQSkew_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Midamble Rho
        /// </summary>
        [TdscdmaResult("MidambleRho", TdscdmaMeasId.MidambleRho)]
        public float MidambleRho
        {
            // MidambleRho is read separately from DataRho. The two are never combined here, so a
            // caller wanting both makes two native calls.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_Rho_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble Rho
        /// </summary>
        [TdscdmaResult("MidambleRho", TdscdmaMeasId.MidambleRho, true)]
        public float GetMidambleRho(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_Rho_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Midamble EVM Peak
        /// </summary>
        [TdscdmaResult("MidambleEvmPeak", TdscdmaMeasId.MidambleEvmPeak)]
        public float MidambleEvmPeak
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_EvmPeak_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble EVM Peak
        /// </summary>
        [TdscdmaResult("MidambleEvmPeak", TdscdmaMeasId.MidambleEvmPeak, true)]
        public float GetMidambleEvmPeak(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_EvmPeak_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Midamble EVM Peak Position
        /// </summary>
        [TdscdmaResult("MidambleEvmPeakPosition", TdscdmaMeasId.MidambleEvmPeakPosition)]
        public int MidambleEvmPeakPosition
        {
            // As in the Data group, the midamble peak positions are ints with only the default
            // form, while their peak and RMS values also have ResultType methods.
            get
            {
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_EvmPeakPosition_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble EVM Rms
        /// </summary>
        [TdscdmaResult("MidambleEvmRms", TdscdmaMeasId.MidambleEvmRms)]
        public float MidambleEvmRms
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_EvmRms_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble EVM Rms
        /// </summary>
        [TdscdmaResult("MidambleEvmRms", TdscdmaMeasId.MidambleEvmRms, true)]
        public float GetMidambleEvmRms(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_EvmRms_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Midamble Magnitude Error Peak
        /// </summary>
        [TdscdmaResult("MidambleMagnitudeErrorPeak", TdscdmaMeasId.MidambleMagnitudeErrorPeak)]
        public float MidambleMagnitudeErrorPeak
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_MagnitudeErrorPeak_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble Magnitude Error Peak
        /// </summary>
        [TdscdmaResult("MidambleMagnitudeErrorPeak", TdscdmaMeasId.MidambleMagnitudeErrorPeak, true)]
        public float GetMidambleMagnitudeErrorPeak(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_MagnitudeErrorPeak_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Midamble Magnitude Error Peak Position
        /// </summary>
        [TdscdmaResult("MidambleMagnitudeErrorPeakPosition", TdscdmaMeasId.MidambleMagnitudeErrorPeakPosition)]
        public int MidambleMagnitudeErrorPeakPosition
        {
            get
            {
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_MagnitudeErrorPeakPosition_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble Magnitude Error Rms
        /// </summary>
        [TdscdmaResult("MidambleMagnitudeErrorRms", TdscdmaMeasId.MidambleMagnitudeErrorRms)]
        public float MidambleMagnitudeErrorRms
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_MagnitudeErrorRms_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble Magnitude Error Rms
        /// </summary>
        [TdscdmaResult("MidambleMagnitudeErrorRms", TdscdmaMeasId.MidambleMagnitudeErrorRms, true)]
        public float GetMidambleMagnitudeErrorRms(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_MagnitudeErrorRms_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Midamble Phase Error Peak
        /// </summary>
        [TdscdmaResult("MidamblePhaseErrorPeak", TdscdmaMeasId.MidamblePhaseErrorPeak)]
        public float MidamblePhaseErrorPeak
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_PhaseErrorPeak_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble Phase Error Peak
        /// </summary>
        [TdscdmaResult("MidamblePhaseErrorPeak", TdscdmaMeasId.MidamblePhaseErrorPeak, true)]
        public float GetMidamblePhaseErrorPeak(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_PhaseErrorPeak_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Midamble Phase Error Peak Position
        /// </summary>
        [TdscdmaResult("MidamblePhaseErrorPeakPosition", TdscdmaMeasId.MidamblePhaseErrorPeakPosition)]
        public int MidamblePhaseErrorPeakPosition
        {
            get
            {
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_PhaseErrorPeakPosition_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble Phase Error Rms
        /// </summary>
        [TdscdmaResult("MidamblePhaseErrorRms", TdscdmaMeasId.MidamblePhaseErrorRms)]
        public float MidamblePhaseErrorRms
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_PhaseErrorRms_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Midamble Phase Error Rms
        /// </summary>
        [TdscdmaResult("MidamblePhaseErrorRms", TdscdmaMeasId.MidamblePhaseErrorRms, true)]
        public float GetMidamblePhaseErrorRms(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_PhaseErrorRms_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Midamble Mid Shifts
        /// </summary>
        [TdscdmaResult("MidambleMidShifts", TdscdmaMeasId.MidShifts)]
        public int[] GetMidambleMidShifts()
        {
            // The buffer size comes from the detected-shift count. With no shifts detected, the
            // result is an empty array.
            int[] shifts = new int[MidambleNumMidShiftsDetected];

            // The attribute ties this result to TdscdmaMeasId.MidShifts, while the result name
            // keeps the Midamble prefix. shifts.Length is handed over rather than a fresh count,
            // so with 3 detected shifts the native side gets a 3-element array and the number 3.
            Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_MidShifts_Get(Handle, shifts, shifts.Length));

            return shifts;
        }

        /// <summary>
        /// Private count used only to size the GetMidambleMidShifts buffer.
        /// </summary>
        [TdscdmaResult("MidambleNumMidShiftsDetected")]
        int MidambleNumMidShiftsDetected
        {
            // This property has no access modifier, so it is private. Each call to
            // GetMidambleMidShifts reads it once as a separate native call before the fill call.
            get
            {
                int count;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_Midamble_NumMidShiftsDetected_Get(Handle, out count));

                return count;
            }
        }

        /// <summary>
        /// DetectedChannelThreshold
        /// </summary>
        [TdscdmaResult("DetectedChannelThreshold", TdscdmaMeasId.DetectedChannelThreshold)]
        public float DetectedChannelThreshold
        {
            // The detected values (channel threshold, basic midamble code and scramble code) have
            // only the default form and no ResultType overloads. Each is a single native read.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_DetectedChannelThreshold_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// DetectedBasicMidambleCode
        /// </summary>
        [TdscdmaResult("DetectedBasicMidambleCode", TdscdmaMeasId.DetectedBasicMidambleCode)]
        public int DetectedBasicMidambleCode
        {
            // The value is returned as a raw int. No lookup, range check or enum conversion is
            // made, so the number is exactly what the native side reports.
            get
            {
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_DetectedBasicMidambleCode_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// DetectedScrambleCode
        /// </summary>
        [TdscdmaResult("DetectedScrambleCode", TdscdmaMeasId.DetectedScrambleCode)]
        public int DetectedScrambleCode
        {
            get
            {
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_DetectedScrambleCode_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Private count that sizes the three arrays in GetDetectedCodeChannelResults.
        /// </summary>
        [TdscdmaResult("NumberOfDetectedCodeChannelResults")]
        int NumberOfDetectedCodeChannelResults
        {
            // A count of 0 gives three empty arrays and a fill call told to write 0 elements. A
            // negative count makes the first array creation in GetDetectedCodeChannelResults throw
            // OverflowException before any native fill.
            get
            {
                int numBandResults;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_NumberOfDetectedCodeChannelResults_Get(Handle, out numBandResults));

                return numBandResults;
            }
        }

        /// <summary>
        /// DetectedCodeChannelResults
        /// </summary>
        [TdscdmaResult("DetectedCodeChannelResults", TdscdmaMeasId.DetectedCodeChannels)]
        public void GetDetectedCodeChannelResults(out int[] codeChannels, out int[] spreadingFactors, out int[] modulationTypes)
        {
            // Each of these three lines reads NumberOfDetectedCodeChannelResults again, so each
            // one makes its own native call. All three arrays must be the same length, because
            // only codeChannels.Length is passed as the buffer size for all of them.
            codeChannels = new int[NumberOfDetectedCodeChannelResults];
            // Out parameters are references to the caller's variables. Each assignment here
            // reaches the caller as soon as it runs, before the fill call below.
            spreadingFactors = new int[NumberOfDetectedCodeChannelResults];
            // spreadingFactors and modulationTypes stay plain ints. Unlike ClpcFailReason, no enum
            // type is used, so the caller must interpret each value itself.
            modulationTypes = new int[NumberOfDetectedCodeChannelResults];

            // A single call fills the three parallel arrays. Index k in each array describes the
            // same detected channel.
            Utility.CheckError(Imports.afMeasureTdscdmaDll_DetectedCodeChannelResults_Get(Handle, codeChannels, spreadingFactors, modulationTypes, codeChannels.Length));

        }

        /// <summary>
        /// Occupied Bandwidth
        /// </summary>
        [TdscdmaResult("OccupiedBandwidth", TdscdmaMeasId.OccupiedBandwidth)]
        public double OccupiedBandwidth
        {
            // This result is a double, unlike the float results above. The local and the import's
            // out type must match exactly, so changing the property to float would need an
            // explicit conversion, not just a new local type.
            get
            {
                double val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_OccupiedBandwidth_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Occupied Bandwidth
        /// </summary>
        [TdscdmaResult("OccupiedBandwidth", TdscdmaMeasId.OccupiedBandwidth, true)]
        public double GetOccupiedBandwidth(ResultType type)
        {
            double val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_OccupiedBandwidth_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// Spectrum Mask Fail Freq
        /// </summary>
        [TdscdmaResult("SpectrumMaskFailFreq", TdscdmaMeasId.SpectrumMaskFailFreq)]
        public double SpectrumMaskFailFreq
        {
            // The fail frequency is a double, while the fail level below is a float. They are
            // separate reads, and nothing here checks that they describe the same point on the
            // mask.
            get
            {
                double val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumMask_FailFreq_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Spectrum Mask Fail Level
        /// </summary>
        [TdscdmaResult("SpectrumMaskFailLevel", TdscdmaMeasId.SpectrumMaskFailLevel)]
        public float SpectrumMaskFailLevel
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumMask_FailLevel_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Spectrum Mask Pass Fail
        /// </summary>
        [TdscdmaResult("SpectrumMaskPassFail", TdscdmaMeasId.SpectrumMaskPassFail)]
        public bool SpectrumMaskPassFail
        {
            // SpectrumMaskPassFail has no ResultType overload, so it reflects only the default
            // result. A caller who inspects a non-default spectrum through
            // GetSpectrumForMaskTrace(ResultType) gets no matching pass/fail value here.
            get
            {
                int passFail;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumMask_PassFail_Get(Handle, out passFail));

                // Zero means fail. Any non-zero value means pass.
                if (passFail == 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// SpectrumMaskRefLevel
        /// </summary>
        [TdscdmaResult("SpectrumMaskRefLevel", TdscdmaMeasId.SpectrumMaskRefLevel)]
        public float SpectrumMaskRefLevel
        {
            // The reference level is read on its own. It is not applied to SpectrumMaskFailLevel
            // or to any trace inside this class.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumMask_RefLevel_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Transmit Mask Pass Fail
        /// </summary>
        [TdscdmaResult("TransmitMaskPassFail", TdscdmaMeasId.TransmitMaskPassFail)]
        public bool TransmitMaskPassFail
        {
            // This uses the same shape as SpectrumMaskPassFail but reads
            // TransmitMask_PassFail_Get. The scalar transmit mask results below all use the
            // TransmitMask_ import prefix, which their C# names drop.
            get
            {
                int passFail;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMask_PassFail_Get(Handle, out passFail));

                // Zero means fail. Any non-zero value means pass.
                if (passFail == 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// TransmitMaskFailTime
        /// </summary>
        [TdscdmaResult("TransmitMaskFailTime", TdscdmaMeasId.TransmitMaskFailTime)]
        public int TransmitMaskFailTime
        {
            // This value is an int, unlike the spectrum mask fail frequency, which is a double. It
            // is returned as the native side reports it, with no conversion to any time unit here.
            get
            {
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMask_FailTime_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// TransmitMaskFailLevel
        /// </summary>
        [TdscdmaResult("TransmitMaskFailLevel", TdscdmaMeasId.TransmitMaskFailLevel)]
        public float TransmitMaskFailLevel
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMask_FailLevel_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// TransmitMaskOnPower
        /// </summary>
        [TdscdmaResult("TransmitMaskOnPower", TdscdmaMeasId.TransmitMaskOnPower)]
        public float TransmitMaskOnPower
        {
            // On, off, leading off and trailing off power each have a default property and a
            // ResultType method. The fail time, fail level and pass/fail results above have only
            // the default form.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMask_OnPower_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// TransmitMaskOnPower
        /// </summary>
        [TdscdmaResult("TransmitMaskOnPower", TdscdmaMeasId.TransmitMaskOnPower, true)]
        public float GetTransmitMaskOnPower(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMask_OnPower_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// TransmitMaskOffPower
        /// </summary>
        [TdscdmaResult("TransmitMaskOffPower", TdscdmaMeasId.TransmitMaskOffPower)]
        public float TransmitMaskOffPower
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMask_OffPower_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// TransmitMaskOffPower
        /// </summary>
        [TdscdmaResult("TransmitMaskOffPower", TdscdmaMeasId.TransmitMaskOffPower, true)]
        public float GetTransmitMaskOffPower(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMask_OffPower_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// TransmitMaskLeadingOffPower
        /// </summary>
        [TdscdmaResult("TransmitMaskLeadingOffPower", TdscdmaMeasId.TransmitMaskLeadingOffPower)]
        public float TransmitMaskLeadingOffPower
        {
            // LeadingOffPower and TrailingOffPower are read on their own and are not split here
            // from TransmitMaskOffPower. Each has its own pair of imports.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMask_LeadingOffPower_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// TransmitMaskLeadingOffPower
        /// </summary>
        [TdscdmaResult("TransmitMaskLeadingOffPower", TdscdmaMeasId.TransmitMaskLeadingOffPower, true)]
        public float GetTransmitMaskLeadingOffPower(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMask_LeadingOffPower_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// TransmitMaskTrailingOffPower
        /// </summary>
        [TdscdmaResult("TransmitMaskTrailingOffPower", TdscdmaMeasId.TransmitMaskTrailingOffPower)]
        public float TransmitMaskTrailingOffPower
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMask_TrailingOffPower_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// TransmitMaskTrailingOffPower
        /// </summary>
        [TdscdmaResult("TransmitMaskTrailingOffPower", TdscdmaMeasId.TransmitMaskTrailingOffPower, true)]
        public float GetTransmitMaskTrailingOffPower(ResultType type)
        {
            float val;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMask_TrailingOffPower_GetValue(Handle, type, out val));

            return val;
        }

        /// <summary>
        /// All six BER results share the Ber measurement id. They come from one bit error rate run
        /// and have no per-ResultType overloads.
        /// </summary>
        [TdscdmaResult("BERBitErrorRate", TdscdmaMeasId.Ber)]
        public float BERBitErrorRate
        {
            // The rate is read from the native side, not computed here from the bit counts. For
            // example, 5 bits in error out of 1000 would suggest 0.005, but this class makes no
            // such calculation or comparison.
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_BER_BitErrorRate_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// The two bit counts are ints. Reading both counts plus the rate takes three native calls,
        /// and nothing here bundles them into one read.
        /// </summary>
        [TdscdmaResult("BERNumBitsAnalysed", TdscdmaMeasId.Ber)]
        public int BERNumBitsAnalysed
        {
            get
            {
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_BER_NumBitsAnalysed_Get(Handle, out val));

                return val;
            }
        }

        [TdscdmaResult("BERNumBitsInError", TdscdmaMeasId.Ber)]
        public int BERNumBitsInError
        {
            get
            {
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_BER_NumBitsInError_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// The block results repeat the layout of the bit results: a float rate read directly and
        /// two int counts, all under TdscdmaMeasId.Ber.
        /// </summary>
        [TdscdmaResult("BERBlockErrorRate", TdscdmaMeasId.Ber)]
        public float BERBlockErrorRate
        {
            get
            {
                float val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_BER_BlockErrorRate_Get(Handle, out val));

                return val;
            }
        }

        [TdscdmaResult("BERNumBlocksAnalysed", TdscdmaMeasId.Ber)]
        public int BERNumBlocksAnalysed
        {
            get
            {
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_BER_NumBlocksAnalysed_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Like the other BER values, this count has no ResultType form. It comes from its own BER_
        /// import.
        /// </summary>
        [TdscdmaResult("BERNumBlocksInError", TdscdmaMeasId.Ber)]
        public int BERNumBlocksInError
        {
            get
            {
                int val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_BER_NumBlocksInError_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Closed Loop Power Control Pass Fail
        /// </summary>
        [TdscdmaResult("ClpcPassFail", TdscdmaMeasId.ClpcPassFail)]
        public bool ClpcPassFail
        {
            // Only the scalar result is read here. The per-slot results come from
            // GetClpcPassFailVsSlotTrace and GetClpcPassFailVsTenSlotsTrace, which share this
            // measurement id, and ClpcFailReason gives the reason code.
            get
            {
                int passFail;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcPassFail_Get(Handle, out passFail));

                // Zero means fail. Any non-zero value means pass.
                if (passFail == 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Closed Loop Power Control Max Power
        /// </summary>
        [TdscdmaResult("ClpcMaxPower", TdscdmaMeasId.ClpcMaxPower)]
        public double ClpcMaxPower
        {
            // The max and min powers are doubles with their own ids and imports, and only a
            // default form. They are not derived here from the absolute power traces.
            get
            {
                double val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcMaxPower_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Closed Loop Power Control Min Power
        /// </summary>
        [TdscdmaResult("ClpcMinPower", TdscdmaMeasId.ClpcMinPower)]
        public double ClpcMinPower
        {
            // ClpcMinPower is read independently of ClpcMaxPower. No ordering between the two is
            // checked in this class.
            get
            {
                double val;

                Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcMinPower_Get(Handle, out val));

                return val;
            }
        }

        /// <summary>
        /// Tagged with the ClpcPassFail measurement id, so it is available whenever the pass/fail
        /// result is.
        /// </summary>
        [TdscdmaResult("ClpcFailReason", TdscdmaMeasId.ClpcPassFail)]
        public TdscdmaClpcFailReason ClpcFailReason
        {
            get
            {
                // The local has the enum type itself, so the import's out parameter is of type
                // TdscdmaClpcFailReason, and no cast from int appears in C#.
                TdscdmaClpcFailReason reason;

                // The native side writes the enum value directly. A value outside the defined
                // members is passed through unchanged.
                Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcFailReason_Get(Handle, out reason));

                return reason;
            }
        }

        /// <summary>
        /// Composite Reference IQ
        /// </summary>
        [TdscdmaResult("CompositeReferenceIQ", TdscdmaMeasId.CompositeReferenceIQ, false, Trace = true)]
        public TraceData GetCompositeReferenceIQTrace()
        {
            // Two native calls are made in a fixed order: the length query first, then the fill,
            // because the arrays must exist at the right size before the native side writes into
            // them. With a length of 4096, i and q each hold 4096 doubles, and 4096 is passed as
            // the limit.
            int length;
            double[] i;
            double[] q;

            // A length of 0 gives two empty arrays and a fill call asked for 0 elements. A
            // negative length makes the first new double[...] throw OverflowException before the
            // fill call.
            Utility.CheckError(Imports.afMeasureTdscdmaDll_CompositeReferenceIQ_GetTraceLength(Handle, out length));

            // i and q are created fresh on each call and then handed to TraceData, so a later call
            // never overwrites a trace returned earlier.
            i = new double[length];
            q = new double[length];

            // One length variable sizes both arrays and is also the count given to the native
            // fill, so inside this method the arrays and the count always agree.
            Utility.CheckError(Imports.afMeasureTdscdmaDll_CompositeReferenceIQ_GetTrace(Handle, i, q, length));

            // TraceData holds the two arrays as parallel series of equal length.
            return new TraceData(i, q);
        }

        /// <summary>
        /// Composite Measured IQ
        /// </summary>
        [TdscdmaResult("CompositeMeasuredIQ", TdscdmaMeasId.CompositeMeasuredIQ, false, Trace = true)]
        public TraceData GetCompositeMeasuredIQTrace()
        {
            // This mirrors GetCompositeReferenceIQTrace with its own length query. The measured
            // and reference traces are sized independently, so their lengths are not forced equal
            // here, and neither has a ResultType overload.
            int length;
            double[] i;
            double[] q;


            Utility.CheckError(Imports.afMeasureTdscdmaDll_CompositeMeasuredIQ_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_CompositeMeasuredIQ_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);

        }

        /// <summary>
        /// Code Domain Power
        /// </summary>
        [TdscdmaResult("CodeDomainPower", TdscdmaMeasId.CodeDomainPower, false, Trace = true)]
        public TraceData GetCodeDomainPowerTrace()
        {
            // The arrays keep the names i and q here, as in every trace method of this class,
            // whatever the trace holds. They are simply the first and second arrays handed to
            // TraceData, in that order.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_CodeDomainPower_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_CodeDomainPower_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Code Domain Power
        /// </summary>
        [TdscdmaResult("CodeDomainPower", TdscdmaMeasId.CodeDomainPower, true, Trace = true)]
        public TraceData GetCodeDomainPowerTrace(ResultType resultType)
        {
            int length;
            double[] i;
            double[] q;

            // Uses the same length query as the default overload. Only the fetch differs, taking
            // resultType.
            Utility.CheckError(Imports.afMeasureTdscdmaDll_CodeDomainPower_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            // resultType goes between Handle and the arrays in the _GetTraceValue call. The
            // default overload calls _GetTrace without it.
            Utility.CheckError(Imports.afMeasureTdscdmaDll_CodeDomainPower_GetTraceValue(Handle, resultType, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Code Domain Error
        /// </summary>
        [TdscdmaResult("CodeDomainError", TdscdmaMeasId.CodeDomainError, false, Trace = true)]
        public TraceData GetCodeDomainErrorTrace()
        {
            // This uses the same two-call shape as the code domain power trace. The error trace
            // has its own _GetTraceLength, _GetTrace and _GetTraceValue imports.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_CodeDomainError_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_CodeDomainError_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Code Domain Error
        /// </summary>
        [TdscdmaResult("CodeDomainError", TdscdmaMeasId.CodeDomainError, true, Trace = true)]
        public TraceData GetCodeDomainErrorTrace(ResultType resultType)
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_CodeDomainError_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_CodeDomainError_GetTraceValue(Handle, resultType, i, q, length));

            return new TraceData(i, q);
        }



        /// <summary>
        /// Raw Spectrum
        /// </summary>
        [TdscdmaResult("RawSpectrum", TdscdmaMeasId.RawSpectrum, false, Trace = true)]
        public TraceData GetRawSpectrumTrace()
        {
            // RawSpectrum and SpectrumForMask each come in default and ResultType forms.
            // SpectrumMaskVsFreq and SpectrumMaskFailVsFreq below have only the default form.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_RawSpectrum_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_RawSpectrum_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Raw Spectrum
        /// </summary>
        [TdscdmaResult("RawSpectrum", TdscdmaMeasId.RawSpectrum, true, Trace = true)]
        public TraceData GetRawSpectrumTrace(ResultType resultType)
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_RawSpectrum_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_RawSpectrum_GetTraceValue(Handle, resultType, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Spectrum For Mask
        /// </summary>
        [TdscdmaResult("SpectrumForMask", TdscdmaMeasId.SpectrumForMask, false, Trace = true)]
        public TraceData GetSpectrumForMaskTrace()
        {
            // The spectrum used for the mask is fetched separately from the raw spectrum, with its
            // own length query. The two traces are not derived from each other here.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumForMask_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumForMask_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Spectrum For Mask
        /// </summary>
        [TdscdmaResult("SpectrumForMask", TdscdmaMeasId.SpectrumForMask, true, Trace = true)]
        public TraceData GetSpectrumForMaskTrace(ResultType resultType)
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumForMask_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumForMask_GetTraceValue(Handle, resultType, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Spectrum Mask Vs Freq
        /// </summary>
        [TdscdmaResult("SpectrumMaskVsFreq", TdscdmaMeasId.SpectrumMaskVsFreq, false, Trace = true)]
        public TraceData GetSpectrumMaskVsFreqTrace()
        {
            // The mask trace and the fail trace each run their own length query. A caller
            // overlaying them with the spectrum for the mask should compare lengths rather than
            // assume they match.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumMaskVsFreq_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumMaskVsFreq_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Spectrum Mask Fail Vs Freq
        /// </summary>
        [TdscdmaResult("SpectrumMaskFailVsFreq", TdscdmaMeasId.SpectrumMaskFailVsFreq, false, Trace = true)]
        public TraceData GetSpectrumMaskFailVsFreqTrace()
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumMaskFailVsFreq_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_SpectrumMaskFailVsFreq_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Aclr
        /// </summary>
        [TdscdmaResult("Aclr", TdscdmaMeasId.Aclr, false, Trace = true)]
        public TraceData GetAclrTrace()
        {
            // This shares the result name Aclr and TdscdmaMeasId.Aclr with GetAclr. It is sized by
            // Aclr_GetTraceLength instead of NumberOfAclrFreqsResults, and it returns paired
            // arrays instead of one array of values.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Aclr_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Aclr_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Aclr
        /// </summary>
        [TdscdmaResult("Aclr", TdscdmaMeasId.Aclr, true, Trace = true)]
        public TraceData GetAclrTrace(ResultType resultType)
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Aclr_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Aclr_GetTraceValue(Handle, resultType, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Ccdf
        /// </summary>
        [TdscdmaResult("Ccdf", TdscdmaMeasId.Ccdf, false, Trace = true)]
        public TraceData GetCcdfTrace()
        {
            // This trace has only the default form. Like every trace getter, a call costs two
            // native calls and allocates two new arrays of the reported length.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Ccdf_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_Ccdf_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Evm Vs Chip
        /// </summary>
        [TdscdmaResult("EvmVsChip", TdscdmaMeasId.EvmVsChip, false, Trace = true)]
        public TraceData GetEvmVsChipTrace()
        {
            // The EVM trace is separate from DataEvmPeakPosition and MidambleEvmPeakPosition.
            // Nothing here maps those positions onto indices of this trace.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_EvmVsChip_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_EvmVsChip_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Evm Vs Chip
        /// </summary>
        [TdscdmaResult("EvmVsChip", TdscdmaMeasId.EvmVsChip, true, Trace = true)]
        public TraceData GetEvmVsChipTrace(ResultType resultType)
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_EvmVsChip_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_EvmVsChip_GetTraceValue(Handle, resultType, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Power For Transmit Mask
        /// </summary>
        [TdscdmaResult("PowerForTransmitMask", TdscdmaMeasId.PowerForTransmitMask, false, Trace = true)]
        public TraceData GetPowerForTransmitMaskTrace()
        {
            // This trace is linked to the TransmitMask scalar results only by name. Each is a
            // separate native read under its own TdscdmaMeasId.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_PowerForTransmitMask_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_PowerForTransmitMask_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Power For Transmit Mask
        /// </summary>
        [TdscdmaResult("PowerForTransmitMask", TdscdmaMeasId.PowerForTransmitMask, true, Trace = true)]
        public TraceData GetPowerForTransmitMaskTrace(ResultType resultType)
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_PowerForTransmitMask_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_PowerForTransmitMask_GetTraceValue(Handle, resultType, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Transmit Mask Vs Time
        /// </summary>
        [TdscdmaResult("TransmitMaskVsTime", TdscdmaMeasId.TransmitMaskVsTime, false, Trace = true)]
        public TraceData GetTransmitMaskVsTimeTrace()
        {
            // TransmitMaskVsTime and TransmitMaskFailVsTime have no ResultType overloads, unlike
            // PowerForTransmitMask above.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMaskVsTime_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMaskVsTime_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Transmit Mask Fail Vs Time
        /// </summary>
        [TdscdmaResult("TransmitMaskFailVsTime", TdscdmaMeasId.TransmitMaskFailVsTime, false, Trace = true)]
        public TraceData GetTransmitMaskFailVsTimeTrace()
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMaskFailVsTime_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_TransmitMaskFailVsTime_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Capture Power Vs Time
        /// </summary>
        [TdscdmaResult("CapturePowerVsTime", TdscdmaMeasId.CapturePowerVsTime, false, Trace = true)]
        public TraceData GetCapturePowerVsTimeTrace()
        {
            // The capture power trace comes in default and ResultType forms. It is read through
            // this object's Handle, separately from the CaptureData wrapper at the end of the
            // class.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_CapturePowerVsTime_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_CapturePowerVsTime_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Capture Power Vs Time
        /// </summary>
        [TdscdmaResult("CapturePowerVsTime", TdscdmaMeasId.CapturePowerVsTime, true, Trace = true)]
        public TraceData GetCapturePowerVsTimeTrace(ResultType resultType)
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_CapturePowerVsTime_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_CapturePowerVsTime_GetTraceValue(Handle, resultType, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Absolute Power Vs Slot
        /// </summary>
        [TdscdmaResult("ClpcAbsolutePowerVsSlot", TdscdmaMeasId.ClpcAbsolutePowerVsSlot, false, Trace = true)]
        public TraceData GetClpcAbsolutePowerVsSlotTrace()
        {
            // None of the Clpc traces takes a ResultType; each has only a default getter with
            // false in its attribute.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcAbsolutePowerVsSlot_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcAbsolutePowerVsSlot_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Absolute Power Upper Limits
        /// </summary>
        [TdscdmaResult("ClpcAbsolutePowerUpperLimit", TdscdmaMeasId.ClpcAbsolutePowerVsSlot, false, Trace = true)]
        public TraceData GetClpcAbsolutePowerUpperLimitTrace()
        {
            // The limit traces and the ten-slot traces are tagged with the ClpcAbsolutePowerVsSlot
            // id. This lets them be read together with the absolute power trace, even though each
            // has its own length and fetch call.
            int length;
            double[] i;
            double[] q;

            // The upper and lower limit traces each run their own length query. This code does not
            // force the limit arrays and the absolute power trace to share a length.
            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcAbsolutePowerUpperLimit_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcAbsolutePowerUpperLimit_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Absolute Power Lower Limits
        /// </summary>
        [TdscdmaResult("ClpcAbsolutePowerLowerLimit", TdscdmaMeasId.ClpcAbsolutePowerVsSlot, false, Trace = true)]
        public TraceData GetClpcAbsolutePowerLowerLimitTrace()
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcAbsolutePowerLowerLimit_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcAbsolutePowerLowerLimit_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Absolute Power Ten Slots Upper Limits
        /// </summary>
        [TdscdmaResult("ClpcAbsolutePowerUpperLimitTenSlots", TdscdmaMeasId.ClpcAbsolutePowerVsSlot, false, Trace = true)]
        public TraceData GetClpcAbsolutePowerUpperLimitTenSlotsTrace()
        {
            // The ten-slot variants use separate imports whose names add TenSlots. They are not
            // cut here from the full limit traces.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcAbsolutePowerUpperLimitTenSlots_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcAbsolutePowerUpperLimitTenSlots_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Absolute Power Ten Slots Lower Limits
        /// </summary>
        [TdscdmaResult("ClpcAbsolutePowerLowerLimitTenSlots", TdscdmaMeasId.ClpcAbsolutePowerVsSlot, false, Trace = true)]
        public TraceData GetClpcAbsolutePowerLowerLimitTenSlotsTrace()
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcAbsolutePowerLowerLimitTenSlots_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcAbsolutePowerLowerLimitTenSlots_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Relative Power Vs Slot
        /// </summary>
        [TdscdmaResult("ClpcRelativePowerVsSlot", TdscdmaMeasId.ClpcRelativePowerVsSlot, false, Trace = true)]
        public TraceData GetClpcRelativePowerVsSlotTrace()
        {
            // Relative power is read through its own imports and is not derived here from the
            // absolute power trace.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcRelativePowerVsSlot_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcRelativePowerVsSlot_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Relative Power Vs Ten Slots
        /// </summary>
        [TdscdmaResult("ClpcRelativePowerVsTenSlots", TdscdmaMeasId.ClpcRelativePowerVsSlot, false, Trace = true)]
        public TraceData GetClpcRelativePowerVsTenSlotsTrace()
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcRelativePowerVsTenSlots_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcRelativePowerVsTenSlots_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Relative Power Upper Limits
        /// </summary>
        [TdscdmaResult("ClpcRelativePowerUpperLimit", TdscdmaMeasId.ClpcRelativePowerVsSlot, false, Trace = true)]
        public TraceData GetClpcRelativePowerUpperLimitTrace()
        {
            // The relative-power limit traces share the ClpcRelativePowerVsSlot id in the same
            // way.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcRelativePowerUpperLimit_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcRelativePowerUpperLimit_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Relative Power Lower Limits
        /// </summary>
        [TdscdmaResult("ClpcRelativePowerLowerLimit", TdscdmaMeasId.ClpcRelativePowerVsSlot, false, Trace = true)]
        public TraceData GetClpcRelativePowerLowerLimitTrace()
        {
            // The lower limit trace makes its own pair of calls, independent of the upper limit
            // trace, so each may report a different length.
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcRelativePowerLowerLimit_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcRelativePowerLowerLimit_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Relative Power Ten Slots Upper Limits
        /// </summary>
        [TdscdmaResult("ClpcRelativePowerUpperLimitTenSlots", TdscdmaMeasId.ClpcRelativePowerVsSlot, false, Trace = true)]
        public TraceData GetClpcRelativePowerUpperLimitTenSlotsTrace()
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcRelativePowerUpperLimitTenSlots_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcRelativePowerUpperLimitTenSlots_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Relative Power Ten Slots Lower Limits
        /// </summary>
        [TdscdmaResult("ClpcRelativePowerLowerLimitTenSlots", TdscdmaMeasId.ClpcRelativePowerVsSlot, false, Trace = true)]
        public TraceData GetClpcRelativePowerLowerLimitTenSlotsTrace()
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcRelativePowerLowerLimitTenSlots_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcRelativePowerLowerLimitTenSlots_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Pass Fail Vs Slot
        /// </summary>
        [TdscdmaResult("ClpcPassFailVsSlot", TdscdmaMeasId.ClpcPassFail, false, Trace = true)]
        public TraceData GetClpcPassFailVsSlotTrace()
        {
            // The per-slot pass/fail traces are tagged with the ClpcPassFail id, the same id as
            // the scalar pass/fail result.
            int length;
            double[] i;
            double[] q;

            // The scalar ClpcPassFail is a separate read, so a caller who wants both it and this
            // trace makes independent native calls.
            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcPassFailVsSlot_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcPassFailVsSlot_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }

        /// <summary>
        /// Closed Loop Power Control Pass Fail Vs Ten Slots
        /// </summary>
        [TdscdmaResult("ClpcPassFailVsTenSlots", TdscdmaMeasId.ClpcPassFail, false, Trace = true)]
        public TraceData GetClpcPassFailVsTenSlotsTrace()
        {
            int length;
            double[] i;
            double[] q;

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcPassFailVsTenSlots_GetTraceLength(Handle, out length));

            i = new double[length];
            q = new double[length];

            Utility.CheckError(Imports.afMeasureTdscdmaDll_ClpcPassFailVsTenSlots_GetTrace(Handle, i, q, length));

            return new TraceData(i, q);
        }


        /// <summary>
        /// Created on first access and then reused, so every caller receives the same instance. It
        /// is bound to this object and its Handle.
        /// </summary>
        public TdscdmaCaptureData CaptureData
        {
            // Like GetDuplicateResults and GetIterationCount, this member has no result attribute.
            // It returns a wrapper object rather than a measured value.
            get
            {
                // The null check makes sure only one wrapper is created per results object when
                // access is sequential.
                if (captureData == null)
                    captureData = new TdscdmaCaptureData(this, Handle);

                // captureData is never cleared in this class, so the wrapper made on first access
                // is returned for the life of this object. A duplicate from GetDuplicateResults
                // starts with its own null cache.
                return captureData;
            }
        }
    }
}
