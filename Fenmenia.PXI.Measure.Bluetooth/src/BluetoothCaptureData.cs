/*
 * Wraps one capture-data object identified by a handle and exposes its IQ samples, centre and
 * sampling frequencies, correction factor, and clear and save operations. Every member passes
 * Handle to a matching Imports call and hands the returned status to Utility.CheckError, so a
 * failing call surfaces there rather than as a bad value. GetIQData relies on GetIQDataLength to
 * size its buffers before the import fills them.
 */
using System;
using Fenmenia.PXI.Measure.Common.Private;

namespace Fenmenia.PXI.Measure
{
    [ResultClass(ResultClassType.Standard)]
    public class BluetoothCaptureData : BluetoothBase
    {
        /// <summary>
        /// Only code in this assembly can create instances, supplying the parent object and the
        /// handle that every later Imports call uses.
        /// </summary>
        internal BluetoothCaptureData(BluetoothBase parent, IntPtr objectHandle)
            : base(parent, objectHandle)
        {
        }

        [Bluetooth.BluetoothResult("IQData")]
        public void GetIQData(out float[] IData, out float[] QData)
        {
            // Each array is sized by its own length query, and only IData.Length is passed to the
            // import as the buffer size, so both arrays must come out the same length. A reported
            // length of zero yields two empty arrays.
            IData = new float[GetIQDataLength()];
            QData = new float[GetIQDataLength()];
            Utility.CheckError(Imports.afMeasureBluetoothDll_CaptureData_IQData_Get(Handle,
                                                                IData, QData, IData.Length));
        }

        [Bluetooth.BluetoothResult("IQDataLength")]
        public int GetIQDataLength()
        {
            // This value is returned only if CheckError does not throw; otherwise the caller never
            // sees it.
            int iqDataLen = 0;
            Utility.CheckError(Imports.afMeasureBluetoothDll_CaptureData_IQData_GetLength(Handle,
                                                                                out iqDataLen));
            return iqDataLen;
        }

        [Bluetooth.BluetoothResult("CentreFrequency")]
        public double CentreFrequency
        {
            get 
            {
                double freq = 0;
                Utility.CheckError(Imports.afMeasureBluetoothDll_CaptureData_CentreFrequency_Get(Handle,
                                                                                out freq));
                return freq;
            }
        }

        [Bluetooth.BluetoothResult("SamplingFrequency")]
        public double SamplingFrequency
        {
            get 
            {
                double freq = 0;
                Utility.CheckError(Imports.afMeasureBluetoothDll_CaptureData_SamplingFrequency_Get(Handle,
                                                                                out freq));
                return freq;
            }
        }

        [Bluetooth.BluetoothResult("CorrectionFactor")]
        public float CorrectionFactor
        {
            get 
            {
                // The factor starts at 1 rather than 0, so the default is the neutral multiplier
                // if the out value is read without being changed.
                float factor = 1;
                Utility.CheckError(Imports.afMeasureBluetoothDll_CaptureData_CorrectionFactor_Get(Handle,
                                                                                out factor));
                return factor;
            }
        }

        [Bluetooth.BluetoothResult("Clear", UseResult = false)]
        public void Clear()
        {
            // Only the status is checked here; there is no result value to return.
            Utility.CheckError(Imports.afMeasureBluetoothDll_CaptureData_Clear(Handle));
        }

        [Bluetooth.BluetoothResult("Save", UseResult = false)]
        public void Save(String filename)
        {
            // The filename string goes to the import unchanged; this method does no path checks of
            // its own.
            Utility.CheckError(Imports.afMeasureBluetoothDll_CaptureData_Save(Handle, filename));
        }
    }
}
