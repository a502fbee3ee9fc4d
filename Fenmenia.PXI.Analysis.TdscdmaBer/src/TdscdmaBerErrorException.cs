/*
 * Wraps a TdscdmaBerError in an AnalysisException whose message is looked up through
 * TdscdmaBer.GetErrorMsg, while ErrorCode keeps the code for callers.
 */
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    public class TdscdmaBerErrorException : AnalysisException
    {
        private TdscdmaBerError errorCode;

        public TdscdmaBerErrorException(TdscdmaBerError errorCode)
            : base(GetErrorMessage(errorCode))
        {
            this.errorCode = errorCode;
        }

        public TdscdmaBerError ErrorCode
        {
            get { return this.errorCode; }
        }

        /// <summary>
        /// Static, so it can run inside the base constructor call.
        /// </summary>
        private static string GetErrorMessage(TdscdmaBerError error)
        {
            return TdscdmaBer.GetErrorMsg(error);
        }
    }
}
