using System;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// This class provides an object-orientated 
	/// wrapper for the FST measurement IQ data handle.
	/// </summary>
	public class FSTIQData : FSTBase
	{
		internal FSTIQData(FSTBase parent, IntPtr objectHandle) : base(parent, objectHandle)
		{
		}
		
		private int	GetBufferLength()
		{
			int dwStepIQResults;
			Utility.CheckError(Imports.afMeasureFSTDll_IQData_Buffer_GetLength(Handle, out dwStepIQResults));
			return dwStepIQResults;
		}
		
		/// <summary>
		/// Gets the IQ data results associated with a specific measurement step.
		/// </summary>
		public void GetBuffer(out System.Single[] IData, out System.Single[] QData)
		{
			IData = new float[GetBufferLength()];
			QData = new float[GetBufferLength()];
			Utility.CheckError(Imports.afMeasureFSTDll_IQData_Buffer_Get(Handle, IData, QData, IData.Length));
		}				
		
		/// <summary>
		/// Gets the correction value.
		/// </summary>
		/// <returns>Correction value.</returns>
		public System.Single GetCorrection()
		{
			float correction;
			Utility.CheckError(Imports.afMeasureFSTDll_IQData_Correction_Get(Handle, out correction));
			return correction;
		}
		
		/// <summary>
		/// Gets the power level measured in the step.
		/// </summary>
		/// <returns>Measured power level</returns>
		public System.Single GetPower()
		{
			float correction;
			// The variable name aside, this reads the step's power, not the correction value.
			Utility.CheckError(Imports.afMeasureFSTDll_IQData_Power_Get(Handle, out correction));
			return correction;
		}
		
		/// <summary>
		/// Gets the step index associated with this iq data.
		/// </summary>
		/// <returns>Index of the step.</returns>
		public System.Int32 GetStep()
		{
			int step;
			Utility.CheckError(Imports.afMeasureFSTDll_IQData_Step_Get(Handle, out step));
			return step;
		}
	}	
}
