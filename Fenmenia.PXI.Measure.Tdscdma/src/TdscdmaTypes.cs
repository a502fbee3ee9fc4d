/*
 * Declares the enumerations that the TD-SCDMA measurement layer exchanges with its native library
 * as plain integers, a wrapper over a native capture-data handle, an exception that carries a
 * TdscdmaError, event-argument classes for warnings and for parameter or measurement conflicts,
 * and the managed and native callback delegate types. TdscdmaCaptureData reads each value through
 * an Imports call on its Handle and passes the returned status to Utility.CheckError, so a native
 * failure reaches the caller as an exception rather than as a return code. The conflict event
 * arguments hold the same pairing of identifier and bool state that afMeasure_Conflict_Handler_t
 * delivers as two Int32 values.
 */
using System;
using Fenmenia.PXI.Measure.Common;
using Fenmenia.PXI.Measure.Common.Private;

namespace Fenmenia.PXI.Measure
{
	/*
	 * enummeration constants
	 */

	public enum TdscdmaAclrMode
	{ 
		amDefault = 0, 
		amUser = 1
	}

	public enum TdscdmaChannelStatus
	{ 
		csInactive = 0, 
		csActive = 1
	}

	public enum TdscdmaClosedLoopPowerControlSteps
	{ 
		StepBC = 0, 
		StepDE = 1, 
		StepFG = 2
	}

	public enum TdscdmaClpcFailReason
	{ 
		None = 0, 
		StepLimitsFail = 1, 
		TenStepsLimitsFail = 2
	}

	public enum TdscdmaCodeChannel
	{ 
		/// <summary>
		/// CodeChannel_All is -1, so it cannot collide with a real channel number. Real channels
		/// run from 1 to 16 and there is no zero member, so default(TdscdmaCodeChannel) is 0, which
		/// names no member.
		/// </summary>
		CodeChannel_All = -1, 
		CodeChannel_1 = 1, 
		CodeChannel_2 = 2, 
		CodeChannel_3 = 3, 
		CodeChannel_4 = 4, 
		CodeChannel_5 = 5, 
		CodeChannel_6 = 6, 
		CodeChannel_7 = 7, 
		CodeChannel_8 = 8, 
		CodeChannel_9 = 9, 
		CodeChannel_10 = 10, 
		CodeChannel_11 = 11, 
		CodeChannel_12 = 12, 
		CodeChannel_13 = 13, 
		CodeChannel_14 = 14, 
		CodeChannel_15 = 15, 
		CodeChannel_16 = 16
	}

