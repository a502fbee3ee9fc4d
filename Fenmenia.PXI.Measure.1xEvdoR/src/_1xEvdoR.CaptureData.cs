using System;
using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	///	Stores captured I/Q data.
	/// </summary>
	[ResultClass(ResultClassType.Standard)]
	public class _1xEvdoRCaptureData : _1xEvdoRBase
	{
		/// <summary>
		/// The handle is passed to the base class along with the parent; every native call in this
		/// class goes through Handle.
		/// </summary>
		internal _1xEvdoRCaptureData(_1xEvdoRBase parent, IntPtr objectHandle) 
			: base(parent, objectHandle) { } 

		/// <ExportFor target="_1xEvdoRCaptureData" name="GetIQData"/>
		[_1xEvdoR._1xEvdoRResult("IQData")]
		public void GetIQData(out float[] IData, out float[] QData) 
		{
			// GetIQDataLength is called once per array, so both arrays take the length the native
			// side reports at that moment.
			IData	= new float[GetIQDataLength()];
			QData	= new float[GetIQDataLength()];

			// Only IData.Length is passed, so the native call relies on QData having the same
			// length as IData.
			Utility.CheckError(
				Imports.afMeasure1xEvdoRDll_CaptureData_IQData_Get(
				Handle,
				IData,
				QData,
				IData.Length));		
		}	

		/// <ExportFor target="_1xEvdoRCaptureData" name="GetIQDataLength"/>
		[_1xEvdoR._1xEvdoRResult("IQDataLength")]
		public int GetIQDataLength() 
		{
			int length;
			// A failing native status is turned into an exception here, so the length is returned
			// only on success.
			Utility.CheckError(
				Imports.afMeasure1xEvdoRDll_CaptureData_IQData_GetLength(Handle, out length));
			return length;
		}

		/// <summary>
		///	Centre frequency in Hz.
		///	It is read only.
		/// </summary>
		[_1xEvdoR._1xEvdoRResult("CentreFrequency")]
		public double CentreFrequency
		{
			get
			{
				double data;
				Utility.CheckError(Imports.afMeasure1xEvdoRDll_CaptureData_CentreFrequency_Get(Handle, out data));
				return data;
			}
		}

		/// <summary>
		///	Sampling frequency in Hz.
		///	This parameter is read only.
		/// </summary>
		[_1xEvdoR._1xEvdoRResult("SamplingFrequency")]
		public double SamplingFrequency
		{
			get
			{
				double data;
				Utility.CheckError(Imports.afMeasure1xEvdoRDll_CaptureData_SamplingFrequency_Get(Handle, out data));
				return data;
			}
		}

		/// <summary>
		///	Correction factor applied to I/Q data. 
		///	This parameter is read only.
		/// </summary>
		[_1xEvdoR._1xEvdoRResult("CorrectionFactor")]
		public float CorrectionFactor
		{
			get
			{
				float data;
				Utility.CheckError(Imports.afMeasure1xEvdoRDll_CaptureData_CorrectionFactor_Get(Handle, out data));
				return data;
			}
		}	

		/// <ExportFor target="_1xEvdoRCaptureData" name="Clear"/>
		[_1xEvdoR._1xEvdoRResult("Clear", UseResult = false)]
		public void Clear()
		{
			// Clear and Save return nothing; their only outcome is the status check, which throws
			// on failure.
			Utility.CheckError(Imports.afMeasure1xEvdoRDll_CaptureData_Clear(Handle));	
		}

		/// <ExportFor target="_1xEvdoRCaptureData" name="Save"/>
		[_1xEvdoR._1xEvdoRResult("Save", UseResult = false)]
		public void Save(string filename)
		{
			// The filename string is passed straight to the native call, with no check in this
			// class for null or empty.
			Utility.CheckError(Imports.afMeasure1xEvdoRDll_CaptureData_Save(Handle, filename));	
		}
	}
}
