using System;



namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Class representing a block of data
    /// </summary>
    public class BluetoothBlockData : BluetoothBase
    {
        /// <summary>
        /// Zero-based position passed unchanged to every per-block native call; this class never
        /// checks it against a block count.
        /// </summary>
        private int blockIndex;

        /// <summary>
        /// Shares the handle of the owning collection, so all blocks read from the same native
        /// analysis object.
        /// </summary>
        internal BluetoothBlockData(System.IntPtr objectHandle, int blockIndex) : base(objectHandle)
        {
            this.blockIndex = blockIndex;
        }

        /// <summary>
        /// Number of values per block, fetched from native code on every access so it follows the
        /// current analysis settings.
        /// </summary>
        private int PskBlockSize
        {
            get
            {
                int value;
                Utility.CheckError(Imports.afBluetoothDll_Psk_BlockSize_Get(Handle, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the array of PSK deviation results for a particular block
        /// </summary>
        /// <returns>Array of PSK deviation results for the block</returns>
        public float[] GetPskDevmBlockValues()
        {
            // The buffer is sized from the block size and its length is passed along, so the
            // native call never writes past the array.
            float[] buffer = new float[PskBlockSize];
            // A failing native status becomes an exception here, so a partly filled buffer is
            // never returned.
            Utility.CheckError(Imports.afBluetoothDll_Psk_Devm_GetBlockValues(Handle, blockIndex, buffer, buffer.Length));
            return buffer;
        }

        /// <summary>
        /// Gets the RMS deviation for the block
        /// </summary>
        public float PskDevmBlockRms
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothDll_Psk_Devm_BlockRms_Get(Handle, blockIndex, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the peak deviation for the block
        /// </summary>
        public float PskDevmBlockPeak
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothDll_Psk_Devm_BlockPeak_Get(Handle, blockIndex, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the Origin Offset in percentage
        /// </summary>
        public float PskOriginOffsetPC
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothDll_Psk_OriginOffset_PC_Get(Handle, blockIndex, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the Origin Offset in dB
        /// </summary>
        public float PskOriginOffsetdB
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothDll_Psk_OriginOffset_dB_Get(Handle, blockIndex, out value));
                return value;
            }
        }

        /// <summary>
        /// Frequency error of this block, read from the native analysis on each access rather than
        /// cached.
        /// </summary>
        public float EdrBlockFreqError
        {
            get
            {
                float value;
                Utility.CheckError(Imports.afBluetoothDll_Edr_BlockFreqError_Get(Handle, blockIndex, out value));
                return value;
            }
        }
    }
}