	/// <summary>
	/// Error codes are negative and count down from -16384, while TdscdmaWarning counts up from
	/// +16384, so the sign alone separates the two groups. The sequence skips -16430, so a cast of
	/// that value names no member and prints as a bare number.
	/// </summary>
	public enum TdscdmaError
	{ 
		SamplingFrequencyOutOfRange = -16384, 
		CentreFrequencyOutOfRange = -16385, 
		InvalidTimeSlotType = -16386, 
		InvalidForceCodeGroup = -16387, 
		InvalidCodeChannel = -16388, 
		InvalidModulationType = -16389, 
		InvalidSlotFrequencyReference = -16390, 
		RefLevelOutOfRange = -16391, 
		RefLevelModeOutOfRange = -16392, 
		RFAttenuationOutOfRange = -16393, 
		InvalidSpreadingFactor = -16394, 
		InvalidSlotTimeReference = -16395, 
		MinCaptureTimeOutOfRange = -16396, 
		TriggerDelayOutOfRange = -16397, 
		TriggerLevelOutOfRange = -16398, 
		InvalidSyncMode = -16399, 
		InvalidAnalysisLibraryVersion = -16400, 
		NumCodeChannelsConfiguredOutOfRange = -16401, 
		InvalidCodeChannelStatus = -16402, 
		InvalidChannelCode = -16403, 
		InvalidCodeChannelIndex = -16404, 
		NoRisingEdge = -16405, 
		IncompleteBurst = -16406, 
		InvalidAclrFrequencies = -16407, 
		FailedToSynchronise = -16408, 
		InactiveTimeSlot = -16409, 
		ChannelIdentificationFailed = -16410, 
		InvalidFrequencyChannel = -16411, 
		SyncModeInvalidForSlotToAnalyse = -16412, 
		SlotFreqRefInvalidForSlotToAnalyse = -16413, 
		InactivePilotFreqRef = -16414, 
		InvalidSpectrumMaskType = -16415, 
		BurstRisingEdgeThresholdOutOfRange = -16416, 
		BurstFallingEdgeThresholdOutOfRange = -16417, 
		InvalidIQDataMode = -16418, 
		InvalidSyncDLCode = -16419, 
		InvalidSyncULCode = -16420, 
		InvalidScrambleCode = -16421, 
		InvalidBasicMidambleCode = -16422, 
		InvalidSyncModeForPilotTS = -16423, 
		InvalidSyncModeForDownlinkTS = -16424, 
		InvalidFreqRefForPilotTS = -16425, 
		InvalidTimeSlot = -16426, 
		InvalidTimeSlotConfig = -16427, 
		InsufficientIQPreRisingEdge = -16428, 
		InvalidSyncModeForTimeMask = -16429,
		InvalidRefDataPattern = -16431,
		BERNumBitsToCompareOutOfRange = -16432,
		InvalidDownlinkLevelSet = -16433,
		SigGenIncorrectlySetUp = -16434,
		InvalidClpcSteps = -16435,
		CannotRunWithClpcMeasurement = -16436,
		ClpcMeasurementSettingsIncorrect = -16437,
		ClpcRequiresSigGen = -16438,
		PowerControlFailed = -16439,
		PowerControlNotSupported = -16440,
		InvalidClpcMaxPowerThreshold = -16441,
		InvalidClpcMinPowerThreshold = -16442,
		NoCompatibleSigGen = -16443,
		InvalidBERAnalysisLibraryVersion = -16444,
		InvalidClpcTransientDuration = -16445,
		ULCodeNotAvailableForBER = -16446,
		BERULSlotError = -16447,
		BERTTISynchError = -16448,
		BERInvalidBasicMidambleCode = -16449,
		BERInvalidMidshifts = -16450,
		BERInvalidCRC = -16451,
		BERInvalidULChannel = -16452,
		BERMissingBurst = -16453,
		BERChannelDecodeError = -16454,
		InvalidNumberOfTransmitMaskAverages = -16455,
		BERInvalidTFC = -16456,
		FailedToSynchroniseToDownRampSignal = -16457,
		FailedToSynchroniseToUpRampSignal = -16458,
		NoChannelsDetected = -16459
	}

	public enum TdscdmaForceCodeGroup
	{ 
		SyncDLCode = 0, 
		SyncULCode = 1, 
		ScrambleCode = 2, 
		BasicMidambleCode = 3, 
		AnyCode = 4
	}

	public enum TdscdmaIQDataMode
	{ 
		None = 0,
		OnZeroSpanError = 1,
		Always = 2
	}

