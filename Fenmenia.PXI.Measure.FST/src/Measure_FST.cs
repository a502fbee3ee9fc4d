using System;
using Fenmenia.PXI.Measure.Common;

namespace Fenmenia.PXI.Measure
{
	// types
	
	/// <summary>
	/// Describes the error codes returned from the measurement
	/// software when an error occurs.
	/// </summary>
	public enum FSTError
	{
		/// <summary>
		/// Warning - Arbitrary Signal Generator IF center frequency not valid.
		/// </summary>
		SigGenNotAvailable = -16384,
		/// <summary>
		/// Warning - SigGenMode configured erroneously.
		/// </summary>
		InvalidSigGenConfiguration = -16385,
		/// <summary>
		/// Warning - Receiver frequency not valid.
		/// </summary>
		DigitizerNotAvailable = -16386,
		/// <summary>
		/// Warning - Inconsistent Receiver Configuration.
		/// </summary>
		InvalidDigitizerConfiguration = -16387,
		/// <summary>
		/// Warning could not verify measurement configuration.
		/// </summary>
		InvalidUserConfiguration = -16388,
		/// <summary>
		/// Warning - Some Arbitrary Generator IF frequencies not valid.
		/// </summary>
		DigitizerSigGenNotAvailable = -16389,
		/// <summary>
		/// Warning - Input loss value is invalid.
		/// </summary>
		InputLossOutOfRange = -16391,
		/// <summary>
		/// Warning - Output loss value is invalid.
		/// </summary>
		OutputLossOutOfRange = -16392,
		/// <summary>
		/// Warning - Trigger level value is invalid.
		/// </summary>
		TriggerLevelOutOfRange = -16393,
		/// <summary>
		/// Warning - Start channel value is invalid.
		/// </summary>
		StartChannelOutOfRange = -16395,
		/// <summary>
		/// Warning - Rx frequency value is invalid.
		/// </summary>
		RxFrequencyOutOfRange = -16400,
		/// <summary>
		/// Warning - Rx level value is invalid.
		/// </summary>
		RxLevelOutOfRange = -16401,
		/// <summary>
		/// Warning - Tx frequency value is invalid.
		/// </summary>
		TxFrequencyOutOfRange = -16402,
		/// <summary>
		/// Warning - Tx level value is invalid.
		/// </summary>
		TxLevelOutOfRange = -16403,
		/// <summary>
		/// Warning - Wait Armed Trigger timeout value is invalid.
		/// </summary>
		WaitArmedTimeoutOutOfRange = -16405,
		/// <summary>
		/// Warning - Wait Complete timeout value is invalid.
		/// </summary>
		WaitCompleteTimeoutOutOfRange = -16406,
		/// <summary>
		/// Warning  Measurement step length value is invalid.
		/// </summary>
		StepLengthOutOfRange = -16408,
		/// <summary>
		/// Warning  Measurement length value is invalid.
		/// </summary>
		MeasurementLengthOutOfRange = -16409,
		/// <summary>
		/// Warning  Measurement offset value is invalid.
		/// </summary>
		MeasurementOffsetOutOfRange = -16410,
		/// <summary>
		/// Warning - Sample frequency is invalid.
		/// </summary>
		SamplingFreqOutOfRange = -16411,
		/// <summary>
		/// Warning - Measurement Trigger Mode is invalid.
		/// </summary>
		InvalidMeasurementTriggerMode = -16412,
		/// <summary>
		/// Warning - Measurement Tuning Step Mode is invalid.
		/// </summary>
		InvalidMeasurementTuningStepMode = -16414,
		/// <summary>
		/// Warning - Tuning step value is invalid.
		/// </summary>
		TuningStepsOutOfRange = -16415,
		/// <summary>
		/// Warning - Could not load ARB file.
		/// </summary>
		ARBFileLoad = -16420,
		/// <summary>
		/// Warning - Trigger Source value is invalid.
		/// </summary>
		InvalidTriggerSource = -16421,
		/// <summary>
		/// Warning - Internal Trigger Source value is invalid.
		/// </summary>
		InvalidInternalTriggerSource = -16422,
		/// <summary>
		/// Warning - IQ resolution value is invalid.
		/// </summary>
		InvalidIQResolution = -16423,
		/// <summary>
		/// Warning - Maximum channels exceeded for signal generator.
		/// </summary>
		SigGenMaxChannelsExceeded = -16424,
		/// <summary>
		/// Warning - Maximum channels exceeded for digitizer.
		/// </summary>
		DigitizerMaxChannelsExceeded = -16425,
		/// <summary>
		/// Warning - Trigger Delay not valid.
		/// </summary>
		TriggerDelayOutOfRange = -16426,
		/// <summary>
		/// Warning - Modulation Source value is invalid.
		/// </summary>
		InvalidModulationSource = -16427,
		/// <summary>
		/// Warning - Trigger Timeout value is invalid.
		/// </summary>
		TriggerTimeoutOutOfRange = -16428,
		/// <summary>
		/// Warning - IQ Data is not available.
		/// </summary>
		IQDataNotAvailable = -16429,
		/// <summary>
		/// Warning - AM Modulation depth value is invalid.
		/// </summary>
		AMModulationDepthOutOfRange = -16430,
		/// <summary>
		/// Warning - AM Modulation rate value is invalid.
		/// </summary>
		AMModulationRateOutOfRange = -16431,
		/// <summary>
		/// Error found while loading Arb File.
		/// </summary>
		ARBFilePlay = -16432,
		/// <summary>
		/// Warning - Call back function setup returned error.
		/// </summary>
		DutControlSetupCallbackReturnedError = -16433,
		/// <summary>
		/// Warning - Call back function start returned error.
		/// </summary>
		DutControlStartCallbackReturnedError = -16434,
		/// <summary>
		/// Warning - Call back function running returned error.
		/// </summary>
		DutControlRunningCallbackReturnedError = -16435,
		/// <summary>
		/// Warning - Call back function results returned error.
		/// </summary>
		DutControlResultsCallbackReturnedError = -16436,
		/// <summary>
		/// Warning - Digitizer Optimizer Mode value is invalid.
		/// </summary>
		InvalidDigitizerOptimizerMode = -16438,
		/// <summary>
		/// Warning sequence not running.
		/// </summary>
		SequenceNotRunning = -16439,
		/// <summary>
		/// Warning - Polar Align Analysis Library was wrong version or not found.
		/// </summary>
		InvalidPolarAlignAnalysisLibraryVersion = -16440,
		/// <summary>
		/// Warning - Phase reference Step Mode value is invalid.
		/// </summary>
		InvalidPhaseReferenceStepMode = -16441,
		/// <summary>
		/// Warning - Filter Type value is invalid.
		/// </summary>
		InvalidFilterType = -16442,
		/// <summary>
		/// Warning - IQ Data Mode value is invalid.
		/// </summary>
		InvalidIQDataMode = -16443,

	}	
	
