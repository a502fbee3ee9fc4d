using System;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Represents the content of the <c>SpectrumWarningHandler</c> event.
    /// </summary>
    public class SpectrumWarningEventArgs : System.EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="warning">An enumeration value representing the warning.</param>
        public SpectrumWarningEventArgs(System.Enum warning)
        {
            // Held as System.Enum so warnings from different enum types can share one event args
            // type.
            this.warning = warning;
        }

        /// <summary>
        /// Gets the warning code.
        /// </summary>
        public System.Enum Warning
        {
            get { return this.warning; }
        }

        #region Fields

        /// <summary>
        /// Callers must test the runtime enum type before casting.
        /// </summary>
        private System.Enum warning;

        #endregion
    }
}
