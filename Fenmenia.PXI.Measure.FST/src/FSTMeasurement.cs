using System;
using System.Text;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// This class is an object-orientated wrapper to the native 
	/// measurement handle. Use instances of this class object to 
	/// control the flow of measurements and push or pull the 
	/// measurement results.
	/// </summary> 
	public class FSTMeasurement : FSTBase
	{
		/// <summary>
		/// Handles are created only by the library side of this assembly; the parent is kept so the
		/// native handle hierarchy stays together.
		/// </summary>
		internal FSTMeasurement(FSTBase parent, IntPtr objectHandle)
		: base(parent, objectHandle)
		{
		}	
		

		/// <summary>
		/// Gets or sets the user data a client may associate to a particular 
		/// measurement.
		/// </summary>
		/// <remarks>
		/// In C++ the user data field is defined to be a pointer, 
		/// that allows, for example, a pointer to a structure of measurements
		/// data to be associated with the measurement. In .NET (because of 
		/// the pointer restriction) this becomes an object.
		/// </remarks>
		public object UserData
		{
			get
			{
				
				IntPtr tmpRetVal;
				// The native side stores only a pointer, so the managed object is recovered from
				// it through the base class conversion helper.
				Utility.CheckError(Imports.afMeasureFSTDll_UserData_Get(Handle, out tmpRetVal));
				return ConvertIntPtrToUserObject(tmpRetVal);
			}		
			
		}
		
		/// <summary>
		/// Returns whether the ADC was overloaded during the last measurement.
		/// </summary>
		public bool ADCOverloaded
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_ADCOverloaded_Get(Handle, out tmpRetVal));
				// Any non-zero native flag counts as true, not just -1 or 1.
				return tmpRetVal == 0 ? false : true;
			}		
			
		}
		
		/// <summary>
		/// Specifies the loss in dB of the external signal path that 
		/// feeds into the test set. (i.e. the external signal path 
		/// from the RF generator where the system calibration signal
		/// was established (Optional)).
		/// </summary>
		/// <remarks>
		/// This setting has no meaning within high-level measurement calls,
		/// since such calls will only allow the base measurement configuration
		/// and an averaging measurement configuration that is set to alter 
		/// these values. This setting is
		/// used only by low-level calls that access the measurement parameter 
		/// directly.
		///    <br></br>
		/// Setting this value to a non-zero value signals to the measurement
		/// software that the system is intended to be used at this calibration
		/// offset. The performance might be reduced if the test set is then 
		/// used without some form of external signal conditioning at the offset
		/// set here (e.g. an attenuator, switch or SMA cable). If this is an amplification 
		/// then the test set might be damaged. The default is 0dB.
		/// </remarks>
		public System.Single InputOffset
		{
			get
			{
				
				float tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_InputOffset_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_InputOffset_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Specifies the loss in dB of the external signal path that 
		/// feeds into the device-under-test (DUT). (i.e. the external signal 
		/// path from the external connection of the test set to the input 
		/// of the DUT) (Optional)
		/// </summary>
		/// <remarks>
		/// This setting has no meaning within high-level measurement calls,
		/// since such calls will only allow the base measurement configuration
		/// and an averaging measurement configuration that is set to alter 
		/// these values. This setting is
		/// used only by low-level calls that access the measurement parameter 
		/// directly.
		///    <br></br>
		/// Setting this value to a non-zero value signals to the measurement
		/// software that the system is intended to be used at this output offset.
		/// The performance might be reduced if the test set is then 
		/// used without some form of external signal conditioning at the offset
		/// set here (e.g. an attenuator, switch or SMA cable). If this is a signal boost 
		/// then the test set might be damaged. The default is 0dB.
		/// </remarks>
		public System.Single OutputOffset
		{
			get
			{
				
				float tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_OutputOffset_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_OutputOffset_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Sets the measurement mode enabled state for a specific measurement.
		/// </summary>
		public void SetEnabled(FSTMeasId measId, System.Boolean state)
		{
			// True is passed as -1 (all bits set) and false as 0, the same encoding used by every
			// boolean setter in this class.
			Utility.CheckError(Imports.afMeasureFSTDll_Measurement_Enabled_Set(Handle, measId, state == false ? 0 : -1));
		}
		
		/// <summary>
		/// Gets the measurement mode enabled state for a specific measurement.
		/// </summary>
		public System.Boolean GetEnabled(FSTMeasId measId)
		{
			int tmpRetVal;
			Utility.CheckError(Imports.afMeasureFSTDll_Measurement_Enabled_Get(Handle, measId, out tmpRetVal));
			// Any non-zero value reads back as true, so a native 1 and a native -1 both map to
			// true.
			return tmpRetVal == 0 ? false : true;
		}
		
		
		
		/// <summary>
		/// Starts a measurement and returns immediately.
		/// <para>
		/// The RF input trigger or soft trigger must be toggled to initiate 
		/// the measurement's measurements for each of its steps.
		/// </para>
		/// </summary>
		public void Start()
		{
			// This returns before any step is measured; follow it with WaitArmed or WaitComplete,
			// or poll RunState or NewResultsAvailable.
			Utility.CheckError(Imports.afMeasureFSTDll_Measurement_Start(Handle));
		}
		
		/// <summary>
		/// Gets the idle/run status of a measurement.
		/// </summary>
		public System.Boolean RunState
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Measurement_RunState_Get(Handle, out tmpRetVal));
				return tmpRetVal == 0 ? false : true;
			}		
			
		}
		
		/// <summary>
		/// Waits for the measurement to first arm the trigger.
		/// </summary>
		public void WaitArmed(System.Int32 timeoutMilliSecs)
		{
			// A timeout outside the accepted range is reported as WaitArmedTimeoutOutOfRange
			// through CheckError.
			Utility.CheckError(Imports.afMeasureFSTDll_Measurement_WaitArmed(Handle, timeoutMilliSecs));
		}
		
		/// <summary>
		/// Waits for the measurement to complete.
		/// </summary>
		/// <remarks>
		/// Waits for the measurement to complete all steps and averages and 
		/// make the results available.
		/// This function should be called immediately after the call to the 
		/// trigger function (afMeasureFSTDll_Measurement_Start) 
		/// otherwise the Impulse responsess(s) might be 
		/// "missed".
		/// </remarks>
		public void WaitComplete(System.Int32 timeoutMilliSecs)
		{
			// Call this straight after Start and the trigger so a step is not missed; an
			// out-of-range timeout raises WaitCompleteTimeoutOutOfRange.
			Utility.CheckError(Imports.afMeasureFSTDll_Measurement_WaitComplete(Handle, timeoutMilliSecs));
		}
			

		/// <summary>
		///  Gets whether results are available for this measurement.
		/// </summary>
		public System.Boolean ResultsAvailable
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Measurement_ResultsAvailable_Get(Handle, out tmpRetVal));
				return tmpRetVal == 0 ? false : true;
			}		
			
		}
		
		/// <summary>
		///  Gets whether new results are available for this measurement.
		/// </summary>
		/// <remarks>
		/// This gets a flag that indicates whether a new set of results
		/// have been made available for the measurement.
		/// </remarks>
		public System.Boolean NewResultsAvailable
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Measurement_NewResultsAvailable_Get(Handle, out tmpRetVal));
				return tmpRetVal == 0 ? false : true;
			}		
			
		}
		
			
		
		
		/// <summary>
		/// Sets the FDQ filename to be set for the next measurement.
		/// </summary>
		public void SetAIQFilename(System.String filename)
		{
			// The path is handed over as given; a null or unusable name is left for the native
			// side to reject.
			Utility.CheckError(Imports.afMeasureFSTDll_AIQFilename_Set(Handle, filename));
		}
		
		private int GetAIQFilenameLength()
		{
			int tmpLength;
			Utility.CheckError(Imports.afMeasureFSTDll_AIQFilename_GetLength(Handle, out tmpLength));
			return tmpLength;
		}
		
		/// <summary>
		/// Gets the FDQ filename used for the last measurement.
		/// </summary>
		public System.String GetAIQFilename()
		{
			// One extra character is reserved for the native terminator. For example, a
			// 12-character name gives a capacity of 13, and that capacity is passed as the buffer
			// size.
			StringBuilder dotNetString = new StringBuilder(GetAIQFilenameLength()+1);
			Utility.CheckError(Imports.afMeasureFSTDll_AIQFilename_Get(Handle, dotNetString, dotNetString.Capacity));
			return dotNetString.ToString();
		}
		
		/// <summary>
		/// Sets the Arrays of Rx frequencies associated with each step.
		/// </summary>
		public void SetRxFrequencies(System.Double[] frequencies)
		{
			// The array length is passed alongside the data, so a null array throws
			// NullReferenceException here before the native call.
			Utility.CheckError(Imports.afMeasureFSTDll_RxFrequencies_Set(Handle, frequencies, frequencies.Length));
		}
		
		private int GetRxFrequenciesLength()
		{
			int tmpLength;
			Utility.CheckError(Imports.afMeasureFSTDll_RxFrequencies_GetLength(Handle, out tmpLength));
			return tmpLength;
		}
		
		/// <summary>
		/// Gets the Array of Rx frequencies associated with each step.
		/// </summary>
		public System.Double[] GetRxFrequencies()
		{
			// The length is read first and the buffer sized to match. If the list changes between
			// the two calls, the second call sees a stale length.
			double[] dotNetArray = new double[GetRxFrequenciesLength()];
			Utility.CheckError(Imports.afMeasureFSTDll_RxFrequencies_Get(Handle, dotNetArray, dotNetArray.Length));
			return dotNetArray;
		}
		
		/// <summary>
		/// Sets the Arrays of Rx levels associated with each step.
		/// </summary>
		public void SetRxLevels(System.Single[] levels)
		{
			// A null array throws before the native call; values out of range come back as
			// RxLevelOutOfRange.
			Utility.CheckError(Imports.afMeasureFSTDll_RxLevels_Set(Handle, levels, levels.Length));
		}
		
		private int GetRxLevelsLength()
		{
			int tmpLength;
			Utility.CheckError(Imports.afMeasureFSTDll_RxLevels_GetLength(Handle, out tmpLength));
			return tmpLength;
		}
		
		/// <summary>
		/// Gets the Array of Rx levels associated with each step.
		/// </summary>
		public System.Single[] GetRxLevels()
		{
			// The buffer is sized from a separate length query; a length of zero gives an empty
			// array.
			float[] dotNetArray = new float[GetRxLevelsLength()];
			Utility.CheckError(Imports.afMeasureFSTDll_RxLevels_Get(Handle, dotNetArray, dotNetArray.Length));
			return dotNetArray;
		}
		
		/// <summary>
		/// Sets the Arrays of Tx frequencies associated with each step.
		/// </summary>
		public void SetTxFrequencies(System.Double[] frequencies)
		{
			// A null array throws before the native call; values out of range come back as
			// TxFrequencyOutOfRange.
			Utility.CheckError(Imports.afMeasureFSTDll_TxFrequencies_Set(Handle, frequencies, frequencies.Length));
		}
		
		private int GetTxFrequenciesLength()
		{
			int tmpLength;
			Utility.CheckError(Imports.afMeasureFSTDll_TxFrequencies_GetLength(Handle, out tmpLength));
			return tmpLength;
		}
		
		/// <summary>
		/// Gets the Array of Tx frequencies associated with each step.
		/// </summary>
		public System.Double[] GetTxFrequencies()
		{
			// The buffer is sized from a separate length query, so a list set between the two
			// calls can make the sizes differ.
			double[] dotNetArray = new double[GetTxFrequenciesLength()];
			Utility.CheckError(Imports.afMeasureFSTDll_TxFrequencies_Get(Handle, dotNetArray, dotNetArray.Length));
			return dotNetArray;
		}
		
		/// <summary>
		/// Sets the Arrays of Tx levels associated with each step.
		/// </summary>
		public void SetTxLevels(System.Single[] levels)
		{
			// A null array throws before the native call; values out of range come back as
			// TxLevelOutOfRange.
			Utility.CheckError(Imports.afMeasureFSTDll_TxLevels_Set(Handle, levels, levels.Length));
		}
		
		private int GetTxLevelsLength()
		{
			int tmpLength;
			Utility.CheckError(Imports.afMeasureFSTDll_TxLevels_GetLength(Handle, out tmpLength));
			return tmpLength;
		}
		
		/// <summary>
		/// Gets the Array of Tx levels associated with each step.
		/// </summary>
		public System.Single[] GetTxLevels()
		{
			// The buffer is sized from a separate length query; a length of zero gives an empty
			// array.
			float[] dotNetArray = new float[GetTxLevelsLength()];
			Utility.CheckError(Imports.afMeasureFSTDll_TxLevels_Get(Handle, dotNetArray, dotNetArray.Length));
			return dotNetArray;
		}
		
		/// <summary>
		/// Gets or sets the measurement's step length in samples.
		/// </summary>
		public System.Double StepLength
		{
			get
			{
				
				double tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_StepLength_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// The value is in samples, held as a double; an invalid value raises
				// StepLengthOutOfRange.
				Utility.CheckError(Imports.afMeasureFSTDll_StepLength_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Gets or sets the device's measurement length in samples.
		/// </summary>
		public System.Double MeasLength
		{
			get
			{
				
				double tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_MeasLength_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// An invalid value raises MeasurementLengthOutOfRange.
				Utility.CheckError(Imports.afMeasureFSTDll_MeasLength_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Gets or sets the measurement's sample offset within a step.
		/// </summary>
		public System.Double MeasOffset
		{
			get
			{
				
				double tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_MeasOffset_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// This is the start of the measurement window inside each step; an invalid value
				// raises MeasurementOffsetOutOfRange.
				Utility.CheckError(Imports.afMeasureFSTDll_MeasOffset_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Gets or sets the step mode used for phase "IF" referencing.
		/// </summary>
		/// <remarks>
		/// This setting can be used to specify that the phase results
		/// for the test step be referenced to the preceeding step have, such 
		/// that there will be no jump in "IF" phase at the ref-step to test-step
		/// boundary. The step modes available are as follows:
		/// <list type="bullet">
		///    <item>
		///		<description>
		///      Interval2 : results in phase referencing for test-step steps with 
		///      ref-steps
		///	   </description>
		///	  </item>
		///    <item>
		///		<description>
		///      Interval2Offset1 : results in phase referencing for ref-step steps 
		///                         with test-steps
		///	   </description>
		///	  </item>
		///    <item>
		///		<description>
		///      none : results in no adjustments
		///	   </description>
		///	  </item>
		/// </list>
		/// In all cases, the phase adjustment is performed by adjusting phase 
		/// data of one step so as to remove any phase jump resulting from
		/// an RF carrier change.
		/// </remarks>
		public FSTPhaseReferenceStepMode PhaseReferenceStepMode
		{
			get
			{
				
				FSTPhaseReferenceStepMode tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Phase_ReferenceStepMode_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// Only Interval2 and Interval2Offset1 change the phase results; an unknown value
				// raises InvalidPhaseReferenceStepMode.
				Utility.CheckError(Imports.afMeasureFSTDll_Phase_ReferenceStepMode_Set(Handle, value));
			}
		}
		
		
		/// <summary>
		/// Gets or sets the measurement IQ and amplitude 
		/// (if enabled) capture sampling frequency in Hz.
		/// </summary>
		public System.Double SamplingFrequency
		{
			get
			{
				
				double tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_SamplingFrequency_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// An invalid rate raises SamplingFreqOutOfRange.
				Utility.CheckError(Imports.afMeasureFSTDll_SamplingFrequency_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Gets or sets the measurement trigger.
		/// </summary>
		public FSTTriggerSource TriggerSource
		{
			get
			{
				
				FSTTriggerSource tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_Source_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// TriggerExternalSource, TriggerInternalSource and the burst settings only matter
				// for the matching source chosen here.
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_Source_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Gets or sets the measurement trigger delay time
		/// </summary>
		public System.Double TriggerDelay
		{
			get
			{
				
				double tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_Delay_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// An invalid delay raises TriggerDelayOutOfRange.
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_Delay_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Gets or sets external trigger source.
		/// </summary>
		public TriggerExternalSource TriggerExternalSource
		{
			get
			{
				
				TriggerExternalSource tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_ExternalSource_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_ExternalSource_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Gets or sets the RF signal envelope power burst type used for triggering.
		/// </summary>
		public BurstTriggerType TriggerBurstTriggerType
		{
			get
			{
				
				BurstTriggerType tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_BurstTriggerType_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_BurstTriggerType_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Gets or sets the burst RF trigger level. 
		/// </summary>
		public System.Single TriggerLevel
		{
			get
			{
				
				float tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_Level_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// This level is used with the Burst trigger source; an invalid value raises
				// TriggerLevelOutOfRange.
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_Level_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Gets or sets the burst RF trigger detector time constant
		/// </summary>
		public System.Single TriggerTimeConstant
		{
			get
			{
				
				float tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_TimeConstant_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_TimeConstant_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Gets or sets the trigger logic polarity.
		/// </summary>
		public TriggerPolarity TriggerPolarity
		{
			get
			{
				
				TriggerPolarity tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_Polarity_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_Polarity_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Gets the measurement's trigger capture timeout in ms.
		/// </summary>
		public System.Int32 TriggerTimeout
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_Timeout_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// This setter exists despite the summary saying the property is read-only; an
				// invalid value raises TriggerTimeoutOutOfRange.
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_Timeout_Set(Handle, value));
			}
		}
		
		/// <summary>
		/// Gets or sets the measurement's filter type
		/// </summary>
		public FSTFilterType FilterType
		{
			get
			{
				
				FSTFilterType tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_FilterType_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_FilterType_Set(Handle, value));
			}
		}		
		
		/// <summary>
		/// Gets the various total RF input loss or output gain (to the reference plane of 
		/// the rf connector on the test set) of all channels.
		/// </summary>
		/// <remarks>
		/// These are loss for Rx channels, and gain (or negative loss) for Tx channels. These are the sum 
		/// of the user defined input and output losses and the hardware optimizations loss.
		/// chans
		/// </remarks>
		public System.Single[] GetTotalInputOffsets()
		{
			// The array is sized from its own length query, with one entry per channel.
			float[] dotNetArray = new float[GetTotalInputOffsetsLength()];
			Utility.CheckError(Imports.afMeasureFSTDll_TotalInputOffsets_Get(Handle, dotNetArray, dotNetArray.Length));
			return dotNetArray;
		}
		
		private int GetTotalInputOffsetsLength()
		{
			int tmpLength;
			Utility.CheckError(Imports.afMeasureFSTDll_TotalInputOffsets_GetLength(Handle, out tmpLength));
			return tmpLength;
		}		
		
		
		/// <summary>
		/// Gets the various total RF input loss or output gain (to the reference plane of 
		/// the rf connector on the test set) of all signal generator channels.
		/// </summary>
		/// <remarks>
		/// These are loss for Rx channels, and gain (or negative loss) for Tx channels. These are the sum 
		/// of the user defined input and output losses and the hardware optimizations loss.
		/// chans
		/// </remarks>
		public System.Single[] GetTotalOutputOffsets()
		{
			// The array is sized from its own length query, with one entry per signal generator
			// channel.
			float[] dotNetArray = new float[GetTotalOutputOffsetsLength()];
			Utility.CheckError(Imports.afMeasureFSTDll_TotalOutputOffsets_Get(Handle, dotNetArray, dotNetArray.Length));
			return dotNetArray;
		}
		
		private int GetTotalOutputOffsetsLength()
		{
			int tmpLength;
			Utility.CheckError(Imports.afMeasureFSTDll_TotalOutputOffsets_GetLength(Handle, out tmpLength));
			return tmpLength;
		}		
		
		
		/// <summary>
		/// Reset the measurement parameters and clears the results.
		/// </summary>
		/// <remarks>
		/// This sets the measurement parameters to a default Requiring th
		/// measurement to be re-started.
		/// </remarks>
		public void Reset()
		{
			// The parameters return to their defaults, so Start must be called again before new
			// results appear.
			Utility.CheckError(Imports.afMeasureFSTDll_Measurement_Reset(Handle));
		}	
		
		/// <summary>
		/// Gets the previous measurement results set.
		/// </summary>
		/// <remarks>
		/// A client may obtain the previous measurement results set (i.e. for 
		/// the previous measurement case) for a measurement object while 
		/// the measurement object is running a subsequent measurement. The 
		/// client might then take their time reading/exporting/processing 
		/// the previous results while the measurement engine has the freedom 
		/// to get on with making new measurements, etc. This can be very handy
		/// for synchronous tasks.
		/// The results set handle returned is guaranteed to remain valid until 
		/// the measurement is released or another subsequent measurement is 
		/// run.
		/// </remarks>
		public FSTResults GetResultsSet()
		{
			IntPtr tmpRetVal;
			Utility.CheckError(Imports.afMeasureFSTDll_Measurement_ResultsSet_Get(Handle, out tmpRetVal));
			// The returned wrapper is only usable until the measurement is released or another
			// measurement runs.
			return new FSTResults(this, tmpRetVal);
		}
		
		/// <summary>
		/// Gets the capture state of the RF signal.
		/// </summary>
		/// <remarks>
		/// This does not result in an instrument capture being made - the 
		/// state just reflects the result of the last measurement.
		/// </remarks>	
		public CaptureState CaptureState
		{
			get
			{
				CaptureState tmpRetVal;
				// This reports the state from the last measurement and does not start a capture.
				Utility.CheckError(Imports.afMeasureFSTDll_Measurement_CaptureState_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
		}	
		/// <summary>
		/// Sets user data to be associated with a particular measurement.
		/// </summary>
		/// <remarks>
		/// In C++ the user data field is defined to be a pointer, 
		/// which allows, for example, a pointer to a structure
		/// or collection of
		/// measurement data to be associated with the measurement.
		/// </remarks>
		public void SetUserData(object userData)
		{
			
			// The object is turned into a pointer for native storage, and the UserData getter
			// reverses that conversion.
			Utility.CheckError(Imports.afMeasureFSTDll_UserData_Set(Handle, ConvertUserObjectToIntPtr(userData)));
		}	
		
		
		/// <summary>
		/// Gets or sets the modulation depth to be set for the next measurement.
		/// </summary>
		public System.Int32 AMModulationDepth
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_AM_ModulationDepth_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// This applies to the next measurement when the modulation source is AM; an
				// invalid value raises AMModulationDepthOutOfRange.
				Utility.CheckError(Imports.afMeasureFSTDll_AM_ModulationDepth_Set(Handle, value));
			}
		}		
		
		/// <summary>
		/// Gets or sets the modulation rate to be set for the next measurement.
		/// </summary>
		public System.Int32 AMModulationRate
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_AM_ModulationRate_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// This applies to the next measurement when the modulation source is AM; an
				// invalid value raises AMModulationRateOutOfRange.
				Utility.CheckError(Imports.afMeasureFSTDll_AM_ModulationRate_Set(Handle, value));
			}
		}		
		
		
		/// <summary>
		/// Gets or sets a FST specific digitizer mode.
		/// </summary>
		public FSTDigitizerOptimizerMode DigitizerOptimizerMode
		{
			get
			{
				
				FSTDigitizerOptimizerMode tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_DigitizerOptimizerMode_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// LevelAndFreq needs input above the digitizer minimum, while DynamicRangeAndFreq
				// is meant for low-power input.
				Utility.CheckError(Imports.afMeasureFSTDll_DigitizerOptimizerMode_Set(Handle, value));
			}
		}		
		
		/// <summary>
		/// Gets or sets the signal generator leveling and digitizer dynamic range headroom.
		/// </summary>
		public System.Single HeadroomLevel
		{
			get
			{
				
				float tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_HeadroomLevel_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_HeadroomLevel_Set(Handle, value));
			}
		}		
		
		/// <summary>
		/// Gets or sets the IQ resolution.
		/// </summary>
		public FSTIQResolution IQResolution
		{
			get
			{
				
				FSTIQResolution tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_IQResolution_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_IQResolution_Set(Handle, value));
			}
		}		
		
		/// <summary>
		/// Gets or sets the modulation source to use for the next measurement.
		/// </summary>
		public FSTModulationSource ModulationSource
		{
			get
			{
				
				FSTModulationSource tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_ModulationSource_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// ARB and AM each rely on their own settings, such as an ARB file or
				// AMModulationDepth and AMModulationRate.
				Utility.CheckError(Imports.afMeasureFSTDll_ModulationSource_Set(Handle, value));
			}
		}		
		
		/// <summary>
		/// Gets the number of Digitizer channels to be used for the next measurement.
		/// </summary>
		public System.Int32 OptimizedDigitizerChannels
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_OptimizedDigitizerChannels_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			
		}		
		
		/// <summary>
		/// Gets the number of Signal Generator channels to be used for the next measurement.
		/// </summary>
		public System.Int32 OptimizedSigGenChannels
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_OptimizedSigGenChannels_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			
		}
		
		/// <summary>
		/// Gets or sets the units of the phase result data.
		/// </summary>
		public PhaseUnits PhaseAxisUnits
		{
			get
			{
				
				PhaseUnits tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Phase_AxisUnits_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_Phase_AxisUnits_Set(Handle, value));
			}
		}		
		
		/// <summary>
		/// Gets or sets the phase unwrapped enabled state
		/// </summary>
		/// <remarks>
		/// <para>
		///      Sets whether phase data should be unwrapped (where achieveable).
		/// </para>
		/// <para>
		///      Phase information for tests with multiple channel-switching may be ambiguous. In some cases 
		///    this ambiguity may be resolved.  In these cases, results will be left unwrapped if this 
		///    setting is disabled (the default setting), or the resulting values may be corrected by 
		///    appropriate multiples of 360 degrees or 2 pi if enabled.
		/// </para>
		/// </remarks>
		public System.Boolean PhaseUnwrapped
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Phase_Unwrapped_Get(Handle, out tmpRetVal));
				return tmpRetVal == 0 ? false : true;
			}
			set
			{
				
				// True is sent as -1 and false as 0; unwrapping is applied only where the native
				// side can resolve the ambiguity.
				Utility.CheckError(Imports.afMeasureFSTDll_Phase_Unwrapped_Set(Handle, value == false ? 0 : -1));
			}
		}
		
		/// <summary>
		/// Gets or sets the RF pre-amp enabled state.
		/// </summary>	
		public System.Boolean RFPreAmpEnabled
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_RFPreAmp_Enabled_Get(Handle, out tmpRetVal));
				return tmpRetVal == 0 ? false : true;
			}
			set
			{
				
				Utility.CheckError(Imports.afMeasureFSTDll_RFPreAmp_Enabled_Set(Handle, value == false ? 0 : -1));
			}
		}
		
		/// <summary>
		/// Gets or sets the start channel to be used for the next measurement.
		/// </summary>
		public System.Int32 StartChannel
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_StartChannel_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// An invalid channel raises StartChannelOutOfRange.
				Utility.CheckError(Imports.afMeasureFSTDll_StartChannel_Set(Handle, value));
			}
		}		
		
		/// <summary>
		/// Gets or sets the train uncalibrated IF frequency enable state.
		/// </summary>
		public System.Boolean TrainRfLevels
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_TrainRfLevels_Get(Handle, out tmpRetVal));
				return tmpRetVal == 0 ? false : true;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_TrainRfLevels_Set(Handle, value == false ? 0 : -1));
			}
		}		
		
		/// <summary>
		/// Gets or sets the internal trigger source .
		/// </summary>
		public FSTTriggerInternalSource TriggerInternalSource
		{
			get
			{
				
				FSTTriggerInternalSource tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_InternalSource_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_Trigger_InternalSource_Set(Handle, value));
			}
		}		
		
		/// <summary>
		/// Gets or sets the fixed steped tuning mode.
		/// </summary>
		public FSTTuningStepMode TuningStepMode
		{
			get
			{
				
				FSTTuningStepMode tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_TuningStepMode_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// The enum values do not follow declaration order: AutoInsert is 0 and None is 1.
				Utility.CheckError(Imports.afMeasureFSTDll_TuningStepMode_Set(Handle, value));
			}
		}		
		
		/// <summary>
		/// Gets or sets the number of fixed steps for the next measurement.
		/// </summary>
		public System.Int32 TuningSteps
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_TuningSteps_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// An invalid count raises TuningStepsOutOfRange.
				Utility.CheckError(Imports.afMeasureFSTDll_TuningSteps_Set(Handle, value));
			}
		}		
		
		
		/// <summary>
		/// Gets or sets the Digitizer enabled state.
		/// </summary>
		public System.Boolean DigitizerEnabled
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_DigitizerEnabled_Get(Handle, out tmpRetVal));
				return tmpRetVal == 0 ? false : true;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_DigitizerEnabled_Set(Handle, value == false ? 0 : -1));
			}
		}		
		
		/// <summary>
		/// Gets or sets the signal generator enabled state.
		/// </summary>
		public System.Boolean SigGenEnabled
		{
			get
			{
				
				int tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_SigGenEnabled_Get(Handle, out tmpRetVal));
				return tmpRetVal == 0 ? false : true;
			}		
			set
			{
				Utility.CheckError(Imports.afMeasureFSTDll_SigGenEnabled_Set(Handle, value == false ? 0 : -1));
			}
		}		
		
		/// <summary>
		/// Gets or sets IQ Mode.
		/// </summary>
		public FSTIQDataMode IQDataMode
		{
			get
			{
				
				FSTIQDataMode tmpRetVal;
				Utility.CheckError(Imports.afMeasureFSTDll_IQDataMode_Get(Handle, out tmpRetVal));
				return tmpRetVal;
			}		
			set
			{
				// With None, no IQ data is stored, and the IQ getters can then raise
				// IQDataNotAvailable.
				Utility.CheckError(Imports.afMeasureFSTDll_IQDataMode_Set(Handle, value));
			}
		}
		
	}
	
}
