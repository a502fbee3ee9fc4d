/*
 * Wraps an LteTddError in a MeasurementException whose message comes from LteTdd.GetErrorMsg, and
 * exposes the code through ErrorCode.
 */
namespace Fenmenia.PXI.Measure
{
    using System;
    using Fenmenia.PXI.Measure.Common;

    public class LteTddErrorException : MeasurementException
    {
        private LteTddError errorCode;

        /// <summary>
        /// The message is built inside the base-constructor argument, where no instance member can
        /// be used yet, so GetErrorMessage must be static.
        /// </summary>
        public LteTddErrorException(LteTddError errorCode) : base(LteTddErrorException.GetErrorMessage(errorCode))
        {
            this.errorCode = errorCode;
        }

        public LteTddError ErrorCode
        {
            get { return this.errorCode; }
        }

        private static String GetErrorMessage(LteTddError error)
        {
            return LteTdd.GetErrorMsg(error);
        }
    }
}
