/*
 * Exposes the measurement results behind a native result-set handle as typed .NET properties and
 * methods. Each reader passes the inherited Handle to Imports entry points, hands every returned
 * status to Utility.CheckError, and then returns the out value. Most scalar results come in pairs:
 * a property that reads through a _Get function, and a GetX(ResultType) method that reads through
 * a matching _GetValue function. Arrays and traces take two native calls: a length query sizes
 * freshly allocated buffers, and a second call fills them. Audio, FM and CaptureData are built
 * over the same handle on first access and reused afterwards; they are the only state the class
 * keeps.
 */
using System;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Marks this class as a standard result set. Each result below carries its own name and
    /// measurement id through GenericResultAttribute, and the boolean flag on that attribute is
    /// true only on the overloads that take a ResultType.
    /// </summary>
    [Fenmenia.PXI.Measure.Common.Private.ResultClassAttribute(Common.Private.ResultClassType.Standard)]
    public class GenericResults : GenericBase
    {
        /// <summary>
        /// Passes the parent and the native handle to GenericBase. The Handle that every member
        /// below hands to Imports comes from there. The constructor is internal, so code outside
        /// the assembly obtains instances through members such as GetDuplicateResults rather than
        /// wrapping an arbitrary pointer itself.
        /// </summary>
        internal GenericResults(GenericBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        {

        }

        /// <summary>
        /// Asks the native layer for the handle of the duplicate result set tied to this one, then
        /// wraps that handle. Audio, FM and CaptureData are cached, but this is not: each call
        /// makes a fresh native query and returns a new GenericResults instance.
        /// </summary>
        public GenericResults GetDuplicateResults()
        {
            IntPtr objectHandle;

            // The status is passed to Utility.CheckError before the out handle is wrapped. Every
            // reader in this class follows the same check-then-use order.
            Utility.CheckError(Imports.afMeasureGenericDll_ResultsSetDuplicate_Get(Handle, out objectHandle));

            // Passing this as the parent links the new wrapper to the result set it was read from
            // through GenericBase. Its own Handle is the duplicate's handle, not this object's.
            return (new GenericResults(this, objectHandle));
        }

        /// <summary>
        /// Every other reader is bound to a single result. This one takes the measurement id and
        /// result type as arguments, so one call site can ask for the iteration count of any
        /// GenericMeasId and ResultType pair. For example, passing GenericMeasId.EvmRms with a
        /// chosen ResultType returns whatever count the native layer reports for that pair.
        /// </summary>
        public int GetIterationCount(GenericMeasId measId, Fenmenia.PXI.Measure.Common.ResultType resultType)
        {
            int count;
            Utility.CheckError(Imports.afMeasureGenericDll_IterationCount_Get(Handle, measId, resultType, out count));

            return (count);
        }

        /// <summary>
        /// No ADC overload
        /// ADC overload
        /// </summary>
        [Generic.GenericResultAttribute("ADCOverloaded")]
        public bool ADCOverloaded
        {
            // The native call reports the flag as an int, and the comparison maps any nonzero
            // value to true. So 0 gives false, while 1 or -1 both give true. The attribute on this
            // result carries only a name, with no measurement id or flag.
            get
            {
                int overloaded;

                Utility.CheckError(Imports.afMeasureGenericDll_ADCOverloaded_Get(Handle, out overloaded));

                return (overloaded != 0);
            }
        }

        /// <summary>
        /// Burst position in seconds
        /// </summary>
        [Generic.GenericResultAttribute("BurstPosition",GenericMeasId.BurstPosition, false)]
        public double BurstPosition
        {
            // Read as a double through a single native getter with no result type. Burst results
            // have no ResultType overload in this class.
            get
            {
                double position;
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_Position_Get(Handle, out position));

                return (position);
            }
        }
        /// <summary>
        /// Burst length in seconds
        /// </summary>
        [Generic.GenericResultAttribute("BurstLength",GenericMeasId.BurstLength, false)]
        public double BurstLength
        {
            // Same shape as BurstPosition: one native getter, no result type, and a double value
            // in seconds.
            get
            {
                double length;
                Utility.CheckError(Imports.afMeasureGenericDll_Burst_Length_Get(Handle, out length));

                return (length);
            }
        }

        /// <summary>
        /// Power measurement in dBm
        /// The power measured within the Configured IF Bandwidth at the Configured Frequency
        /// </summary>
        [Generic.GenericResultAttribute("Power",GenericMeasId.AveragePower, false)]
        public float Power
        {
            // Reads the default value through Power_Get without a result type. The attribute pairs
            // the name Power with GenericMeasId.AveragePower, the same id AveragePower carries.
            // The two results differ in attribute name and in the native entry points they call.
            get
            {
                float power;
                Utility.CheckError(Imports.afMeasureGenericDll_Power_Get(Handle, out power));

                return (power);
            }
        }
        /// <summary>
        /// Reads the same named result as the Power property, but lets the caller choose the
        /// ResultType that Power_GetValue returns. The property calls Power_Get, not this method,
        /// so the two are separate native reads rather than one wrapping the other.
        /// </summary>
        [Generic.GenericResultAttribute("Power",GenericMeasId.AveragePower, true)]
        public float GetPower(Common.ResultType type)
        {
            float power;
            Utility.CheckError(Imports.afMeasureGenericDll_Power_GetValue(Handle, type, out power));

            return (power);
        }

        /// <summary>
        /// Average Power measurement in dBm
        /// The power measured within the Configured IF Bandwidth at the Configured Frequency during the Burst
        /// </summary>
        [Generic.GenericResultAttribute("AveragePower",GenericMeasId.AveragePower, false)]
        public float AveragePower
        {
            // Backed by AveragePower_Get. The value comes from its own native entry point, not
            // from Power, even though both carry the same measurement id.
            get
            {
                float power;
                Utility.CheckError(Imports.afMeasureGenericDll_AveragePower_Get(Handle, out power));

                return (power);
            }
        }
        /// <summary>
        /// Passes the caller's ResultType to AveragePower_GetValue and returns the float unchanged
        /// after the status check.
        /// </summary>
        [Generic.GenericResultAttribute("AveragePower",GenericMeasId.AveragePower, true)]
        public float GetAveragePower(Common.ResultType type)
        {
            float power;
            Utility.CheckError(Imports.afMeasureGenericDll_AveragePower_GetValue(Handle, type, out power));

            return (power);
        }

        /// <summary>
        /// Peak Power measurement in dBm
        /// The power measured within the Configured IF Bandwidth at the Configured Frequency during the Burst
        /// </summary>
        [Generic.GenericResultAttribute("PeakPower",GenericMeasId.PeakPower, false)]
        public float PeakPower
        {
            // Peak power over the burst, read as a float in dBm through PeakPower_Get with no
            // result type.
            get
            {
                float power;
                Utility.CheckError(Imports.afMeasureGenericDll_PeakPower_Get(Handle, out power));

                return (power);
            }
        }
        /// <summary>
        /// ResultType overload of PeakPower. The type chooses which value PeakPower_GetValue
        /// returns.
        /// </summary>
        [Generic.GenericResultAttribute("PeakPower",GenericMeasId.PeakPower, true)]
        public float GetPeakPower(Common.ResultType type)
        {
            float power;
            Utility.CheckError(Imports.afMeasureGenericDll_PeakPower_GetValue(Handle, type, out power));

            return (power);
        }


        /// <summary>
        /// CW Frequency Offset in Hz
        /// </summary>
        [Generic.GenericResultAttribute("CWFreqOffset", GenericMeasId.CWFreqOffset, false)]
        public double CWFreqOffset
        {
            // Frequency offset is carried as a double in Hz, while FreqError below uses float.
            // Near 1 MHz, a double resolves far finer steps than a float.
            get
            {
                double frequency;
                Utility.CheckError(Imports.afMeasureGenericDll_CWFreqOffset_Get(Handle, out frequency));

                return (frequency);
            }
        }
        /// <summary>
        /// Passes the caller's ResultType to CWFreqOffset_GetValue; the double comes back
        /// unconverted.
        /// </summary>
        [Generic.GenericResultAttribute("CWFreqOffset", GenericMeasId.CWFreqOffset, true)]
        public double GetCWFreqOffset(Common.ResultType type)
        {
            double frequency;
            Utility.CheckError(Imports.afMeasureGenericDll_CWFreqOffset_GetValue(Handle, type, out frequency));

            return (frequency);
        }

        /// <summary>
        /// Error Vector Magnitude RMS in percent
        /// </summary>
        [Generic.GenericResultAttribute("EvmRms", GenericMeasId.EvmRms, false)]
        public float EvmRms
        {
            // RMS error vector magnitude, returned as a float in percent straight from
            // Evm_Rms_Get.
            get
            {
                float evm;
                Utility.CheckError(Imports.afMeasureGenericDll_Evm_Rms_Get(Handle, out evm));

                return (evm);
            }
        }
        /// <summary>
        /// ResultType overload of EvmRms; reads Evm_Rms_GetValue for the chosen type.
        /// </summary>
        [Generic.GenericResultAttribute("EvmRms", GenericMeasId.EvmRms, true)]
        public float GetEvmRms(Common.ResultType type)
        {
            float evm;
            Utility.CheckError(Imports.afMeasureGenericDll_Evm_Rms_GetValue(Handle, type, out evm));

            return (evm);
        }

        /// <summary>
        /// Error Vector Magnitude Peak in percent
        /// </summary>
        [Generic.GenericResultAttribute("EvmPeak", GenericMeasId.EvmPeak, false)]
        public float EvmPeak
        {
            // Peak error vector magnitude in percent. Its position in symbols is read separately
            // through EvmPeakPosition.
            get
            {
                float evm;
                Utility.CheckError(Imports.afMeasureGenericDll_Evm_Peak_Get(Handle, out evm));

                return (evm);
            }
        }
        /// <summary>
        /// ResultType overload of EvmPeak; reads Evm_Peak_GetValue for the chosen type.
        /// </summary>
        [Generic.GenericResultAttribute("EvmPeak", GenericMeasId.EvmPeak, true)]
        public float GetEvmPeak(Common.ResultType type)
        {
            float evm;
            Utility.CheckError(Imports.afMeasureGenericDll_Evm_Peak_GetValue(Handle, type, out evm));

            return (evm);
        }

        /// <summary>
        /// EVM peak position in symbols
        /// </summary>
        [Generic.GenericResultAttribute("EvmPeakPosition", GenericMeasId.EvmPeakPosition, false)]
        public int EvmPeakPosition
        {
            // The position is returned as an int count of symbols, not seconds. Like the other
            // peak positions in this class, it has only the property form, with no ResultType
            // overload.
            get
            {
                int peak;
                Utility.CheckError(Imports.afMeasureGenericDll_Evm_Peak_Position_Get(Handle, out peak));

                return (peak);
            }
        }

        /// <summary>
        /// Phase Error RMS
        /// </summary>
        [Generic.GenericResultAttribute("PhaseErrorRms", GenericMeasId.PhaseErrorRms, false)]
        public float PhaseErrorRms
        {
            // RMS phase error read as a float through PhaseError_Rms_Get. The summary gives no
            // unit, and none is applied here.
            get
            {
                float rms;
                Utility.CheckError(Imports.afMeasureGenericDll_PhaseError_Rms_Get(Handle, out rms));

                return (rms);
            }
        }
        /// <summary>
        /// ResultType overload of PhaseErrorRms; the type goes to PhaseError_Rms_GetValue.
        /// </summary>
        [Generic.GenericResultAttribute("PhaseErrorRms", GenericMeasId.PhaseErrorRms, true)]
        public float GetPhaseErrorRms(Common.ResultType type)
        {
            float rms;
            Utility.CheckError(Imports.afMeasureGenericDll_PhaseError_Rms_GetValue(Handle, type, out rms));

            return (rms);
        }

        /// <summary>
        /// Phase Error peak
        /// </summary>
        [Generic.GenericResultAttribute("PhaseErrorPeak", GenericMeasId.PhaseErrorPeak, false)]
        public float PhaseErrorPeak
        {
            // Peak phase error as a float. The matching position is read through
            // PhaseErrorPeakPosition.
            get
            {
                float peak;
                Utility.CheckError(Imports.afMeasureGenericDll_PhaseError_Peak_Get(Handle, out peak));

                return (peak);
            }
        }
        /// <summary>
        /// ResultType overload of PhaseErrorPeak; reads PhaseError_Peak_GetValue.
        /// </summary>
        [Generic.GenericResultAttribute("PhaseErrorPeak", GenericMeasId.PhaseErrorPeak, true)]
        public float GetPhaseErrorPeak(Common.ResultType type)
        {
            float peak;
            Utility.CheckError(Imports.afMeasureGenericDll_PhaseError_Peak_GetValue(Handle, type, out peak));

            return (peak);
        }

        /// <summary>
        /// Phase Error peak position in symbols
        /// </summary>
        [Generic.GenericResultAttribute("PhaseErrorPeakPosition", GenericMeasId.PhaseErrorPeakPosition, false)]
        public int PhaseErrorPeakPosition
        {
            // Symbol index of the phase error peak, returned as an int with no result-type
            // variant.
            get
            {
                int peak;
                Utility.CheckError(Imports.afMeasureGenericDll_PhaseError_Peak_Position_Get(Handle, out peak));

                return (peak);
            }
        }


        /// <summary>
        /// Magnitude Error DB RMS
        /// </summary>
        [Generic.GenericResultAttribute("MagnitudeErrorRms", GenericMeasId.MagnitudeErrorRms, false)]
        public float MagnitudeErrorRms
        {
            // RMS magnitude error in dB, read as a float through MagnitudeError_Rms_Get.
            get
            {
                float rms;
                Utility.CheckError(Imports.afMeasureGenericDll_MagnitudeError_Rms_Get(Handle, out rms));

                return (rms);
            }
        }
        /// <summary>
        /// ResultType overload of MagnitudeErrorRms; the chosen type is passed to
        /// MagnitudeError_Rms_GetValue.
        /// </summary>
        [Generic.GenericResultAttribute("MagnitudeErrorRms", GenericMeasId.MagnitudeErrorRms, true)]
        public float GetMagnitudeErrorRms(Common.ResultType type)
        {
            float rms;
            Utility.CheckError(Imports.afMeasureGenericDll_MagnitudeError_Rms_GetValue(Handle, type, out rms));

            return (rms);
        }

        /// <summary>
        /// Magnitude Error DB peak
        /// </summary>
        [Generic.GenericResultAttribute("MagnitudeErrorPeak", GenericMeasId.MagnitudeErrorPeak, false)]
        public float MagnitudeErrorPeak
        {
            // Peak magnitude error in dB. The symbol where it occurs comes from
            // MagnitudeErrorPeakPosition.
            get
            {
                float peak;
                Utility.CheckError(Imports.afMeasureGenericDll_MagnitudeError_Peak_Get(Handle, out peak));

                return (peak);
            }
        }
        /// <summary>
        /// ResultType overload of MagnitudeErrorPeak; reads MagnitudeError_Peak_GetValue.
        /// </summary>
        [Generic.GenericResultAttribute("MagnitudeErrorPeak", GenericMeasId.MagnitudeErrorPeak, true)]
        public float GetMagnitudeErrorPeak(Common.ResultType type)
        {
            float peak;
            Utility.CheckError(Imports.afMeasureGenericDll_MagnitudeError_Peak_GetValue(Handle, type, out peak));

            return (peak);
        }

        /// <summary>
        /// Magnitude Error DB Peak symbols
        /// </summary>
        [Generic.GenericResultAttribute("MagnitudeErrorPeakPosition", GenericMeasId.MagnitudeErrorPeakPosition, false)]
        public int MagnitudeErrorPeakPosition
        {
            // Symbol index of the magnitude error peak, returned as an int.
            get
            {
                int peak;
                Utility.CheckError(Imports.afMeasureGenericDll_MagnitudeError_Peak_Position_Get(Handle, out peak));

                return (peak);
            }
        }

        /// <summary>
        /// Frequency  
        /// </summary>
        [Generic.GenericResultAttribute("FreqError", GenericMeasId.FreqError, false)]
        public float FreqError
        {
            // The value arrives as a float in hertz. Near 1 MHz a float steps in 0.0625 Hz, so a
            // native 1000000.1 would read back as 1000000.125. CWFreqOffset uses a double instead.
            get
            {
                float hz;
                Utility.CheckError(Imports.afMeasureGenericDll_FreqError_Get(Handle, out hz));

                return (hz);
            }
        }
        /// <summary>
        /// ResultType overload of FreqError; the float from FreqError_GetValue is returned as is.
        /// </summary>
        [Generic.GenericResultAttribute("FreqError", GenericMeasId.FreqError, true)]
        public float GetFreqError(Common.ResultType type)
        {
            float hz;
            Utility.CheckError(Imports.afMeasureGenericDll_FreqError_GetValue(Handle, type, out hz));

            return (hz);
        }

        /// <summary>
        /// I/Q Origin Offset dBc
        /// </summary>
        [Generic.GenericResultAttribute("IQOriginOffset", GenericMeasId.IQOriginOffset, false)]
        public float IQOriginOffset
        {
            // I/Q origin offset in dBc, read as a float through IQOriginOffset_Get.
            get
            {
                float offset;
                Utility.CheckError(Imports.afMeasureGenericDll_IQOriginOffset_Get(Handle, out offset));

                return (offset);
            }
        }
        /// <summary>
        /// ResultType overload of IQOriginOffset; reads IQOriginOffset_GetValue.
        /// </summary>
        [Generic.GenericResultAttribute("IQOriginOffset", GenericMeasId.IQOriginOffset, true)]
        public float GetIQOriginOffset(Common.ResultType type)
        {
            float offset;
            Utility.CheckError(Imports.afMeasureGenericDll_IQOriginOffset_GetValue(Handle, type, out offset));

            return (offset);
        }

        /// <summary>
        /// I/Q Gain Imbalance dB
        /// </summary>
        [Generic.GenericResultAttribute("IQGainImbalance", GenericMeasId.IQGainImbalance, false)]
        public float IQGainImbalance
        {
            // I/Q gain imbalance in dB, read as a float.
            get
            {
                float db;
                Utility.CheckError(Imports.afMeasureGenericDll_IQGainImbalance_Get(Handle, out db));

                return (db);
            }
        }
        /// <summary>
        /// ResultType overload of IQGainImbalance; passes the type to IQGainImbalance_GetValue.
        /// </summary>
        [Generic.GenericResultAttribute("IQGainImbalance", GenericMeasId.IQGainImbalance, true)]
        public float GetIQGainImbalance(Common.ResultType type)
        {
            float db;
            Utility.CheckError(Imports.afMeasureGenericDll_IQGainImbalance_GetValue(Handle, type, out db));

            return (db);
        }

        /// <summary>
        /// I/Q Quadrature Skew 
        /// </summary>
        [Generic.GenericResultAttribute("IQSkew", GenericMeasId.IQSkew, false)]
        public float IQSkew
        {
            // Quadrature skew as a float. The summary gives no unit, and none is applied here.
            get
            {
                float skew;
                Utility.CheckError(Imports.afMeasureGenericDll_IQSkew_Get(Handle, out skew));

                return (skew);
            }
        }
        /// <summary>
        /// ResultType overload of IQSkew; reads IQSkew_GetValue.
        /// </summary>
        [Generic.GenericResultAttribute("IQSkew", GenericMeasId.IQSkew, true)]
        public float GetIQSkew(Common.ResultType type)
        {
            float skew;
            Utility.CheckError(Imports.afMeasureGenericDll_IQSkew_GetValue(Handle, type, out skew));

            return (skew);
        }


        /// <summary>
        /// FSK deviation error RMS (percent)
        /// </summary>
        [Generic.GenericResultAttribute("FskErrorRms", GenericMeasId.FskErrorRms, false)]
        public double FskErrorRms
        {
            // FSK results are carried as doubles, unlike the float EVM and phase results above.
            // This one is the RMS deviation error in percent.
            get
            {
                double percent;
                Utility.CheckError(Imports.afMeasureGenericDll_FskError_Rms_Get(Handle, out percent));

                return (percent);
            }
        }
        /// <summary>
        /// ResultType overload of FskErrorRms; reads FskError_Rms_GetValue.
        /// </summary>
        [Generic.GenericResultAttribute("FskErrorRms", GenericMeasId.FskErrorRms, true)]
        public double GetFskErrorRms(Common.ResultType type)
        {
            double percent;
            Utility.CheckError(Imports.afMeasureGenericDll_FskError_Rms_GetValue(Handle, type, out percent));

            return (percent);
        }

        /// <summary>
        /// FSK deviation error peak (percent)
        /// </summary>
        [Generic.GenericResultAttribute("FskErrorPeak", GenericMeasId.FskErrorPeak, false)]
        public double FskErrorPeak
        {
            // Peak FSK deviation error in percent, as a double. The symbol where it occurs comes
            // from FskErrorPeakPosition.
            get
            {
                double percent;
                Utility.CheckError(Imports.afMeasureGenericDll_FskError_Peak_Get(Handle, out percent));

                return (percent);
            }
        }
        /// <summary>
        /// ResultType overload of FskErrorPeak; reads FskError_Peak_GetValue.
        /// </summary>
        [Generic.GenericResultAttribute("FskErrorPeak", GenericMeasId.FskErrorPeak, true)]
        public double GetFskErrorPeak(Common.ResultType type)
        {
            double percent;
            Utility.CheckError(Imports.afMeasureGenericDll_FskError_Peak_GetValue(Handle, type, out percent));

            return (percent);
        }

        /// <summary>
        /// FSK Deviation Error Peak Position (symbol)
        /// </summary>
        [Generic.GenericResultAttribute("FskErrorPeakPosition", GenericMeasId.FskErrorPeakPosition, false)]
        public int FskErrorPeakPosition
        {
            // Symbol index of the FSK deviation error peak, returned as an int with no result-type
            // variant.
            get
            {
                int symbol;
                Utility.CheckError(Imports.afMeasureGenericDll_FskError_Peak_Position_Get(Handle, out symbol));

                return (symbol);
            }
        }


        /// <summary>
        /// FSK frequency deviation 
        /// </summary>
        [Generic.GenericResultAttribute("FskFrequencyDeviation", GenericMeasId.FskFrequencyDeviation, false)]
        public double FskFrequencyDeviation
        {
            // Measured FSK frequency deviation as a double. No unit is given in the summary or
            // applied here.
            get
            {
                double deviation;
                Utility.CheckError(Imports.afMeasureGenericDll_FskFrequencyDeviation_Get(Handle, out deviation));

                return (deviation);
            }
        }
        /// <summary>
        /// ResultType overload of FskFrequencyDeviation; reads FskFrequencyDeviation_GetValue.
        /// </summary>
        [Generic.GenericResultAttribute("FskFrequencyDeviation", GenericMeasId.FskFrequencyDeviation, true)]
        public double GetFskFrequencyDeviation(Common.ResultType type)
        {
            double deviation;
            Utility.CheckError(Imports.afMeasureGenericDll_FskFrequencyDeviation_GetValue(Handle, type, out deviation));

            return (deviation);
        }

        /// <summary>
        /// Demodulated Bits
        /// </summary>
        [Generic.GenericResultAttribute("DemodulatedBits", GenericMeasId.DemodulatedBits, false)]
        public int[] GetDemodulatedBits()
        {
            // The count is read from the native layer through NumDemodulatedBits each time this
            // method runs, then used to size a new buffer. For example, a count of 5 gives an
            // int[5], and a count of 0 gives an empty array that is still passed to the fill call.
            // Each call returns a new array, so callers may keep or modify it freely.
            int[] bits = new int[NumDemodulatedBits];

            // The buffer length is passed alongside the array so the native fill knows how many
            // ints it may write. That length is the count read just before.
            Utility.CheckError(Imports.afMeasureGenericDll_DemodulatedBits_Get(Handle, bits, bits.Length));

            return (bits);
        }

        /// <summary>
        /// Number of Demodulated Bits
        /// </summary>
        [Generic.GenericResultAttribute("NumDemodulatedBits")]
        private int NumDemodulatedBits
        {
            // Private helper that sizes the buffer in GetDemodulatedBits. It makes a native call
            // on every read, so the count is never cached between calls.
            get
            {
                int count;
                Utility.CheckError(Imports.afMeasureGenericDll_NumDemodulatedBits_Get(Handle, out count));

                return (count);
            }
        }

        /// <summary>
        /// Demodulated Symbols
        /// </summary>
        [Generic.GenericResultAttribute("DemodulatedSymbols", GenericMeasId.DemodulatedSymbols, false)]
        public int[] GetDemodulatedSymbols()
        {
            // Same two-step read as GetDemodulatedBits: the symbol count sizes a new int array,
            // then the native call fills it. A count of 3 gives an int[3], filled with a length of
            // 3.
            int[] symbols = new int[NumDemodulatedSymbols];

            Utility.CheckError(Imports.afMeasureGenericDll_DemodulatedSymbols_Get(Handle, symbols, symbols.Length));

            return (symbols);
        }

        /// <summary>
        /// Number of Demodulated Symbols
        /// </summary>
        [Generic.GenericResultAttribute("NumDemodulatedSymbols")]
        private int NumDemodulatedSymbols
        {
            // Private helper that sizes the buffer in GetDemodulatedSymbols. Like
            // NumDemodulatedBits, it queries the native layer on every access.
            get
            {
                int count;
                Utility.CheckError(Imports.afMeasureGenericDll_NumDemodulatedSymbols_Get(Handle, out count));

                return (count);
            }
        }

        /// <summary>
        /// first symbol used for analysis
        /// </summary>
        [Generic.GenericResultAttribute("FirstAnalyzedSymbol")]
        public int FirstAnalyzedSymbol
        {
            // First analysed symbol as an int. Its attribute carries only a name, with no
            // measurement id.
            get
            {
                int symbol;
                Utility.CheckError(Imports.afMeasureGenericDll_FirstAnalyzedSymbol_Get(Handle, out symbol));

                return (symbol);
            }
        }

        /// <summary>
        /// The native result is an int. This property turns it into a bool with an explicit branch
        /// instead of a comparison.
        /// </summary>
        [Generic.GenericResultAttribute("SyncPatternDetected", GenericMeasId.SyncPatternDetected, false)]
        public bool SyncPatternDetected
        {
            get
            {
                int result;
                Utility.CheckError(Imports.afMeasureGenericDll_SyncPattern_Detected_Get(Handle, out result));

                // Equivalent to result != 0 as used in ADCOverloaded: 0 gives false, and any other
                // value, including negatives, gives true.
                if (result==0)
                    return (false);
                else
                    return (true);
            }
        }

        /// <summary>
        /// Pass
        /// </summary>
        [Generic.GenericResultAttribute("SpectrumMaskPassFail", GenericMeasId.SpectrumMaskPassFail, false)]
        public bool SpectrumMaskPassFail
        {
            // Uses the same int-to-bool mapping as SyncPatternDetected. A native 0 returns false,
            // and any other value returns true.
            get
            {
                int result;
                Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMask_PassFail_Get(Handle, out result));

                if (result == 0)
                    return (false);
                else
                    return (true);
            }
        }

        /// <summary>
        /// Frequency reported by SpectrumMask_FailFreq_Get, as a double. Only the single-value form
        /// exists.
        /// </summary>
        [Generic.GenericResultAttribute("SpectrumMaskFailFreq", GenericMeasId.SpectrumMaskFailFreq, false)]
        public double SpectrumMaskFailFreq
        {
            get
            {
                double frequency;
                Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMask_FailFreq_Get(Handle, out frequency));

                return (frequency);
            }
        }
        /// <summary>
        /// Level reported by SpectrumMask_FailLevel_Get, as a float.
        /// </summary>
        [Generic.GenericResultAttribute("SpectrumMaskFailLevel", GenericMeasId.SpectrumMaskFailLevel, false)]
        public float SpectrumMaskFailLevel
        {
            get
            {
                float level;
                Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMask_FailLevel_Get(Handle, out level));

                return (level);
            }
        }
        /// <summary>
        /// Reference level reported by SpectrumMask_RefLevel_Get, as a float.
        /// </summary>
        [Generic.GenericResultAttribute("SpectrumMaskRefLevel", GenericMeasId.SpectrumMaskRefLevel, false)]
        public float SpectrumMaskRefLevel
        {
            get
            {
                float level;
                Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMask_RefLevel_Get(Handle, out level));

                return (level);
            }
        }

        /// <summary>
        /// OBW Bandwidth in Hz
        /// </summary>
        [Generic.GenericResultAttribute("OBW", GenericMeasId.OBW, false)]
        public double OBW
        {
            // Occupied bandwidth in Hz as a double, read through OBW_Get without a result type.
            get
            {
                double hz;
                Utility.CheckError(Imports.afMeasureGenericDll_OBW_Get(Handle, out hz));

                return (hz);
            }
        }
        /// <summary>
        /// ResultType overload of OBW; reads OBW_GetValue for the chosen type.
        /// </summary>
        [Generic.GenericResultAttribute("OBW", GenericMeasId.OBW, true)]
        public double GetOBW(Common.ResultType type)
        {
            double hz;
            Utility.CheckError(Imports.afMeasureGenericDll_OBW_GetValue(Handle, type, out hz));

            return (hz);
        }

        /// <summary>
        /// OBW Lower Frequency in Hz
        /// </summary>
        [Generic.GenericResultAttribute("OBWLowerFreq", GenericMeasId.OBWLowerFreq, false)]
        public double OBWLowerFreq
        {
            // Lower edge of the occupied bandwidth in Hz. It comes from its own native getter and
            // is not derived from OBW.
            get
            {
                double hz;
                Utility.CheckError(Imports.afMeasureGenericDll_OBW_LowerFreq_Get(Handle, out hz));

                return (hz);
            }
        }
        /// <summary>
        /// OBW Upper Frequency in Hz
        /// </summary>
        [Generic.GenericResultAttribute("OBWUpperFreq", GenericMeasId.OBWUpperFreq, false)]
        public double OBWUpperFreq
        {
            // Upper edge of the occupied bandwidth in Hz, read through a separate native getter.
            get
            {
                double hz;
                Utility.CheckError(Imports.afMeasureGenericDll_OBW_UpperFreq_Get(Handle, out hz));

                return (hz);
            }
        }

        /// <summary>
        /// Audio results
        /// </summary>
        GenericAudioResults audioResults=null;
        /// <summary>
        /// Audio results
        /// </summary>
        public GenericAudioResults Audio
        {
            get
            {
                // Lazy creation: the first read builds the wrapper, and every later read returns
                // the same instance from the audioResults field.
                if (audioResults == null)
                {
                    // Built with this as parent and the same Handle, so the audio readers query
                    // the same native result set as this object.
                    audioResults = new GenericAudioResults(this, Handle);
                }

                return audioResults;
            }
        }

        /// <summary>
        /// FM results
        /// </summary>
        GenericFMResults fMResults=null;
        /// <summary>
        /// FM results
        /// </summary>
        public GenericFMResults FM
        {
            get
            {
                // Same lazy pattern as Audio. The FM wrapper is created once, over this object's
                // Handle, and then reused.
                if (fMResults == null)
                {
                    fMResults = new GenericFMResults(this, Handle);
                }

                return fMResults;
            }
        }

        [Generic.GenericResultAttribute("ACP", GenericMeasId.ACP, false)]
        public void GetACP(out float[] power)
        {
            // The out array is reallocated on every call, sized from GetACPLength. For example, a
            // length of 4 gives a float[4], filled by ACP_Get with 4 passed as the buffer size.
            power = new float[GetACPLength()];
            Utility.CheckError(Imports.afMeasureGenericDll_ACP_Get(Handle, power, power.Length));
        }
        [Generic.GenericResultAttribute("ACP", GenericMeasId.ACP, true)]
        public void GetACPValues(Common.ResultType resultType, out float[] power)
        {
            // The buffer is sized from GetACPLength, which takes no result type, so every
            // ResultType gets the same element count. The chosen type is passed only to the fill
            // call.
            power = new float[GetACPLength()];
            Utility.CheckError(Imports.afMeasureGenericDll_ACP_GetValues(Handle, resultType, power, power.Length));
        }
        /// <summary>
        /// Private helper shared by both ACP readers. It issues a native query each time and
        /// returns the element count both of them allocate.
        /// </summary>
        [Generic.GenericResultAttribute("ACPLength")]
        int GetACPLength()
        {
            int length;
            Utility.CheckError(Imports.afMeasureGenericDll_ACP_GetLength(Handle, out length));

            return (length);
        }


        [Generic.GenericResultAttribute("PowerVsFreq", GenericMeasId.PowerVsFreq, false, Trace = true)]
        public Common.TraceData GetPowerVsFreqTrace()
        {
            int length;

            // Traces follow a two-call pattern: the length query comes first, and that length
            // sizes two parallel arrays before the fill call.
            Utility.CheckError(Imports.afMeasureGenericDll_PowerVsFreq_GetTraceLength(Handle, out length));

            double[] frequency=new double[length];
            double[] level=new double[length];

            // Both arrays and their shared length go in one native call, so index i of frequency
            // pairs with index i of level. If the length call reports 401, two double[401] arrays
            // are filled. A length of 0 gives a TraceData over two empty arrays.
            Utility.CheckError(Imports.afMeasureGenericDll_PowerVsFreq_GetTrace(Handle, frequency, level, length));

            return (new Common.TraceData(frequency, level));
        }
        [Generic.GenericResultAttribute("PowerVsFreq", GenericMeasId.PowerVsFreq, true, Trace = true)]
        public Common.TraceData GetPowerVsFreqTrace(Common.ResultType resultType)
        {
            int length;

            // The length comes from the untyped GetTraceLength call, so the buffer size does not
            // depend on resultType. Only the fill call, GetTraceValue, receives the type.
            Utility.CheckError(Imports.afMeasureGenericDll_PowerVsFreq_GetTraceLength(Handle, out length));

            double[] frequency = new double[length];
            double[] level = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_PowerVsFreq_GetTraceValue(Handle, resultType, frequency, level, length));

            return (new Common.TraceData(frequency, level));
        }

        [Generic.GenericResultAttribute("SpectrumMaskPowerVsFreq", GenericMeasId.SpectrumMaskPowerVsFreq, false, Trace = true)]
        public Common.TraceData GetSpectrumMaskPowerVsFreqTrace()
        {
            int length;

            // Same length-then-fill pattern over the spectrum mask power trace. The frequency and
            // level arrays always have equal length.
            Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMaskPowerVsFreq_GetTraceLength(Handle, out length));

            double[] frequency = new double[length];
            double[] level = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMaskPowerVsFreq_GetTrace(Handle, frequency, level, length));

            return (new Common.TraceData(frequency, level));
        }
        [Generic.GenericResultAttribute("SpectrumMaskPowerVsFreq", GenericMeasId.SpectrumMaskPowerVsFreq, true, Trace = true)]
        public Common.TraceData GetSpectrumMaskPowerVsFreqTrace(Common.ResultType resultType)
        {
            int length;

            // Typed overload: the untyped length query sizes the buffers, and resultType goes only
            // to SpectrumMaskPowerVsFreq_GetTraceValue.
            Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMaskPowerVsFreq_GetTraceLength(Handle, out length));

            double[] frequency = new double[length];
            double[] level = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMaskPowerVsFreq_GetTraceValue(Handle, resultType, frequency, level, length));

            return (new Common.TraceData(frequency, level));
        }

        [Generic.GenericResultAttribute("SpectrumMaskRefVsFreq", GenericMeasId.SpectrumMaskRefVsFreq, false, Trace = true)]
        public Common.TraceData GetSpectrumMaskRefVsFreqTrace()
        {
            int length;

            // The mask reference trace has only this untyped reader. It uses the same
            // length-then-fill order as the power trace.
            Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMaskRefVsFreq_GetTraceLength(Handle, out length));

            double[] frequency = new double[length];
            double[] level = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_SpectrumMaskRefVsFreq_GetTrace(Handle, frequency, level, length));

            return (new Common.TraceData(frequency, level));
        }
        [Generic.GenericResultAttribute("IdealConstellation", GenericMeasId.IdealConstellation, false, Trace = true)]
        public Common.TraceData GetIdealConstellationTrace()
        {
            int length;

            // The two arrays hold the real and imaginary parts of each ideal constellation point.
            // Element i of each forms one complex point.
            Utility.CheckError(Imports.afMeasureGenericDll_IdealConstellation_GetTraceLength(Handle, out length));

            double[] realElement = new double[length];
            double[] imagElement = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_IdealConstellation_GetTrace(Handle, realElement, imagElement, length));

            return (new Common.TraceData(realElement, imagElement));
        }

        [Generic.GenericResultAttribute("MeasuredConstellation", GenericMeasId.MeasuredConstellation, false, Trace = true)]
        public Common.TraceData GetMeasuredConstellationTrace()
        {
            int length;

            // Same real and imaginary layout as the ideal constellation, read from the measured
            // constellation entry points.
            Utility.CheckError(Imports.afMeasureGenericDll_MeasuredConstellation_GetTraceLength(Handle, out length));

            double[] realElement = new double[length];
            double[] imagElement = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_MeasuredConstellation_GetTrace(Handle, realElement, imagElement, length));

            return (new Common.TraceData(realElement, imagElement));
        }


        [Generic.GenericResultAttribute("EvmVsSymbol", GenericMeasId.EvmVsSymbol, false, Trace = true)]
        public Common.TraceData GetEvmVsSymbolTrace()
        {
            int length;

            // The x array holds symbols and the y array holds EVM values, both sized from the
            // length reported just before the fill.
            Utility.CheckError(Imports.afMeasureGenericDll_EvmVsSymbol_GetTraceLength(Handle, out length));

            double[] symbol = new double[length];
            double[] evm = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_EvmVsSymbol_GetTrace(Handle, symbol, evm, length));

            return (new Common.TraceData(symbol, evm));
        }
        [Generic.GenericResultAttribute("EvmVsSymbol", GenericMeasId.EvmVsSymbol, true, Trace = true)]
        public Common.TraceData GetEvmVsSymbolTrace(Common.ResultType resultType)
        {
            int length;

            // Typed overload: the length query takes no resultType, so every type is read into
            // buffers of the same size.
            Utility.CheckError(Imports.afMeasureGenericDll_EvmVsSymbol_GetTraceLength(Handle, out length));

            double[] symbol = new double[length];
            double[] evm = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_EvmVsSymbol_GetTraceValue(Handle, resultType, symbol, evm, length));

            return (new Common.TraceData(symbol, evm));
        }

        [Generic.GenericResultAttribute("PhaseErrorVsSymbol", GenericMeasId.PhaseErrorVsSymbol, false, Trace = true)]
        public Common.TraceData GetPhaseErrorVsSymbolTrace()
        {
            int length;

            // Symbol and phase error arrays, filled in one call after the length query.
            Utility.CheckError(Imports.afMeasureGenericDll_PhaseErrorVsSymbol_GetTraceLength(Handle, out length));

            double[] symbol = new double[length];
            double[] error = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_PhaseErrorVsSymbol_GetTrace(Handle, symbol, error, length));

            return (new Common.TraceData(symbol, error));
        }
        [Generic.GenericResultAttribute("PhaseErrorVsSymbol", GenericMeasId.PhaseErrorVsSymbol, true, Trace = true)]
        public Common.TraceData GetPhaseErrorVsSymbolTrace(Common.ResultType resultType)
        {
            int length;

            // Typed overload of the phase error trace; resultType reaches only
            // PhaseErrorVsSymbol_GetTraceValue.
            Utility.CheckError(Imports.afMeasureGenericDll_PhaseErrorVsSymbol_GetTraceLength(Handle, out length));

            double[] symbol = new double[length];
            double[] error = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_PhaseErrorVsSymbol_GetTraceValue(Handle, resultType, symbol, error, length));

            return (new Common.TraceData(symbol, error));
        }


        [Generic.GenericResultAttribute("MagnitudeErrorVsSymbol", GenericMeasId.MagnitudeErrorVsSymbol, false, Trace = true)]
        public Common.TraceData GetMagnitudeErrorVsSymbolTrace()
        {
            int length;

            // Symbol and magnitude error arrays, sized by the length query and filled together.
            Utility.CheckError(Imports.afMeasureGenericDll_MagnitudeErrorVsSymbol_GetTraceLength(Handle, out length));

            double[] symbol = new double[length];
            double[] error = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_MagnitudeErrorVsSymbol_GetTrace(Handle, symbol, error, length));

            return (new Common.TraceData(symbol, error));
        }
        [Generic.GenericResultAttribute("MagnitudeErrorVsSymbol", GenericMeasId.MagnitudeErrorVsSymbol, true, Trace = true)]
        public Common.TraceData GetMagnitudeErrorVsSymbolTrace(Common.ResultType resultType)
        {
            int length;

            // Typed overload of the magnitude error trace, with the same untyped length query.
            Utility.CheckError(Imports.afMeasureGenericDll_MagnitudeErrorVsSymbol_GetTraceLength(Handle, out length));

            double[] symbol = new double[length];
            double[] error = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_MagnitudeErrorVsSymbol_GetTraceValue(Handle, resultType, symbol, error, length));

            return (new Common.TraceData(symbol, error));
        }

        [Generic.GenericResultAttribute("Ccdf", GenericMeasId.Ccdf, false, Trace = true)]
        public Common.TraceData GetCcdfTrace()
        {
            int length;

            // The CCDF trace is returned as the rel array on x and the prob array on y, both
            // filled in one native call.
            Utility.CheckError(Imports.afMeasureGenericDll_Ccdf_GetTraceLength(Handle, out length));

            double[] rel = new double[length];
            double[] prob = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_Ccdf_GetTrace(Handle, rel, prob, length));

            return (new Common.TraceData(rel, prob));
        }

        [Generic.GenericResultAttribute("BurstPowerVsTime", GenericMeasId.BurstPowerVsTime, false, Trace = true)]
        public Common.TraceData GetBurstPowerVsTimeTrace()
        {
            int length;

            // Burst power against time: time on x and power on y. Only the untyped reader exists
            // for this trace.
            Utility.CheckError(Imports.afMeasureGenericDll_BurstPowerVsTime_GetTraceLength(Handle, out length));

            double[] time = new double[length];
            double[] power = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_BurstPowerVsTime_GetTrace(Handle, time, power, length));

            return (new Common.TraceData(time, power));
        }

        [Generic.GenericResultAttribute("CapturePowerVsTime", GenericMeasId.CapturePowerVsTime, false, Trace = true)]
        public Common.TraceData GetCapturePowerVsTimeTrace()
        {
            int length;

            // Capture power against time, using the same time and power layout as the burst trace.
            Utility.CheckError(Imports.afMeasureGenericDll_CapturePowerVsTime_GetTraceLength(Handle, out length));

            double[] time = new double[length];
            double[] power = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_CapturePowerVsTime_GetTrace(Handle, time, power, length));

            return (new Common.TraceData(time, power));
        }
        [Generic.GenericResultAttribute("CapturePowerVsTime", GenericMeasId.CapturePowerVsTime, true, Trace = true)]
        public Common.TraceData GetCapturePowerVsTimeTrace(Common.ResultType resultType)
        {
            int length;

            // Typed overload of the capture trace; resultType goes only to
            // CapturePowerVsTime_GetTraceValue.
            Utility.CheckError(Imports.afMeasureGenericDll_CapturePowerVsTime_GetTraceLength(Handle, out length));

            double[] time = new double[length];
            double[] power = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_CapturePowerVsTime_GetTraceValue(Handle, resultType, time, power, length));

            return (new Common.TraceData(time, power));
        }


        [Generic.GenericResultAttribute("FskRefVsSymbol", GenericMeasId.FskRefVsSymbol, false, Trace = true)]
        public Common.TraceData GetFskRefVsSymbolTrace()
        {
            int length;

            // Reference FSK deviation per symbol. It has an untyped reader only.
            Utility.CheckError(Imports.afMeasureGenericDll_FskRefVsSymbol_GetTraceLength(Handle, out length));

            double[] symbol = new double[length];
            double[] deviation = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_FskRefVsSymbol_GetTrace(Handle, symbol, deviation, length));

            return (new Common.TraceData(symbol, deviation));
        }

        [Generic.GenericResultAttribute("FskMeasVsSymbol", GenericMeasId.FskMeasVsSymbol, false, Trace = true)]
        public Common.TraceData GetFskMeasVsSymbolTrace()
        {
            int length;

            // Measured FSK deviation per symbol, with the same symbol and deviation layout as the
            // reference trace.
            Utility.CheckError(Imports.afMeasureGenericDll_FskMeasVsSymbol_GetTraceLength(Handle, out length));

            double[] symbol = new double[length];
            double[] deviation = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_FskMeasVsSymbol_GetTrace(Handle, symbol, deviation, length));

            return (new Common.TraceData(symbol, deviation));
        }
        [Generic.GenericResultAttribute("FskMeasVsSymbol", GenericMeasId.FskMeasVsSymbol, true, Trace = true)]
        public Common.TraceData GetFskMeasVsSymbolTrace(Common.ResultType resultType)
        {
            int length;

            // Typed overload of the measured FSK trace, sized by the untyped length query.
            Utility.CheckError(Imports.afMeasureGenericDll_FskMeasVsSymbol_GetTraceLength(Handle, out length));

            double[] symbol = new double[length];
            double[] deviation = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_FskMeasVsSymbol_GetTraceValue(Handle, resultType, symbol, deviation, length));

            return (new Common.TraceData(symbol, deviation));
        }

        [Generic.GenericResultAttribute("FskErrorVsSymbol", GenericMeasId.FskErrorVsSymbol, false, Trace = true)]
        public Common.TraceData GetFskErrorVsSymbolTrace()
        {
            int length;

            // FSK deviation error per symbol, read with the usual length-then-fill order.
            Utility.CheckError(Imports.afMeasureGenericDll_FskErrorVsSymbol_GetTraceLength(Handle, out length));

            double[] symbol = new double[length];
            double[] deviation = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_FskErrorVsSymbol_GetTrace(Handle, symbol, deviation, length));

            return (new Common.TraceData(symbol, deviation));
        }
        [Generic.GenericResultAttribute("FskErrorVsSymbol", GenericMeasId.FskErrorVsSymbol, true, Trace = true)]
        public Common.TraceData GetFskErrorVsSymbolTrace(Common.ResultType resultType)
        {
            int length;

            // Typed overload of the FSK error trace; resultType reaches only the GetTraceValue
            // call.
            Utility.CheckError(Imports.afMeasureGenericDll_FskErrorVsSymbol_GetTraceLength(Handle, out length));

            double[] symbol = new double[length];
            double[] deviation = new double[length];

            Utility.CheckError(Imports.afMeasureGenericDll_FskErrorVsSymbol_GetTraceValue(Handle, resultType, symbol, deviation, length));

            return (new Common.TraceData(symbol, deviation));
        }


        /// <summary>
        /// Input demodulation capture
        /// </summary>
        GenericCaptureData captureData=null;
        /// <summary>
        /// Input demodulation capture
        /// </summary>
        public GenericCaptureData CaptureData
        {
            get
            {
                // Same lazy pattern as Audio and FM. The capture wrapper is created once, with
                // this as parent and the shared Handle, and then reused on every later read.
                if (captureData == null)
                {
                    captureData = new GenericCaptureData(this, Handle);
                }

                return captureData;
            }
        }
    }
}
