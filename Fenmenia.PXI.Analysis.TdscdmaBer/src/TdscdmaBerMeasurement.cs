/*
 * Flags choosing which Tdscdma BER measurements to run; only bit error rate is defined.
 */
using System;

namespace Fenmenia.PXI.Analysis {
    [Flags]
    public enum TdscdmaBerMeasurement {
        MeasNotDefined = 0,
        BitErrorRate = (1 << 0)
    }
}
