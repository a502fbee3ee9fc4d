using System;


namespace Fenmenia.PXI.Measure
{
	using ResultClassAttribute = Common.Private.ResultClassAttribute;
	using ResultClassType = Common.Private.ResultClassType;
	using WLanResultAttribute = WLan.WLanResultAttribute;

    /// <summary>
    /// This class contains captured I-Q data, filtered or unfitered
    /// </summary>
	[ResultClass(ResultClassType.Standard)]
	public class WLanCaptureData: WLanBase
	{
		internal WLanCaptureData(WLanBase parent, IntPtr objectHandle): base (parent, objectHandle)
		{
		}

        /// <summary>
        /// gets the filtered or unfiltered captured I-Q data
        /// </summary>
        /// <param name="IData">Time ordered I data vector</param>
        /// <param name="QData">Time ordered Q data vector</param>
		[WLanResult("IQData")]
		public void GetIQData(out float [] IData, out float [] QData)
		{
			IData = new float [GetIQDataLength()];
			QData = new float [GetIQDataLength()];
			Utility.CheckError(Imports.afMeasureWLanDll_CaptureData_IQData_Get(Handle, IData, QData, IData.Length));
		}

        /// <summary>
        /// gets the length of the I-Q vectors
        /// </summary>
		[WLanResult("IQDataLength")]
		public int GetIQDataLength()
		{
			int val;
			Utility.CheckError(Imports.afMeasureWLanDll_CaptureData_IQData_GetLength(Handle, out val));
			return val;
		}

        /// <summary>
        /// gets the I-Q data tag
        /// </summary>
		[WLanResult("IQDataTag")]
		public double IQDataTag
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureWLanDll_CaptureData_IQDataTag_Get(Handle, out val));
				return val;
			}
		}

        /// <summary>
        /// gets the I-Q data key
        /// </summary>
		[WLanResult("IQDataKey")]
		public double IQDataKey
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureWLanDll_CaptureData_IQDataKey_Get(Handle, out val));
				return val;
			}
		}

        /// <summary>
        /// gets the centre frequency at which the I-Q data was captured
        /// </summary>
		[WLanResult("CentreFrequency")]
		public double CentreFrequency
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureWLanDll_CaptureData_CentreFrequency_Get(Handle, out val));
				return val;
			}
		}

        /// <summary>
        /// gets the sampling frequency attribute of the captured data
        /// </summary>
		[WLanResult("SamplingFrequency")]
		public double SamplingFrequency
		{
			get
			{
				double val;
				Utility.CheckError(Imports.afMeasureWLanDll_CaptureData_SamplingFrequency_Get(Handle, out val));
				return val;
			}
		}

        /// <summary>
        /// gets the correction factor of the captured data
        /// </summary>
		[WLanResult("CorrectionFactor")]
		public float CorrectionFactor
		{
			get
			{
				float val;
				Utility.CheckError(Imports.afMeasureWLanDll_CaptureData_CorrectionFactor_Get(Handle, out val));
				return val;
			}
		}

        /// <summary>
        /// clears this captureData object
        /// </summary>
		[WLanResult("Clear", UseResult=false)]
		public void Clear()
		{
			// Clearing the capture data is done by the native driver; this wrapper keeps no data
			// of its own.
			Utility.CheckError(Imports.afMeasureWLanDll_CaptureData_Clear(Handle));
		}

        /// <summary>
        /// save the captured signal data and other information for analysis
        /// using future releases of the WLan measurement driver
        /// </summary>
        /// <param name="filename">The full filename of the output file in .sanxml format</param>
		[WLanResult("Save", UseResult=false)]
		public void Save(string filename)
		{
			// The filename is passed to the native driver as is, with no check here for path or
			// extension.
			Utility.CheckError(Imports.afMeasureWLanDll_CaptureData_Save(Handle, filename));
		}
	}
}
