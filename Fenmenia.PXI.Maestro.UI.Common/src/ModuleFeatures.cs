using System;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Available features of the module
    /// </summary>
    [Flags]
    public enum ModuleFeatures
    {
        /// <summary>
        /// Flags enum; None means no module features.
        /// </summary>
        None = 0,
        LimitChecking = 1,
    }
}
