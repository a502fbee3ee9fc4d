using System;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// An instance of this class allows the user to query the capture data results of the last spectrum measurement cycle.
    /// </summary>
    /// <remarks>
    /// <para>
    /// NOTE: For CWDSDK revisions earlier than 2.0.8, this class had to be accessed through the Spectrum.Results property.
    /// </para>
    /// </remarks>
    public class SpectrumCaptureData : SpectrumBase
    {
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal SpectrumCaptureData(SpectrumBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        {
        }

        #region IQ Data

        /// <summary>
        /// Returns the current stored IQ Data from the 'shared IQ' buffer out of the most recent measurement.
        /// </summary>
        /// <param name="IData">Holds the I data upon return</param>
        /// <param name="QData">Holds the Q data upon return</param>
        /// <remarks>
        /// <para>
        /// The data length is found by the GetIQDataLength function
        /// </para>
        /// <para>
        /// This function is used to return the I and Q data associated with the current measurement
        /// </para>
        /// </remarks>
        public void GetIQData(out float[] IData, out float[] QData)
        {
            // GetIQDataLength is called once per array, so two driver calls are made; a setup
            // change between them could give the arrays different lengths.
            IData = new float[GetIQDataLength()];
            QData = new float[GetIQDataLength()];

            // IData.Length is the only capacity passed, so QData must be at least as long as
            // IData.
            Utility.CheckError(Imports.afMeasureSpectrumDll_CaptureData_IQData_Get(Handle, IData, QData, IData.Length));

        }

        /// <summary>
        /// Gets the calculated length of the IQ data based on the current setup.
        /// </summary>
        /// <returns>An integer containing the IQ data length belonging to this spectrum capture data instance.</returns>
        public int GetIQDataLength()
        {
            int dataLength;

            // The length is computed from the current setup, so changing settings after a capture
            // can make it disagree with the data in the buffer.
            Utility.CheckError(Imports.afMeasureSpectrumDll_CaptureData_IQData_GetLength(Handle, out dataLength));

            return dataLength;
        }

        /// <summary>
        /// Gets the centre frequency (hz) used to attain the current IQ data from the 'shared IQ' buffer
        /// </summary>
        public double CentreFrequency
        {
            get
            {
                double freq;

                Utility.CheckError(Imports.afMeasureSpectrumDll_CaptureData_CentreFrequency_Get(Handle, out freq));

                return freq;
            }
        }

        /// <summary>
        /// Gets the sampling frequency (hz) used to attain the current IQ data from the 'shared IQ' buffer
        /// </summary>
        public double SamplingFrequency
        {
            get
            {
                double freq;

                Utility.CheckError(Imports.afMeasureSpectrumDll_CaptureData_SamplingFrequency_Get(Handle, out freq));

                return freq;
            }
        }

        /// <summary>
        /// Gets the correction factor used to attain the current IQ data from the 'shared IQ' buffer.
        /// This value has been implemented as part of the anti-droop feature, and will change
        /// depending upon the current configuration. Using this correction factor we are able to compensate
        /// for amplitude differences across various frequencies.
        /// </summary>
        public float CorrectionFactor
        {
            get
            {
                float correctionFactor;

                // The factor depends on the current configuration, so read it together with the
                // I/Q data it belongs to.
                Utility.CheckError(Imports.afMeasureSpectrumDll_CaptureData_CorrectionFactor_Get(Handle, out correctionFactor));

                return correctionFactor;
            }
        }

        /// <summary>
        /// Clears the internal capture data cache.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Note that the cache will be maintained if more measurements are performed, but obsolete once the attributes
        /// of the measurement change, e.g. the frequency range or the demodulation is changed.
        /// </para>
        /// </remarks>
        public void Clear()
        {
            // Afterwards the cache is empty until the next measurement fills it again.
            Utility.CheckError(Imports.afMeasureSpectrumDll_CaptureData_Clear(Handle));
        }

        /// <summary>
        /// Saves the internal capture data cache to disk.
        /// </summary>
        /// <param name="filename">The fully qualified name of the file.</param>
        /// <remarks>
        /// <para>
        /// Saving the complete data file may take a few seconds.
        /// </para>
        /// </remarks>
        public void Save(string filename)
        {
            // The call blocks until the file is written, which can take a few seconds.
            Utility.CheckError(Imports.afMeasureSpectrumDll_CaptureData_Save(Handle, filename));
        }

        #endregion
    }
}
