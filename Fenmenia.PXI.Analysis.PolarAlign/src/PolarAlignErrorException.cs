/*
 * Wraps a PolarAlignError in an exception whose message is built from that code when the exception
 * is constructed. The code stays available afterwards through ErrorCode.
 */
using System;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    ///  PolarAlign Specific Exception
    /// </summary>
    public class PolarAlignErrorException : Common.AnalysisException
    {
        private PolarAlignError errorCode;

        public PolarAlignErrorException(PolarAlignError errorCode)
            : base(GetErrorMessage(errorCode))
        {
            this.errorCode = errorCode;
        }

        public PolarAlignError ErrorCode
        {
            get
            {
                return this.errorCode;
            }
        }

        /// <summary>
        /// This helper is static because it runs inside the base(...) initializer, before the
        /// instance can be used.
        /// </summary>
        private static string GetErrorMessage(PolarAlignError error)
        {
            return PolarAlign.GetErrorMsg(error);
        }
    }
}