	#region "Aliases for measurement ID's"
	/// <summary>
	/// Describes the measurement ID used for getting a measurement
	/// enabled status
	/// </summary>
	public enum FSTMeasId
	{
		/// <summary>
		/// Specifies that IQ data should be captured for analysis.
		/// </summary>
		IQData = -2,
		/// <summary>
		/// Specifies all measurement modes.
		/// </summary>
		All = -1,
		/// <summary>
		/// Specifies power.
		/// </summary>
		Power = 0,
		/// <summary>
		/// Specifies phase.
		/// </summary>
		Phase = 1,
		/// <summary>
		/// Specifies frequency error.
		/// </summary>
		FreqError = 2
	}
	#endregion	

	/// <summary>
	/// Describes the possible types of trigger, where trigger 
	/// type specifies the source to trigger upon to start the measurement.
	/// </summary>
	/// <remarks>
	/// <para>
	/// When the source is burst, the burst rf power level is sensed to generate 
	/// a trigger event to "Arm" the measurement. When the source is external, 
	/// the external source trigger selects the triggering source line to be used
	/// </para>
	/// <para>
	/// When external is selected, an external TTL type input (rear SMB input, or a 10 MHz reference 
	/// synchronization line on a test set chassis) is used to ARM the measurement.
	/// A TTL high-to-low transition signals the arm event, i.e. the measurement engine arms 
	/// the measurement, effectively "waiting" for a TTL signal high-to-low transition before 
	/// making the first digitizer channel measurement.
	/// </para>
	/// <para>
	/// For the immediate setting the measurement engine arms (i.e. the measurement 
	/// waits for a trigger) and then 
	/// immediately emits a soft trigger event to start the measurement.
	/// </para>
	/// </remarks>
	public enum FSTTriggerInternalSource
	{
		/// <summary>
		/// The TTL type, external, input PXI trigger bus line 0
		/// </summary>
		PXI_TRIG_0,
		/// <summary>
		/// The TTL type, external, input PXI trigger bus line 1
		/// </summary>
		PXI_TRIG_1,
		/// <summary>
		/// The TTL type, external, input PXI trigger bus line 2
		/// </summary>
		PXI_TRIG_2,
		/// <summary>
		/// The TTL type, external, input PXI trigger bus line 3
		/// </summary>
		PXI_TRIG_3,
		/// <summary>
		/// The TTL type, external, input PXI trigger bus line 4
		/// </summary>
		PXI_TRIG_4,
		/// <summary>
		/// The TTL type, external, input PXI trigger bus line 5
		/// </summary>
		PXI_TRIG_5,
		/// <summary>
		/// The TTL type, external, input PXI trigger bus line 6
		/// </summary>
		PXI_TRIG_6,
		/// <summary>
		/// The TTL type, external, input PXI trigger bus line 7
		/// </summary>
		PXI_TRIG_7,
		/// <summary>
		///	Front Panel's SMB Connector
		/// </summary>
		FRONT_SMB
	}
	
