/*
 * Exception for a GenericError code: it keeps the code for callers and takes its message from
 * Generic.GetErrorMsg when constructed.
 */
using System;

using Fenmenia.PXI.Measure.Common;


namespace Fenmenia.PXI.Measure
{
    public class GenericErrorException : MeasurementException
    {
        #region Construction

        public GenericErrorException(GenericError errorCode) :
            base(GetErrorMessage(errorCode))
        {
            this.errorCode = errorCode;
        }

        #endregion // Construction

        #region Server Type Properties and Methods

        private GenericError errorCode;
        public GenericError ErrorCode
        {
            get { return this.errorCode; }
        }
        #endregion // Server Type Properties and Methods

        #region Implementation

        /// <summary>
        /// Static because it runs inside the base constructor call, where instance members cannot
        /// be used.
        /// </summary>
        private static string GetErrorMessage(GenericError error)
        {
            return Generic.GetErrorMsg(error);
        }

        #endregion // Implementation
    }
}
