using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// This exception is raised as the result of an error during a measurement
    /// or other Wlan function call (including potentially the creation /
    /// configuration of a new Wlan object)
    /// </summary>
    public class WlanErrorException : AnalysisException
    {
        /// <summary>
        /// Kept so callers can branch on the numeric code instead of parsing the message.
        /// </summary>
        private WlanError errorCode;

        /// <summary>
        /// The message is resolved once, through Wlan.GetErrorMsg, while the base exception is
        /// constructed; it is not recomputed later.
        /// </summary>
        public WlanErrorException(WlanError errorCode) : base(GetErrorMessage(errorCode))
        {
            this.errorCode = errorCode;
        }

        /// <summary>
        /// Error code resulting in the exception – for finer granularity of error situation
        /// </summary>
        public WlanError ErrorCode
        {
            // Read-only, so the code always matches the message chosen at construction.
            get { return errorCode; }
        }

        /// <summary>
        /// A static helper is needed because a base constructor argument cannot use instance
        /// members.
        /// </summary>
        private static string GetErrorMessage(WlanError error)
        {
            return Wlan.GetErrorMsg(error);
        }
    }
}