	/// <summary>
	/// Describes the possible types of trigger for a measurement.
	/// </summary>
	public enum FSTTriggerSource
	{
		/// <summary>
		/// An RF power level burst in the received signal wil 
		/// cause the measurement to start. 
		/// </summary>
		Burst,
		/// <summary>
		/// The measurement will start immediately.
		/// </summary>
		Immediate,
		/// <summary>
		/// An external TTL trigger will start the measurement.
		/// </summary>
		External
	}
	
	/// <summary>
	/// Describes the possible options for tuning step mode.
	/// </summary>
	public enum FSTTuningStepMode
	{
		/// <summary>
		/// Specifies that tuning is off.
		/// </summary>
		None = 1,
		/// <summary>
		/// Specifies that tuning steps are automatically inserted at the end
		/// of the step list.
		/// </summary>
		AutoInsert = 0,
		/// <summary>
		/// Specifies that the last step is the tuning step. 
		/// </summary>
		LastStepIsTuningStep = 2
	}
	
	/// <summary>
	/// Describes the possible options for digitizer optimizer mode.
	/// </summary>
	public enum FSTDigitizerOptimizerMode
	{
		/// <summary>
		/// Specifies that the input level is adjusted to centre around
		/// the digitizer. This mode will only work with test set input 
		/// levels above the minimum required to power all digitizers, typically -20dBm.
		/// </summary>
		LevelAndFreq= 1,
		/// <summary>
		/// Specifies that the input level is left unadjusted and all 
		/// digitizers are used. This mode will only work devices with
		/// low input power, below the minimum required to power all digitizers.
		/// </summary>
		DynamicRangeAndFreq = 2,
	}
	
	/// <summary>
	/// Describes the possible options for IQ resolution.
	/// </summary>
	public enum FSTIQResolution
	{
		/// <summary>
		/// Specifies that measurement will use a fixed IQ resolution of 16-bit.
		/// </summary>
		IQResolution_16Bit = 0,
		/// <summary>
		/// Specifies that measurement will use an automatically optimised IQ resolution.
		/// </summary>
		IQResolution_Auto
	}
	
	/// <summary>
	/// Describes the possible options for modulation source.
	/// </summary>
	public enum FSTModulationSource
	{
		/// <summary>
		/// Specifies a CW (unmodulated) test signal.
		/// </summary>
		CW = 0,
		/// <summary>
		/// Specifies a custom (ARB) test signal.
		/// </summary>
		ARB,
		/// <summary>
		/// Specifies an AM test signal.
		/// </summary>
		AM
	}
	
