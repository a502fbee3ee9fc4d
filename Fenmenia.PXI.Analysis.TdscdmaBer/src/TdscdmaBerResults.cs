/*
 * Reads the counts and rates of a Tdscdma BER analysis from a native object through its handle.
 * Each property calls its native getter on every access and passes the returned status to
 * Utility.CheckError before returning the out value. Nothing is cached, so each read reflects the
 * native object's state at that moment.
 */
using System;

namespace Fenmenia.PXI.Analysis {
    public class TdscdmaBerResults : TdscdmaBerBase {
        TdscdmaBerConfiguration configuration;
        /// <summary>
        /// Only code in this assembly can create results; the handle goes to the base, which
        /// exposes it to the getters as Handle.
        /// </summary>
        internal TdscdmaBerResults(TdscdmaBerConfiguration config, IntPtr objectHandle)
            : base(objectHandle) {

            this.configuration = config;
        }

        public int NumBitsAnalysed {
            get {
                int numBits;
                Utility.CheckError(Imports.afTdscdmaBerDll_NumBitsAnalysed_Get(Handle, out numBits));
                return numBits;
            }
        }

        public int NumBlocksAnalysed {
            get {
                int numBlocks;
                Utility.CheckError(Imports.afTdscdmaBerDll_NumBlocksAnalysed_Get(Handle, out numBlocks));
                return numBlocks;
            }
        }

        public int NumErrorBits {
            get {
                int numErrorBits;
                Utility.CheckError(Imports.afTdscdmaBerDll_NumErrorBits_Get(Handle, out numErrorBits));
                return numErrorBits;
            }
        }

        public int NumErrorBlocks {
            get {
                int numErrorBlocks;
                Utility.CheckError(Imports.afTdscdmaBerDll_NumErrorBlocks_Get(Handle, out numErrorBlocks));
                return numErrorBlocks;
            }
        }

        /// <summary>
        /// The rate arrives from the native side as a float and is not computed here from
        /// NumErrorBits and NumBitsAnalysed.
        /// </summary>
        public float BitErrorRate {
            get {
                float value;
                Utility.CheckError(Imports.afTdscdmaBerDll_BitErrorRate_Get(Handle, out value));
                return value;
            }
        }

        public float BlockErrorRate {
            get {
                float value;
                Utility.CheckError(Imports.afTdscdmaBerDll_BlockErrorRate_Get(Handle, out value));
                return value;
            }
        }
    }
}
