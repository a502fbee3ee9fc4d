/*
 * Error codes reported by the Tdscdma BER analysis, as consecutive negative integers from -17384
 * to -17396, each naming one failed setting, sync or decode step.
 */
namespace Fenmenia.PXI.Analysis {
    public enum TdscdmaBerError {
        InvalidMeasurementType = -17384,
        InvalidLoopBackMode = -17385,
        InvalidBitPattern = -17386,
        InvalidBitsToAnalyse = -17387,
        ULSlotError = -17388,
        TTISyncError = -17389,
        InvalidBasicMidambleCode = -17390,
        InvalidMidshifts = -17391,
        InvalidCRC = -17392,
        InvalidULChannel = -17393,
        MissingBurstError = -17394,
        ChannelDecodeError = -17395,
        InvalidTfc = -17396,
    }
}