	/// <summary>
	/// Describes the possible options for phase referencing step 
	/// settings (only applicable for interleaved measurements).
	/// </summary>
	public enum FSTPhaseReferenceStepMode
	{
		/// <summary>
		/// Specifies that phase results are not referenced.
		/// </summary>
		None = 0,
		/// <summary>
		/// Specifies that phase results are referenced interleaved channels.
		/// </summary>
		Interval2,
		/// <summary>
		/// Specifies that phase results are referenced interleaved channels, offset by 1.
		/// </summary>
		Interval2Offset1
	}
	
	/// <summary>
	/// Describes the options for filter types.
	/// </summary>
	public enum FSTFilterType
	{
		/// <summary>
		/// Specifies no custom filter type.
		/// </summary>
		None = 0,

		/// <summary>
		/// Specifies UMTS custom filter type.
		/// </summary>
		UMTS  = 1,

		/// <summary>
		/// Specifies Cdma2000 custom filter type.
		/// </summary>
		Cdma2000  = 2
	}
	
	/// <summary>
	/// Describes the options for capturing of IQ data.
	/// </summary>
	/// <remarks>
	/// This is for low level direct access.
	/// </remarks>
	public enum FSTIQDataMode
	{
		/// <summary>
		/// Should not store IQ Data.
		/// </summary>
		None = 0,
		
		/// <summary>
		/// Should always store IQ Data.
		/// </summary>
		Always = 1
	}

	
	/// <summary>
	/// When using the automated DUT control supply this enumeration details the reason behind each cal
	/// back.
	/// </summary>
	public enum FSTDUTControlMode
	{
		/// <summary>
		/// Setup callback
		/// </summary>
		Setup = 0, 
		/// <summary>
		/// Start callback
		/// </summary>
		Start = 1, 
		/// <summary>
		/// Running callback
		/// </summary>
		Running = 2, 
		/// <summary>
		/// Results callback
		/// </summary>
		Complete = 3
	}

	/// <summary>
	/// An exception to be thrown for any error codes from the FST software.
	/// </summary>
	public class FSTErrorException : MeasurementException
	{
		/// <summary>
		/// The native code is kept as-is, so callers can switch on the exact FSTError value.
		/// </summary>
		FSTError errorCode;
		
		/// <summary>
		/// Initialises the object with the error code of interest.
		/// </summary>
		/// <param name="errorCode">The corresponding error code.</param>
		public FSTErrorException(FSTError errorCode) : base(GetErrorMessage(errorCode))
		{
			// The message is looked up once in the base constructor call, before this field is
			// assigned.
			this.errorCode = errorCode;
		}
		/// <summary>
		/// Gets the error code from the native measurement software, that related to
		/// this FST Exception.
		/// </summary>
		public FSTError ErrorCode
		{
			get
			{
				return errorCode;
			}
		}
		
		private static string GetErrorMessage(FSTError error)
		{
			// The text comes from the library's own message table for the code, rather than from
			// the enum name.
			return FST.GetErrorMsg(error);
		}
	}
	
	
	/// <summary>
	/// Handles warning messages from the ICS native measurement component.
	/// </summary>
	public delegate void FSTWarningHandler( object sender, FSTWarningEventArgs args);
	
	/// <summary>
	/// Class encapsulating the event args data supplied for warning events from 
	/// the ICS measurement software.
	/// </summary>
	public class FSTWarningEventArgs : EventArgs
	{
		/// <summary>
		/// This is typed as System.Enum so one event argument can carry warnings from any
		/// measurement enum.
		/// </summary>
		System.Enum	warning;
		/// <summary>
		/// Instance constructor.
		/// </summary>
		/// <param name="warning">The warning value.</param>
		public FSTWarningEventArgs(System.Enum warning)
		{
			// No null check is made, so Warning can be null if the caller passes null.
			this.warning = warning;
		}
		
		/// <summary>
		/// Returns the warning enum.
		/// </summary>
		public System.Enum Warning
		{
			get
			{
				return warning;
			}
		}
		
	}
	
	/// <summary>
	/// Delegate for handling automated DUT control events
	/// </summary>
	public delegate float FSTDUTControlHandler( object sender, FSTDUTControlEventArgs args);
}
