using System;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// This class provides an object-orientated 
	/// wrapper for the FST measurement results set handle.
	/// </summary>
	public class FSTResults : FSTBase
	{	
		/// <summary>
		/// This is created lazily on first access and cached for the lifetime of this results
		/// wrapper.
		/// </summary>
		private FSTCaptureData captureData = null;
		
		internal FSTResults(FSTBase parent, IntPtr objectHandle) : base(parent, objectHandle)
		{
		}
		
		/// <summary>
		/// Gets the number of measurement steps in the test-sequence for the results instance. 
		/// </summary>
		public System.Int32 NumberOfSteps
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_NumberOfSteps_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			
		}			
		
		/// <summary>
		/// Gets the power result (in dBm) at a specific measurement step.
		/// </summary>
		public System.Single GetPowerAtStep(System.Int32 step)
		{
			
			float powLevel;
			// An invalid step index is reported by the native side through CheckError.
			Utility.CheckError(Imports.afMeasureFSTDll_PowerAtStep_Get(Handle, step, out powLevel));
			return powLevel;
		}
		
		/// <summary>
		/// Gets the whole power results data.
		/// </summary>
		/// <remarks>
		/// Results are in the first
		/// index dimension of the 2D array representing power from each step.
		/// </remarks>
		public System.Single[] GetPower(System.Int32 noOfSteps)
		{
			// The caller chooses the length. Pass NumberOfSteps so the buffer matches the native
			// data; the same count is given as the buffer size.
			float[] dotNetArray = new float[noOfSteps];
			Utility.CheckError(Imports.afMeasureFSTDll_Power_Get(Handle, dotNetArray, noOfSteps));
			return dotNetArray;
		}
		
			
		/// <summary>
		/// Gets the phase result (in degrees) at a specific measurement step.
		/// </summary>
		public System.Single GetPhaseAtStep(System.Int32 step)
		{
			
			float phase;
			Utility.CheckError(Imports.afMeasureFSTDll_PhaseAtStep_Get(Handle, step, out phase));
			return phase;
		}	
			
		/// <summary>
		///  Gets the phase origin.
		/// </summary>
		public  System.Single PhaseOrigin
		{
			get
			{
				
				float phaseOrigin;
				Utility.CheckError(Imports.afMeasureFSTDll_Phase_Origin_Get(Handle, out phaseOrigin));
				return phaseOrigin;
			}
		}
		
		/// <summary>
		/// Gets the whole phase results data.
		/// </summary>
		/// <remarks>
		/// Results are in the second
		///dimension of the 2D array representing phase from each step.		
		/// </remarks>
		public System.Single[] GetPhase(System.Int32 noOfSteps)
		{
			// The caller chooses the length; pass NumberOfSteps so the buffer matches the native
			// data.
			float[] dotNetArray = new float[noOfSteps];
			Utility.CheckError(Imports.afMeasureFSTDll_Phase_Get(Handle, dotNetArray, noOfSteps));
			return dotNetArray;
		}
		
		/// <summary>
		/// Gets the frequency error result - freq test frequency measured 
		/// - (Rx frequency - digitizer offset)  (in Hz) at a specific measurement step.
		/// </summary>
		public System.Single GetFreqErrorAtStep(System.Int32 step)
		{
			
			float	freqError;
			Utility.CheckError(Imports.afMeasureFSTDll_FreqErrorAtStep_Get(Handle, step, out freqError));
			return freqError;
		}
		
		/// <summary>
		/// Gets the whole Freq error results data.
		/// </summary>
		public System.Single[] GetFreqError(System.Int32 noOfSteps)
		{
			// The caller chooses the length; pass NumberOfSteps so the buffer matches the native
			// data.
			float[] dotNetArray = new float[noOfSteps];
			Utility.CheckError(Imports.afMeasureFSTDll_FreqError_Get(Handle, dotNetArray, noOfSteps));
			return dotNetArray;
		}
		
		/// <summary>
		/// Gets optional IQ data  (if available) from a specific step.
		/// </summary>
		public FSTIQData GetIQDataAtStep(System.Int32 step)
		{
			
			IntPtr tmpRetVal;
			Utility.CheckError(Imports.afMeasureFSTDll_IQDataAtStep_Get(Handle, step, out tmpRetVal));
			// The IQ wrapper takes this results set as its parent. If IQDataMode is None, this
			// call can raise IQDataNotAvailable.
			return new FSTIQData(this, tmpRetVal);
		}
		
		/// <summary>
		/// Clears the IQ data for this results set.
		/// </summary>
		public void ClearIQData()
		{
			Utility.CheckError(Imports.afMeasureFSTDll_IQData_Clear(Handle));
		}				
			
		/// <summary>
		/// Get Optional user data associated with this results set.
		/// </summary>
		public object UserData
		{
			get
			{
				
				IntPtr tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_UserData_Get(Handle, out tmpRetVal));
				return ConvertIntPtrToUserObject(tmpRetVal);
			}
			
		}
		
		/// <summary>
		/// Get whether the ADC overloaded during the capture for this result set.
		/// </summary>
		public System.Boolean ADCOverloaded
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_ADCOverloaded_Get(Handle, out tmpRetVal));
				return tmpRetVal == 0 ? false : true;
			}
			
		}							
		
		/// <summary>
		/// Gets the captured data.
		/// </summary>
		/// <remarks>
		/// The capture data object instance handle is the same for all results 
		/// instances obtained from the same FST measurement instance. Hence, it is
		/// returned directly by the measurement object, rather than from a separate 
		/// result object as for other data.
		/// </remarks>	
		public 	FSTCaptureData CaptureData
		{
			get
			{
				if (captureData == null)
				{
					// The capture wrapper reuses this results handle rather than a separate native
					// capture handle.
					captureData = new FSTCaptureData(this, Handle);
				}
				return captureData;
			}	
		}
		
		
		/// <summary>
		/// Gets a duplicate of the results. 
		/// If the original results instance is released, the returned 
		/// results instance handle remains valid.
		/// </summary>
		/// <remarks>
		/// This can be used, for example, by clients wishing to work with a 
		/// concurrent interface to the FST measurement object, whose might become 
		/// invalidated because of a new (subsequent) FST measurement.
		/// </remarks>
		public FSTResults GetDuplicateResults()
		{
			
			IntPtr tmpRetVal;
			Utility.CheckError(Imports.afMeasureFSTDll_ResultsSetDuplicate_Get(Handle, out tmpRetVal));
			// The duplicate stays valid after this results set is released or replaced.
			return new FSTResults(this, tmpRetVal);
		}
		/// <summary>
		/// Returns the indexed, previous, measurement results.
		/// </summary>
		/// <remarks>
		/// When repeated measurements are made with the FST software
		/// library the new results set overwrites the previous data. 
		/// This method allows for previous measurement results to be retrieved from indexed 
		/// internal storage.
		/// <para>
		/// An n index of 1 corresponds to the last measurement made prior to subsequent 
		/// measurements. 
		/// Indexed results sets are automatically released if a new measurement is made 
		/// and replaces the stored values. 
		/// </para>
		/// </remarks>	
		public FSTResults GetIndexedResultsSet(System.Int32 resultSet)
		{
			
			
			IntPtr tmpRetVal;
			// Index 1 is the measurement just before the latest one. Stored sets are released as
			// new measurements replace them.
			Utility.CheckError(Imports.afMeasureFSTDll_IndexedResultsSet_Get(Handle, resultSet, out tmpRetVal));
			return new FSTResults(this, tmpRetVal);
		}
		
		/// <summary>
		/// Gets the number of Indexed Results Sets.
		/// </summary>
		/// <remarks>
		/// This is the number of indexed results beyond the latest results
		/// Indexed results are ordered from most recent to least recent, with 
		/// n= 0 the most recent. 
		/// </remarks>
		public int GetNumberOfIndexedResultsSets()
		{
			int tmpRetVal;
			Utility.CheckError(Imports.afMeasureFSTDll_NumberOfIndexedResultsSets_Get(Handle, out tmpRetVal));
			return tmpRetVal;
		}
		
		/// <summary>
		/// Clears the IQ data for all this result sets.
		/// </summary>
		public void ClearAllIQData()
		{
			Utility.CheckError(Imports.afMeasureFSTDll_IQData_ClearAll(Handle));
		}		
		
	}
}
