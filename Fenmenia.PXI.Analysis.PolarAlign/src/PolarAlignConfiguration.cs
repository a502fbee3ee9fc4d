/*
 * Exposes the measurement settings of one native PolarAlign object as .NET properties and methods.
 * Each getter or setter calls one native import with this.Handle, and each getter reads its value
 * through an out parameter. Every native call returns a status code, which is handed to
 * Utility.CheckError before any value is returned. Nothing is cached in this class, so every read
 * goes back to the native object and reflects the settings as they are at that moment.
 * MinNumberOfSamples has no setter.
 */
using System;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    ///  The PolarAlign configuration class provides access to the measurement properties
    /// </summary>
    public class PolarAlignConfiguration : PolarAlignBase
    {
        /// <summary>
        /// The constructor is internal, so only this assembly can create instances. The handle is
        /// stored by PolarAlignBase and is used by every call here as this.Handle.
        /// </summary>
        internal PolarAlignConfiguration(IntPtr objectHandle) : base(objectHandle)
        {
        }

        /// <summary>
        /// Gets/Sets the sampling frequency
        /// </summary>
        public double SamplingFreq
        {
            get
            {
                // The local needs no initial value, because an out argument must be assigned by
                // the call. The status code is checked before the value is returned.
                double freq;
                Utility.CheckError(Imports.afPolarAlignDll_SamplingFreq_Get(this.Handle, out freq));
                return freq;
            }

            set
            {
                // The value is sent to the native object as it is. This wrapper checks no range,
                // so only the native status code passed to CheckError can signal a rejected
                // setting.
                Utility.CheckError(Imports.afPolarAlignDll_SamplingFreq_Set(this.Handle, value));
            }
        }

        /// <summary>
        ///  Sets the measure rf level's calibration array.
        /// </summary>
        /// <param name="levelCalArray">Level's calibration array.</param>
        public void SetRfLevelCalArray(float[] levelCalArray)
        {
            // Length is read before the native call, so a null array throws NullReferenceException
            // here and never reaches the native side. The count goes with the array because a
            // native function cannot learn the size of a managed array on its own.
            Utility.CheckError(Imports.afPolarAlignDll_SetRfLevelCalArray(this.Handle, levelCalArray, levelCalArray.Length));
        }

        /// <summary>
        /// Gets/Sets the level correction factor
        /// </summary>
        public float RfLevelCal
        {
            get
            {
                float levelCal;
                Utility.CheckError(Imports.afPolarAlignDll_RfLevelCal_Get(this.Handle, out levelCal));
                return levelCal;
            }

            set
            {
                Utility.CheckError(Imports.afPolarAlignDll_RfLevelCal_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// Gets/Sets total number of steps
        /// </summary>
        public int StepTotal
        {
            get
            {
                int totalSteps;
                // Reads the current step count from the native object on each access.
                Utility.CheckError(Imports.afPolarAlignDll_Step_Total_Get(this.Handle, out totalSteps));
                return totalSteps;
            }

            set
            {
                Utility.CheckError(Imports.afPolarAlignDll_Step_Total_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// Gets/Sets the full length of each step
        /// </summary>
        public double StepLength
        {
            get
            {
                double length;
                Utility.CheckError(Imports.afPolarAlignDll_Step_Length_Get(this.Handle, out length));
                return length;
            }

            set
            {
                Utility.CheckError(Imports.afPolarAlignDll_Step_Length_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// Gets/Sets the time measurement length of each step.
        /// </summary>
        public double StepMeasurementLength
        {
            get
            {
                double measureLength;
                // Length and offset are plain doubles here. Their unit is not fixed by this
                // wrapper.
                Utility.CheckError(Imports.afPolarAlignDll_Step_Measurement_Length_Get(this.Handle, out measureLength));
                return measureLength;
            }

            set
            {
                Utility.CheckError(Imports.afPolarAlignDll_Step_Measurement_Length_Set(this.Handle, value));
            }
        }

        /// <summary>
        ///  Gets/Sets the time measurement offset.
        /// </summary>
        public double StepMeasurementOffset
        {
            get
            {
                double measureOffset;
                Utility.CheckError(Imports.afPolarAlignDll_Step_Measurement_Offset_Get(this.Handle, out measureOffset));
                return measureOffset;
            }

            set
            {
                Utility.CheckError(Imports.afPolarAlignDll_Step_Measurement_Offset_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// Gets/Sets time units
        /// </summary>
        public Analysis.Common.TimeUnits StepTimeUnits
        {
            get
            {
                Analysis.Common.TimeUnits timeUnits;
                // The enum is passed by out, so the native side writes its underlying integer
                // value directly.
                Utility.CheckError(Imports.afPolarAlignDll_Step_Time_Units_Get(this.Handle, out timeUnits));
                return timeUnits;
            }

            set
            {
                Utility.CheckError(Imports.afPolarAlignDll_Step_Time_Units_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// <para>Gets the minimum number of samples need for each step</para>
        /// </summary>
        public int MinNumberOfSamples
        {
            get
            {
                 int samples;
                 // This property is read-only and has no setter. Its value is fetched from the
                 // native object on every read.
                 Utility.CheckError(Imports.afPolarAlignDll_MinNumberOfSamples_Get(this.Handle, out samples));
                 return samples;
            }
        }

        /// <summary>
        /// Gets / Sets the phase units.
        /// </summary>
        public Analysis.Common.PhaseUnits PhaseUnits
        {
            get
            {
                Analysis.Common.PhaseUnits phaseUnits;
                Utility.CheckError(Imports.afPolarAlignDll_Phase_Units_Get(this.Handle, out phaseUnits));
                return phaseUnits;
            }

            set
            {
                Utility.CheckError(Imports.afPolarAlignDll_Phase_Units_Set(this.Handle, value));
            }
        }

        /// <summary>
        /// Gets / Sets the measure phase reference steps.
        /// </summary>
        public PolarAlignPhaseReferenceSteps PhaseReferenceSteps
        {
            get
            {
                PolarAlignPhaseReferenceSteps phaseReferenceSteps;
                // PolarAlignPhaseReferenceSteps is marked [Flags], but its named values are 0, 1
                // and 2, so a read can return any integer the native side writes.
                Utility.CheckError(Imports.afPolarAlignDll_Phase_Reference_Steps_Get(this.Handle, out phaseReferenceSteps));
                return phaseReferenceSteps;
            }

            set
            {
                Utility.CheckError(Imports.afPolarAlignDll_Phase_Reference_Steps_Set(this.Handle, value));
            }
        }
    }
}