	public enum TdscdmaMeasId
	{ 
		/// <summary>
		/// All is -1, outside the 0 to 75 range used by the individual measurements, so it cannot
		/// be mistaken for one of them.
		/// </summary>
		All = -1, 
		CompositeReferenceIQ = 0, 
		CompositeMeasuredIQ = 1, 
		CodeDomainPower = 2, 
		CodeDomainError = 3, 
		RawSpectrum = 4, 
		SpectrumForMask = 5, 
		SpectrumMaskVsFreq = 6, 
		SpectrumMaskFailVsFreq = 7, 
		Aclr = 8, 
		Ccdf = 9, 
		CapturePowerVsTime = 10, 
		DwPtsPhaseCoding = 11, 
		TimingError = 12, 
		PeakCde = 13, 
		PeakActiveCde = 14, 
		DataPower = 15, 
		MidamblePower = 16, 
		TotalPower = 17, 
		LeftDataPower = 18, 
		RightDataPower = 19, 
		FrequencyError = 20, 
		DataIQGainImbalance = 21, 
		DataIQOriginOffset = 22, 
		DataIQSkew = 23, 
		DataRho = 24, 
		DataEvmPeak = 25, 
		DataEvmPeakPosition = 26, 
		DataEvmRms = 27, 
		DataMagnitudeErrorPeak = 28, 
		DataMagnitudeErrorPeakPosition = 29, 
		DataMagnitudeErrorRms = 30, 
		DataPhaseErrorPeak = 31, 
		DataPhaseErrorPeakPosition = 32, 
		DataPhaseErrorRms = 33, 
		MidambleIQGainImbalance = 34, 
		MidambleIQOriginOffset = 35, 
		MidambleIQSkew = 36, 
		MidambleRho = 37, 
		MidambleEvmPeak = 38, 
		MidambleEvmPeakPosition = 39, 
		MidambleEvmRms = 40, 
		MidambleMagnitudeErrorPeak = 41, 
		MidambleMagnitudeErrorPeakPosition = 42, 
		MidambleMagnitudeErrorRms = 43, 
		MidamblePhaseErrorPeak = 44, 
		MidamblePhaseErrorPeakPosition = 45, 
		MidamblePhaseErrorRms = 46, 
		MidShifts = 47, 
		DetectedChannelThreshold = 48, 
		DetectedBasicMidambleCode = 49, 
		DetectedScrambleCode = 50, 
		DetectedCodeChannels = 51, 
		OccupiedBandwidth = 52, 
		SpectrumMaskFailFreq = 53, 
		SpectrumMaskFailLevel = 54, 
		SpectrumMaskPassFail = 55, 
		SpectrumMaskRefLevel = 56, 
		EvmVsChip = 57, 
		TransmitMaskPassFail = 58, 
		TransmitMaskFailTime = 59, 
		TransmitMaskFailLevel = 60, 
		TransmitMaskOnPower = 61, 
		TransmitMaskOffPower = 62, 
		TransmitMaskLeadingOffPower = 63, 
		TransmitMaskTrailingOffPower = 64, 
		PowerForTransmitMask = 65, 
		TransmitMaskVsTime = 66, 
		TransmitMaskFailVsTime = 67, 
		PowerForTransmitMaskOnPart = 68, 
		PowerForTransmitMaskOffPart = 69,
        Ber = 70,
        ClpcAbsolutePowerVsSlot = 71,
		ClpcRelativePowerVsSlot = 72,
		ClpcPassFail = 73,
		ClpcMaxPower = 74,
		ClpcMinPower = 75
    }

	public enum TdscdmaModulationType
	{ 
		ModulationType_Qpsk = 1, 
		ModulationType_8psk = 2, 
		ModulationType_16Qam = 3
	}

	/// <summary>
	/// Value 45 has no member, so the numbering jumps from DownlinkLevel at 44 to PowerControlMode
	/// at 46.
	/// </summary>
	public enum TdscdmaParamId
	{ 
		MeasurementRunMode = 0, 
		InputOffset = 1, 
		UplinkLevel = 2, 
		HeadroomLevel = 3, 
		AttenuatorMode = 4, 
		RFPreAmpEnabled = 5, 
		RFAttenuation = 6, 
		CentreFrequency = 7, 
		MinCaptureTime = 8, 
		TriggerDelay = 9, 
		TriggerExternalSource = 10, 
		TriggerLevel = 11, 
		TriggerSource = 12, 
		TriggerPolarity = 13, 
		ChannelThreshold = 14, 
		SlotThreshold = 15, 
		SlotToAnalyse = 16, 
		SlotMaxUsersK = 17, 
		SlotFreqRef = 18, 
		SlotTimeRef = 19, 
		AutoDetectChannelConfig = 20, 
		AutoDetectChannelThreshold = 21, 
		AutoDetectBasicMidambleCode = 22, 
		ForceCodeGroup = 23, 
		SyncDLCode = 24, 
		SyncULCode = 25, 
		ScrambleCode = 26, 
		BasicMidambleCode = 27, 
		SyncMode = 28, 
		UplinkSwitchPoint = 29, 
		SpectrumFreqAxisScaleUnits = 30, 
		AclrMode = 31, 
		ChannelStatus = 32, 
		ChannelModulationType = 33, 
		ChannelSpreadingFactor = 34, 
		ChannelCode = 35, 
		FrequencyChannel = 36, 
		SpectrumMaskType = 37, 
		IQDataMode = 38, 
		BurstRisingEdgeThreshold = 39, 
		BurstFallingEdgeThreshold = 40, 
		RefDataPatternType = 41, 
		BERNumBitsToAnalyse = 42, 
		OutputOffset = 43, 
		DownlinkLevel = 44, 
		PowerControlMode = 46, 
		BERSlotRejectionThreshold = 47, 
		ClpcSteps = 48, 
		ClpcMaxPowerThreshold = 49, 
		ClpcMinPowerThreshold = 50, 
		ClpcAutoMaxPowerThreshold = 51, 
		ClpcStartTransientDuration = 52, 
		ClpcEndTransientDuration = 53, 
		NumberOfTransmitMaskAverages = 54, 
		InputOptimization = 55, 
		/// <summary>
		/// RefLevel is an alias that shares the value 2 with UplinkLevel. The two compare equal,
		/// they cannot both appear as case labels in one switch, and converting the value 2 to a
		/// string yields only one of the two names.
		/// </summary>
		RefLevel = TdscdmaParamId.UplinkLevel
    }

