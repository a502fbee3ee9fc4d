/*
 * Reads and manages capture data held behind a native handle. Each member makes one
 * afMeasureLteTddDll_CaptureData export call with this.Handle, or two for GetIQData, and passes
 * the returned status to Utility.CheckError. Nothing is cached, so every property read and method
 * call goes back to native code.
 */
namespace Fenmenia.PXI.Measure
{
    using System;
    using Fenmenia.PXI.Measure.Common.Private;

    [ResultClass(ResultClassType.Standard)]
    public class LteTddCaptureData : LteTddBase
    {
        /// <summary>
        /// Internal, so instances are created only inside this assembly; the parent and native
        /// handle go unchanged to LteTddBase.
        /// </summary>
        internal LteTddCaptureData(LteTddBase parent, IntPtr objectHandle) : base(parent, objectHandle) { }

        [LteTdd.LteTddResult("IQData")]
        public void GetIQData(out float[] IData, out float[] QData)
        {
            // Each array gets its own length query, so both must report the same count for the
            // arrays to match; a length of 1024 gives two 1024-element arrays, and a length of 0
            // gives two empty ones.
            IData = new float[this.GetIQDataLength()];
            QData = new float[this.GetIQDataLength()];

            // IData.Length is passed as the single capacity for both buffers, which holds only
            // because QData was sized from the same length query.
            Utility.CheckError(Imports.afMeasureLteTddDll_CaptureData_IQData_Get(this.Handle, IData, QData, IData.Length));
        }

        [LteTdd.LteTddResult("IQDataLength")]
        public Int32 GetIQDataLength()
        {
            Int32 data;

            Utility.CheckError(Imports.afMeasureLteTddDll_CaptureData_IQData_GetLength(this.Handle, out data));

            return data;
        }

        /// <summary>
        /// The getters here and below re-query the native side on every read, so two reads can
        /// differ if the capture changes in between.
        /// </summary>
        [LteTdd.LteTddResult("CentreFrequency")]
        public double CentreFrequency
        {
            get
            { 
                double data;
                Utility.CheckError(Imports.afMeasureLteTddDll_CaptureData_CentreFrequency_Get(this.Handle, out data));
                return data;
            }
        }

        [LteTdd.LteTddResult("SamplingFrequency")]
        public double SamplingFrequency
        {
            get
            {
                double data;
                Utility.CheckError(Imports.afMeasureLteTddDll_CaptureData_SamplingFrequency_Get(this.Handle, out data));
                return data;
            }
        }

        [LteTdd.LteTddResult("CorrectionFactor")]
        public float CorrectionFactor
        {
            get
            {
                float data;
                Utility.CheckError(Imports.afMeasureLteTddDll_CaptureData_CorrectionFactor_Get(this.Handle, out data));
                return data;
            }
        }

        /// <summary>
        /// Marked UseResult = false, like Save, since it returns nothing to report.
        /// </summary>
        [LteTdd.LteTddResult("Clear", UseResult = false)]
        public void Clear()
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_CaptureData_Clear(this.Handle));
        }

        [LteTdd.LteTddResult("Save", UseResult = false)]
        public void Save(String filename)
        {
            Utility.CheckError(Imports.afMeasureLteTddDll_CaptureData_Save(this.Handle, filename));
        }
    }
}
