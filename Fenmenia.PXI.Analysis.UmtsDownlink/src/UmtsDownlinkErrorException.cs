/*
 * Wraps a UmtsDownlinkError code in an AnalysisException, passing text from
 * UmtsDownlink.GetErrorMsg to the base and keeping the code for ErrorCode.
 */
using System;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Class for exception thrown due to UmtsDownlink error
    /// </summary>
    public class UmtsDownlinkErrorException : AnalysisException
    {
        UmtsDownlinkError errorCode;
        public UmtsDownlinkErrorException(UmtsDownlinkError errorCode)
            : base(GetErrorMessage(errorCode))
        {
            this.errorCode = errorCode;
        }
        public UmtsDownlinkError ErrorCode
        {
            get { return errorCode; }
        }
        /// <summary>
        /// Static because it runs inside the base-constructor call, before instance members can be
        /// used.
        /// </summary>
        static String GetErrorMessage(UmtsDownlinkError error)
        {
            return UmtsDownlink.GetErrorMsg(error);
        }
    }
}