	public enum TdscdmaPowerControlMode
	{ 
		Default = 0, 
		DriveToLevel = 1, 
		DriveToLevelAbove = 2, 
		DriveToLevelBelow = 3, 
		DriveToMaxLevel = 4, 
		DriveToMinLevel = 5
	}

	public enum TdscdmaRefDataPatternType
	{ 
		AllOnes = 0, 
		AllZeros = 1, 
		PN9 = 2, 
		PN15 = 3
	}

	public enum TdscdmaSlotFrequencyRef
	{ 
		DwPts = 0, 
		UpPts = 1, 
		Midamble = 2
	}

	/// <summary>
	/// Unlike TdscdmaSlotFrequencyRef and TdscdmaSyncMode, this enum starts at 1 and has no
	/// Midamble member, so DwPts is 1 here but 0 in those enums. Values therefore must not be cast
	/// from one of these enums to another.
	/// </summary>
	public enum TdscdmaSlotTimeRef
	{ 
		DwPts = 1,
		UpPts = 2
	}

	public enum TdscdmaSpectrumMaskType
	{ 
		StdRelease4 = 0, 
		StdRelease7 = 1
	}

	/// <summary>
	/// Each member's value is the spreading factor itself, not an index into a list, so the valid
	/// values are 1, 2, 4, 8 and 16. A cast of 3, for example, names no member.
	/// </summary>
	public enum TdscdmaSpreadingFactor
	{ 
		SpreadingFactor_1 = 1, 
		SpreadingFactor_2 = 2, 
		SpreadingFactor_4 = 4, 
		SpreadingFactor_8 = 8, 
		SpreadingFactor_16 = 16
	}

	public enum TdscdmaSyncMode
	{ 
		DwPts = 0, 
		UpPts = 1, 
		Midamble = 2
	}

	/// <summary>
	/// Ordinary slots are numbered 0 to 6 directly, and the DwPts and UpPts slots follow as 7 and
	/// 8.
	/// </summary>
	public enum TdscdmaTimeSlot
	{ 
		TimeSlot_0 = 0, 
		TimeSlot_1 = 1, 
		TimeSlot_2 = 2, 
		TimeSlot_3 = 3, 
		TimeSlot_4 = 4, 
		TimeSlot_5 = 5, 
		TimeSlot_6 = 6, 
		TimeSlot_DwPts = 7, 
		TimeSlot_UpPts = 8
	}

	public enum TdscdmaTriggerSource
	{ 
		Burst = 0, 
		Immediate = 1, 
		External = 2
	}

	/// <summary>
	/// Warnings are positive and start at 16384, mirroring the negative TdscdmaError range.
	/// </summary>
	public enum TdscdmaWarning
	{ 
		MeasurementNotSynchronised = 16384, 
		ChannelSpreadingFactorConflict = 16385, 
		ChannelConflict = 16386, 
		ChannelModulationConflict = 16387, 
		PowerControlDisabled = 16388
	}

