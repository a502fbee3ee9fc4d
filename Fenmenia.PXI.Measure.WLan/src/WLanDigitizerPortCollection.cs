using System;

namespace Fenmenia.PXI.Measure
{
    /// <summary>
    /// Represents a collection of ports on a digitizer
    /// </summary>
    public class WLanDigitizerPortCollection : WLanBase
    {
        internal WLanDigitizerPortCollection(WLanBase parent, IntPtr objectHandle, int digitizerIndex)
            : base(parent, objectHandle)
        {
            this.digitizerIndex = digitizerIndex;
        }

        /// <summary>
        /// Gets a specific port
        /// </summary>
        /// <param name="port">The index of the port to get</param>
        /// <returns>The port</returns>
        public WLanDigitizerPort this[int port]
        {
            get
            {
                // Port wrappers are cached by port number, so each port keeps a single instance
                // and its conflict handlers stay attached across lookups.
                WLanDigitizerPort prt = (WLanDigitizerPort)objects[port];
                if (prt == null)
                {
                    // The digitizer index is passed through, since the port needs both numbers for
                    // every native call.
                    prt = new WLanDigitizerPort(this, Handle, port, digitizerIndex);
                    objects[port] = prt;
                }
                return prt;
            }
        }

        private System.Collections.Hashtable objects = new System.Collections.Hashtable();
        private int digitizerIndex;
    }
}
