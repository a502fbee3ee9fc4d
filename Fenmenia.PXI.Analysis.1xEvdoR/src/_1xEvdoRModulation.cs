using System;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// 1xEV-DO Rev A modulation type
    /// </summary>
    /// <remarks>
    /// This enum is defined in <b><i>B1xEvdoRanalysis.h.</i></b> Please refer to it for more details on the modulation schema.
    /// </remarks>
    public enum _1xEvdoRModulation
    {
        /// <summary>
        /// Modulation Not Defined. Typically measured as a continuous event.
        /// </summary>
        ModulationNotDefined = -1,
        /// <summary>
        /// MAC Indices 0, 1, 2, 3, 8, 9 </summary>
        B4 = 0,
        /// <summary>
        /// MAC Index 4 (DCCH) </summary>
        Q4 = 1,
        /// <summary>
        /// MAC Index 5 (NoACK) </summary>
        Q2 = 2,
        /// <summary>
        /// Q4 and Q2 combined (Rev A only) </summary>
        Q4Q2 = 3,
        /// <summary>
        /// MAC Indices 6 and 7 (Control) </summary>
        E4E2 = 4,
    }
}
