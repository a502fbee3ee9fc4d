using System;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Available features of the GUI
    /// </summary>
    [Flags]
    public enum GUIFeatures
    {
        /// <summary>
        /// Flags values can be combined; None means no features.
        /// </summary>
        None = 0,
        CustomModule = 1,
        ARBFileSetSupport = 2
    }
}
