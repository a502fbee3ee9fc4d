using System;
using System.Collections;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// This class is an object-orientated wrapper to the native 
	/// FST Sequence handle. Use instances of this class object to 
	/// control the flow of measurements and push or pull the 
	/// sequence results
	/// </summary> 
	public class FSTSequence : FSTBase
	{
		private  FSTMeasurement[] sequenceHandles;

		internal FSTSequence(FSTBase parent, IntPtr objectHandle)
		: base(parent, objectHandle)
		{
		}		
		
		/// <summary>
		/// Reset the stored handles to the default (sequence handle = meas handle)
		/// </summary>
		internal void FSTReset(FSTMeasurement defaultMeasurement)
		{
			// After a reset, the sequence holds only the default measurement.
			sequenceHandles = new FSTMeasurement[1] {defaultMeasurement};
		}
		
		/// <summary>
		/// FST versions of array get and set functions to allow keeping track of the stored
		/// measurement instance handles, since these objects are to be 
		/// collected via the sequence so as to keep the parents hierarchy together.
		/// </summary>
		private void FSTSequenceStore(FSTMeasurement[] handles)
		{
			ArrayList  sequenceHandlesArrayList = new ArrayList(handles);
			// The caller's array is copied, so later changes to it do not affect the stored
			// sequence.
			sequenceHandles = (FSTMeasurement[])sequenceHandlesArrayList.ToArray(typeof(FSTMeasurement));
		}
		
		private FSTMeasurement[] FSTSequenceGet()
		{
			ArrayList sequenceHandlesArrayList = new ArrayList(sequenceHandles);
			// A copy is returned, so callers cannot change the stored handles through it.
			return (FSTMeasurement[]) sequenceHandlesArrayList.ToArray(typeof(FSTMeasurement));
		}
		
				
		/// <summary>
		/// Starts a sequence and returns immediately.
		/// <para>
		/// The RF input trigger or soft trigger must be toggled (on each measurement point of
		///    each listed measurement) to initiate 
		/// the measurement's measurements for each of its steps.
		/// </para>
		/// </summary>
		public void Start()
		{
			Utility.CheckError(Imports.afMeasureFSTDll_Sequence_Start(Handle));
		}
		
		/// <summary>
		///  Gets whether results are available for this Sequence
		/// </summary>
		public System.Boolean ResultsAvailable
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Sequence_ResultsAvailable_Get(Handle, out tmpRetVal));
				return tmpRetVal == 0 ? false : true;
			}		
			
		}
		
		/// <summary>
		///  Gets whether new results are available for this Sequence
		/// </summary>
		/// <remarks>
		/// This gets a flag that indicates whether a new set of results
		/// have been made available for the measurement or 
		/// "Scenario/Sequence of measurements".
		/// </remarks>
		public System.Boolean NewResultsAvailable
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Sequence_NewResultsAvailable_Get(Handle, out tmpRetVal));
				return tmpRetVal == 0 ? false : true;
			}		
			
		}		
	
		/// <summary>
		/// Gets the previous measurement results set.
		/// </summary>
		/// <remarks>
		/// A client may obtain the previous measurement results set (i.e. for 
		/// the previous measurement case) for a measurement object while the
		/// sequence object is running a subsequent measurement. The 
		/// client might then take their time reading/exporting/processing 
		/// the previous results while the measurement engine has the freedom 
		/// to get on with making new measurements, etc. This can be very handy
		/// for synchronous tasks.
		/// The results set handle returned is guaranteed to remain valid until 
		/// the measurement is released or another subsequent measurement (for the 
		/// measurement object) is run.
		/// </remarks>
		public FSTResults GetResultsSet()
		{
			IntPtr tmpRetVal;
			Utility.CheckError(Imports.afMeasureFSTDll_Sequence_ResultsSet_Get(Handle, out tmpRetVal));
			return new FSTResults(this, tmpRetVal);
		}
		
		/// <summary>
		/// Sets the measurement sequence to be performed on the start command.
		/// </summary>
		/// <remarks>
		/// Any Intance Measurement object may be included in the sequence, as follows:
		///<para>
		/// <code>
		///             foreach (FSTMeasurement measRef in measRefCG)
		///			{
		///				measRef.MeasLength = 10000;
		///				measRef.StepLength = 100000;					
		///				measRef.SetEnabled(FSTMeasId.IQData, true);
		///			}			
		/// 
		///			FSTMeasurement[] measRefArrayCopy = new FSTMeasurement[2];
		///			measRefArrayCopy[0] = measRefCG[0];
		///			measRefArrayCopy[1] = measRefCG[1];						
		///			sequ.SetSequence(measRefArrayCopy);			
		///			
		///			sequ.Start();
		///			while (sequ.NewResultsAvailable == false)
		///			{
		///				System.Threading.Thread.Sleep(1000);						
		///			}
		/// </code>
		/// <para>
		/// </para>
		/// </para>
		/// </remarks>
		public void SetSequence(FSTMeasurement[] measHandles)
		{
			IntPtr[] measArray = new IntPtr[measHandles.Length];
			for(int i=0;i<measHandles.Length;++i)
			{
				// A null element throws NullReferenceException here, before any native call is
				// made.
				measArray[i] = measHandles[i].Handle;
			}
			
			Utility.CheckError(Imports.afMeasureFSTDll_Sequence_Set(Handle, measArray, measHandles.Length));
			// The handles are stored only after the native call succeeds, so a failed set leaves
			// the previous list in place.
			FSTSequenceStore(measHandles);
		}

		private int GetSequenceLength()
		{
			int tmpLength;
			Utility.CheckError(Imports.afMeasureFSTDll_Sequence_GetLength(Handle, out tmpLength));
			return tmpLength;
		}

		/// <summary>
		/// Gets the measurement handles in the measurement sequence to be performed on the start command 
		/// for the Sequence.
		/// </summary>
		/// <returns>An array of the measurement handles.</returns>
		public FSTMeasurement[] GetSequence()
		{
			// This returns the managed copy saved by SetSequence or FSTReset; the native sequence
			// is not queried.
			return FSTSequenceGet();
		}						

	}
}
