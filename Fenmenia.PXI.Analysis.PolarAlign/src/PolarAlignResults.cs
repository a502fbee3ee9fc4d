using System;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// The PolarAlign results class provides access to the measured data
    /// </summary>
    public class PolarAlignResults : PolarAlignBase
    {
        PolarAlignConfiguration configuration;

        internal PolarAlignResults( PolarAlignConfiguration config, IntPtr objectHandle) : base(objectHandle)
        {
            configuration = config;
        }

        /// <summary>
        /// <para>Gets the number of valid steps in the current data</para>
        /// </summary>
        public int NoOfSteps
        {
            // Read from the engine on every access. The result arrays below are sized from it.
            get
            {
                int noOfSteps;
                Utility.CheckError(Imports.afPolarAlignDll_Results_NoOfSteps_Get(this.Handle, out noOfSteps ));
                return noOfSteps;
            }
        }

        /// <summary>
        ///  Gets the power
        /// </summary>
        /// <returns>RF Power for each step</returns>
        public float[] GetPower()
        {
            // The buffer is sized from the current step count, and its length is passed so the
            // engine writes at most that many values. For example, 8 steps gives an 8-float
            // (32-byte) array. A negative count would throw OverflowException here.
            float[] stepPower = new float[this.NoOfSteps];
            Utility.CheckError(Imports.afPolarAlignDll_Results_GetPower(this.Handle, stepPower, stepPower.Length));
            return stepPower;
        }

        /// <summary>
        /// <para>Gets the Frequency Error</para>
        /// </summary>
        /// <returns>Frequency error of the input signal compared to the IQ analyzer's centre frequency</returns>
        public float[] GetFreqError()
        {
            // Same pattern as GetPower. The step count is fetched again here rather than shared
            // between getters.
            float[] freqError = new float[this.NoOfSteps];
            Utility.CheckError(Imports.afPolarAlignDll_Results_GetFreqError(this.Handle, freqError, freqError.Length));
            return freqError;
        }

        /// <summary>
        /// <para>Gets the Phase</para>
        /// </summary>
        /// <returns>Step phase values</returns>
        public float[] GetPhase()
        {
            float[] stepPhase = new float[this.NoOfSteps];
            Utility.CheckError(Imports.afPolarAlignDll_Results_GetPhase(this.Handle, stepPhase, stepPhase.Length));
            return stepPhase;
        }

        /// <summary>
        /// <para>Gets the Phase with folding applied</para>
        /// </summary>
        /// <returns>Step phase values with folding</returns>
        public float[] GetPhaseWrapped()
        {
            float[] wrappedPhase = new float[this.NoOfSteps];
            Utility.CheckError(Imports.afPolarAlignDll_Results_GetPhaseWrapped(this.Handle, wrappedPhase, wrappedPhase.Length));
            return wrappedPhase;
        }

        /// <summary>
        /// Gets the origin of the phase.
        /// </summary>
        public float PhaseOrigin
        {
            get
            {
                float phaseOrigin;
                // A single value rather than one per step, so no buffer is needed.
                Utility.CheckError(Imports.afPolarAlignDll_Results_PhaseOrigin_Get(this.Handle, out phaseOrigin));
                return phaseOrigin;
            }
        }
    }
}