	/*
	 * classes
	 */

	[ResultClass(ResultClassType.Standard)]
	public class TdscdmaCaptureData : TdscdmaBase
	{
		/// <summary>
		/// Only code in this assembly can create this wrapper, from a parent and a native handle
		/// that the base class keeps. Every member below reads through that handle.
		/// </summary>
		internal TdscdmaCaptureData(TdscdmaBase parent, IntPtr objectHandle) : base(parent, objectHandle) {}

		[Tdscdma.TdscdmaResult("IQData")]
		public void GetIQData(out float[] IData, out float[] QData)
		{
			// Both arrays are allocated here, each sized by its own call to GetIQDataLength.
			// IData.Length is then passed to the native call as the sample count.
			IData = new float[this.GetIQDataLength()];
			QData = new float[this.GetIQDataLength()];
	
			// If CheckError raises an exception, the caller never receives the arrays, because out
			// values are not delivered when the method exits through an exception.
			Utility.CheckError(Imports.afMeasureTdscdmaDll_CaptureData_IQData_Get(
				this.Handle,
				IData,
				QData,
				IData.Length));
		}

		[Tdscdma.TdscdmaResult("IQDataLength")]
		public int GetIQDataLength()
		{
			int buffer;
	
			// The native call fills the local variable, and its value is returned only after
			// CheckError accepts the status.
			Utility.CheckError(Imports.afMeasureTdscdmaDll_CaptureData_IQData_GetLength(
				this.Handle,	
				out buffer));
			
			return buffer;
		}

		[Tdscdma.TdscdmaResult("CentreFrequency")]
		public double CentreFrequency
		{
			// The value is not cached: each get makes a new native call and returns whatever the
			// handle holds at that moment.
			get
			{	
                Double buffer;

				Utility.CheckError(Imports.afMeasureTdscdmaDll_CaptureData_CentreFrequency_Get(
					this.Handle,
					out buffer));
				
				return buffer;
			}
		}		

		[Tdscdma.TdscdmaResult("SamplingFrequency")]
		public double SamplingFrequency
		{
			get
			{	
                Double buffer;

				Utility.CheckError(Imports.afMeasureTdscdmaDll_CaptureData_SamplingFrequency_Get(
					this.Handle,
					out buffer));
				
				return buffer;
			}
		}		

		[Tdscdma.TdscdmaResult("CorrectionFactor")]
		public float CorrectionFactor
		{
			// This value is single precision, unlike the double frequency properties above, and
			// like them it is read freshly from the handle on each get.
			get
			{	
                Single buffer;

				Utility.CheckError(Imports.afMeasureTdscdmaDll_CaptureData_CorrectionFactor_Get(
					this.Handle,
					out buffer));
				
				return buffer;
			}
		}		

		/// <summary>
		/// This member is marked UseResult=false, as is Save; these are the two members here that
		/// return no value.
		/// </summary>
		[Tdscdma.TdscdmaResult("Clear", UseResult=false)]
		public void Clear()
		{
			Utility.CheckError(Imports.afMeasureTdscdmaDll_CaptureData_Clear(this.Handle));
		}

		[Tdscdma.TdscdmaResult("Save", UseResult=false)]
		public void Save(String filename)
		{
			// The filename is passed straight to the native call without any check here, so an
			// empty or unusable path is reported only through the native status and CheckError.
			Utility.CheckError(Imports.afMeasureTdscdmaDll_CaptureData_Save(this.Handle, filename));
		}

	}

	/// <summary>
	/// The message is looked up once, at construction, and passed to MeasurementException. The
	/// numeric code stays available afterwards through ErrorCode.
	/// </summary>
	public class TdscdmaErrorException: MeasurementException
	{
		private TdscdmaError errorCode;

		public TdscdmaErrorException(TdscdmaError errorCode)
		: base(GetErrorMessage(errorCode))
		{
			this.errorCode = errorCode;
		}

		public TdscdmaError ErrorCode
		{
			get
			{
				return this.errorCode;
			}
		}

