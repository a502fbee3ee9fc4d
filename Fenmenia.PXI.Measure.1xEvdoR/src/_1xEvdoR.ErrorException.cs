using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    ///		Represents an error that occurs with a measurement class.
    ///	</summary>
    public class _1xEvdoRErrorException : MeasurementException
    {
        private _1xEvdoRError errorCode;



        /// <summary>
        ///		Initialize a new instance of ErrorException class.
        /// </summary>
        /// <param name="errorCode">Specifies a value from _1xEvdoRError to indicate the error.</param>
        public _1xEvdoRErrorException(_1xEvdoRError errorCode)
            : base(GetErrorMessage(errorCode))
        {
            // The message is fixed in the base constructor from the code, and the code is kept
            // here so callers can branch on it without parsing text.
            this.errorCode = errorCode;
        }



        /// <summary>
        ///		Gets one of the enum values defined in the Error enum indicating the error.
        /// </summary>
        public _1xEvdoRError ErrorCode
        {
            get { return errorCode; }
        }



        private static string GetErrorMessage(_1xEvdoRError error)
        {
            // The message text comes from _1xEvdoR.GetErrorMsg, so the exception holds no message
            // table of its own.
            return _1xEvdoR.GetErrorMsg(error);
        }
    }
}
