using System;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// This class provides an object-orientated 
	/// wrapper for the FST measurement capture data handle.
	/// </summary>
	public class FSTCaptureData : FSTBase
	{
		internal FSTCaptureData(FSTBase parent, IntPtr objectHandle) : base(parent, objectHandle)
		{
		}
		
		/// <summary>
		/// Gets the captured IQ data.
		/// </summary>
		public void GetIQData(out System.Single[] IData, out System.Single[] QData)
		{
			IData = new float[GetIQDataLength()];
			QData = new float[GetIQDataLength()];
			Utility.CheckError(Imports.afMeasureFSTDll_CaptureData_IQData_Get(Handle, IData, QData, IData.Length));
		}		
		
		/// <summary>
		/// Gets the number of samples in the captured IQ data.
		/// </summary>
		public int GetIQDataLength()
		{
			int dataLength;
			Utility.CheckError(Imports.afMeasureFSTDll_CaptureData_IQData_GetLength(Handle, out dataLength));
			return dataLength;
		}
		
		/// <summary>
		/// Gets the sampling rate used to digitize the IQ data.
		/// </summary>
		public System.Double SamplingFrequency
		{
			get
			{
				
				double frequency;
				Utility.CheckError(Imports.afMeasureFSTDll_CaptureData_SamplingFrequency_Get(Handle, out frequency));
				return frequency;
			}		
			
		}
		
		/// <summary>
		/// Clears the capture data.
		/// </summary>
		public void Clear()
		{
			Utility.CheckError(Imports.afMeasureFSTDll_CaptureData_Clear(Handle));
		}
		
		/// <summary>
		/// Saves capture data from the results instance to a CSV file.
		/// </summary>
		public void Save(System.String filename)
		{
			// The file is written as CSV by the native side; a failure raises an exception through
			// CheckError.
			Utility.CheckError(Imports.afMeasureFSTDll_CaptureData_Save(Handle, filename));
		}
	}	
}
