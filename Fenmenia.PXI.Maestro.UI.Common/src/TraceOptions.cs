/*
 * Trace option flags; each member is a distinct power of two, so options combine with bitwise OR,
 * and None (0) sets none.
 */
using System;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Trace options
    /// </summary>
    [Flags]
    public enum TraceOptions
    {
        None                             =  0,
        OmitReferenceIfNoPoint           =  1,
        OmitLineIfMissingXValue          =  2,
        UseZeroOrigin                    =  4,
        ReverseXAxis                     =  8,
        ScalingIgnoresReferenceTrace     = 16,
    }
}
