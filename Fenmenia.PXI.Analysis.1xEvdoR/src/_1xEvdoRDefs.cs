/*
 * Defines the int-backed enums exchanged with the native library, plus an exception that carries a
 * 1xEvdoR error code together with message text fetched from that library.
 */
using System;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    public enum _1xEvdoRAnaMode : int
    {
        RandomSlot = 0,
        SpecificSlot = 1
    }

    public enum _1xEvdoRChannelDetectMode : int
    {
        Auto = 0,
        UserDefined = 1
    }

    /// <summary>
    /// Each channel takes its own bit, so values can be combined with OR. For example, PilotChannel
    /// | DataChannel is 0x09, and ChannelNotDefined (0) means no bit is set.
    /// </summary>
    [Flags]
    public enum _1xEvdoRChannelList : int
    {
        ChannelNotDefined = 0x00000000,
        PilotChannel = 0x00000001,
        DRCChannel = 0x00000002,
        ACKChannel = 0x00000004,
        DataChannel = 0x00000008,
        DSCChannel = 0x00000010,
        RRIChannel = 0x00000020,
        AuxPilotChannel = 0x00000040,
    }

    public enum _1xEvdoRAcprSpec : int
    {
        EvdoSpec = 0,
        UserSpec = 1
    }

    public enum _1xEvdoRDecodeMode : int
    {
        AutoDecode = 0,
        ManualDecode = 1,
    }


    ///<summary>Exception class for general 1xEvdoR analysis errors</summary>
    public class _1xEvdoRErrorException : AnalysisException
    {
        ///<summary>1xEvdoR error code</summary>
        private _1xEvdoRError errorCode;

        ///<summary>Exception constructor</summary>
        public _1xEvdoRErrorException(_1xEvdoRError errorCode)
            : base(GetErrorMessage(errorCode))
        {
            this.errorCode = errorCode;
        }

        ///<summary>Returns the error code</summary>
        public _1xEvdoRError ErrorCode
        {
            get { return errorCode; }
        }

        /// <summary>
        /// This must be static because it runs inside the base constructor call, before the
        /// instance exists. _1xEvdoR.GetErrorMsg throws its own AnalysisException if the DLL is not
        /// loaded.
        /// </summary>
        private static string GetErrorMessage(_1xEvdoRError error)
        {
            return _1xEvdoR.GetErrorMsg(error);
        }

    }
}
