using System;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Represents a collection of digitizers
    /// </summary>
    public class WLanDigitizerCollection : WLanBase
    {
        internal WLanDigitizerCollection(WLanBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        {
        }

        /// <summary>
        /// Obtains a specific digitizer
        /// </summary>
        /// <param name="digitizerIndex">The index for the digitizer to get</param>
        /// <returns>The digitizer</returns>
        public WLanDigitizer this[int digitizerIndex]
        {
            get
            {
                // Wrappers are created lazily and cached by index, so repeated lookups return the
                // same instance and any handlers attached to it stay reachable. A missing key
                // yields null, which triggers creation.
                WLanDigitizer digitizer = (WLanDigitizer)objects[digitizerIndex];
                if (digitizer == null)
                {
                    digitizer = new WLanDigitizer(this, Handle, digitizerIndex);
                    objects[digitizerIndex] = digitizer;
                }
                return digitizer;
            }            
        }

        private System.Collections.Hashtable objects = new System.Collections.Hashtable();
    }
}
