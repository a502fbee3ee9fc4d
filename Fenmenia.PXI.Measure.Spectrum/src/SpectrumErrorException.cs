using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Represents a Spectrum specific measurement exception.
    /// </summary>
    public class SpectrumErrorException : MeasurementException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="errorCode">The Spectrum related error code.</param>
        public SpectrumErrorException(SpectrumError errorCode)
            : base(GetErrorMessage(errorCode))
        {
            // The code is kept so callers can branch on it rather than parse the message text.
            this.errorCode = errorCode;
        }

        /// <summary>
        /// Gets the error code.
        /// </summary>
        public SpectrumError ErrorCode
        {
            get { return this.errorCode; }
        }

        private static string GetErrorMessage(SpectrumError error)
        {
            // The message comes from Spectrum.GetErrorMsg while the base constructor runs, so it
            // is fixed when the exception is created.
            return Spectrum.GetErrorMsg(error);
        }

        #region Fields

        private SpectrumError errorCode;

        #endregion
    }
}