		/// <summary>
		/// This method is static because it is called in the base-constructor argument list, before
		/// the instance exists.
		/// </summary>
		private static string GetErrorMessage(TdscdmaError error)
		{
			return Tdscdma.GetErrorMsg(error);
		}
	}

	public class TdscdmaWarningEventArgs: EventArgs
	{
		/// <summary>
		/// The field is typed as Enum rather than TdscdmaWarning, so a handler must check or cast
		/// the runtime type before treating the value as a TdscdmaWarning.
		/// </summary>
		private Enum warning;

		public TdscdmaWarningEventArgs(Enum warning)
		{
			this.warning = warning;
		}

		public Enum Warning
		{
			get
			{
				return this.warning;
			}
		}
	}

	/// <summary>
	/// The constructors are internal, so only this assembly creates these objects. The id and the
	/// bool state are fixed at construction and exposed read-only.
	/// </summary>
	public class TdscdmaParameterConflictEventArgs: BaseEventArgs
	{
		private TdscdmaParamId paramId;
		private bool state;

		/// <summary>
		/// This constructor chains to the three-argument form with null user data, which is passed
		/// on to BaseEventArgs.
		/// </summary>
		internal TdscdmaParameterConflictEventArgs(TdscdmaParamId paramId, bool state)	: this(paramId, state, null)
		{
		}

		internal TdscdmaParameterConflictEventArgs(TdscdmaParamId paramId, bool state, object userData) : base(userData)
		{
			this.paramId = paramId;
			this.state = state;
		}

		public TdscdmaParamId ParameterId
		{
			get
			{
				return this.paramId;
			}
		}

		public bool State
		{
			get
			{
				return this.state;
			}
		}

	}

	/// <summary>
	/// This class has the same shape as the parameter-conflict class, but it carries a
	/// TdscdmaMeasId instead of a TdscdmaParamId.
	/// </summary>
	public class TdscdmaMeasurementConflictEventArgs: BaseEventArgs
	{
		private TdscdmaMeasId measId;
		private bool state;

		/// <summary>
		/// This constructor chains to the three-argument form with null user data.
		/// </summary>
		internal TdscdmaMeasurementConflictEventArgs(TdscdmaMeasId measId, bool state) : this(measId, state, null)
		{
		}

		internal TdscdmaMeasurementConflictEventArgs(TdscdmaMeasId measId, bool state, object userData) : base(userData)
		{
			this.measId = measId;
			this.state = state;
		}

		public TdscdmaMeasId MeasurementId
		{
			get
			{
				return this.measId;
			}
		}

		public bool State
		{
			get
			{
				return this.state;
			}
		}

	}

	/*
	 * .NET Delegates
	 */

	public delegate void TdscdmaWarningHandler(object sender, TdscdmaWarningEventArgs args);
	/// <summary>
	/// These are the managed handler types; each receives the sender and one of the event-argument
	/// classes above.
	/// </summary>
	public delegate void TdscdmaParameterConflictHandler(object sender, TdscdmaParameterConflictEventArgs args);
	public delegate void TdscdmaMeasurementConflictHandler(object sender, TdscdmaMeasurementConflictEventArgs args);

	/*
	 * Native Delegates
	 */

	internal delegate void afMeasure_ARBFile_Handler_t(IntPtr userData, Int32 progress, Int32 files);
	/// <summary>
	/// This is the native form of the conflict callback. The id and the state both arrive as Int32,
	/// so one shape serves both parameter and measurement conflicts.
	/// </summary>
	internal delegate void afMeasure_Conflict_Handler_t(IntPtr userData, Int32 paramMeasId, Int32 state);
	/// <summary>
	/// This callback receives a Double frequency and must return a float.
	/// </summary>
	internal delegate float afMeasure_GetLoss_Handler_t(IntPtr userData, Double frequency);
	/// <summary>
	/// This callback and the two that follow take only the user-data pointer, so they carry no
	/// payload beyond that pointer.
	/// </summary>
	internal delegate void afMeasure_ResultsAvailable_Handler_t(IntPtr userData);
	internal delegate void afMeasure_IQDataAvailable_Handler_t(IntPtr userData);
	internal delegate void afMeasure_Aborted_Handler_t(IntPtr userData);

}
