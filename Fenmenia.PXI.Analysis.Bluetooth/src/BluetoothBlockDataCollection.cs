using System;
using System.Collections;

using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Class representing a collection of <see cref="BluetoothBlockData"/>
    /// </summary>
    public class BluetoothBlockDataCollection : BluetoothBase
    {
        /// <summary>
        /// Caches wrappers by block index so repeated indexing returns the same instance; entries
        /// are never removed.
        /// </summary>
        private Hashtable objects = new Hashtable();

        internal BluetoothBlockDataCollection(System.IntPtr objectHandle) : base(objectHandle)
        {
        }

        /// <summary>
        /// Indexed property to access the block at a given index
        /// </summary>
        public BluetoothBlockData this[int blockIndex]
        {
            get
            {
                // Hashtable returns null for a missing key, which marks a block that has not been
                // wrapped yet.
                BluetoothBlockData ba = (BluetoothBlockData)objects[blockIndex];
                if (ba == null)
                {
                    // Any integer index is accepted here; an out-of-range block only fails when a
                    // property reaches native code.
                    ba = new BluetoothBlockData(Handle, blockIndex);
                    objects[blockIndex] = ba;
                }
                return ba;
            }
        }
    }
}
