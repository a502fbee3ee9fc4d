using System;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// 1xEV-DO Rev A specific errors.
    /// </summary>
    /// <remarks>
    /// This enum is defined in <b><i>B1xEvdoRanalysis.h.</i></b>
    /// </remarks>
    public enum _1xEvdoRError
    {
        /// <summary>
        /// Creation of long code mask is invalid. </summary>
        InvalidLongCodeMask = -16384,
        /// <summary>
        /// Pilot Not Found </summary>
        PilotNotFound = -16385,
        /// <summary>
        /// Subtype value is Incorrect </summary>
        InvalidPhysicalLayerSubType = -16386,
        /// <summary>
        /// Carrier Index is Invalid </summary>
        InvalidCarrierIndex = -16387,
    }
}
