/*
 * Defines the enumerations used by the spectrum measurement API: ACP mode, error codes, I/Q
 * capture data mode, measurement and parameter ids, trigger source and window type. Members
 * without an explicit value take the previous value plus one, starting at 0. Inserting or
 * reordering a member therefore shifts every value after it.
 */
using System;

namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// Specifies the Spectrum acp mode.
	/// </summary>
	public enum SpectrumACPMode
	{
		/// <summary>
		/// Automatic mode.
		/// </summary>
		mAuto,

		/// <summary>
		/// User mode.
		/// </summary>
		mUser,
	}

	/// <summary>
	/// Spectrum CWDSDK error codes.
	/// </summary>
	public enum SpectrumError
	{
		/// <summary>
		/// The codes count down by one with no gaps, from -16385 to -16438. SpectrumErrorException
		/// stores one as its ErrorCode and builds its message through Spectrum.GetErrorMsg.
		/// </summary>
		CentreFreqOutOfRange = -16385,
		SpanOutOfRange = -16386,
		CentreFreqAndSpanInConflict = -16387,
		StartFreqOutOfRange = -16388,
		StopFreqOutOfRange = -16389,
		StartFreqExceedsStopFreq = -16390,
		RefLevelOutOfRange = -16391,
		RFAttenuationOutOfRange = -16392,
		InvalidWindowType = -16393,
		InvalidMinHoldMode = -16394,
		InvalidMaxHoldMode = -16395,
		InvalidMinMaxHoldMode = -16396,
		RBWOutOfRange = -16397,
		NumberOfAveragesOutOfRange = -16398,
		InvalidACPMode = -16399,
		ACPCentreFrequencyOutOfRange = -16400,
		ACPChannelSpacingOutOfRange = -16401,
		ACPChannelWidthOutOfRange = -16402,
		ACPFilterAlphaOutOfRange = -16403,
		ACPUserChannelBandwidthOutOfRange = -16404,
		ACPUserChannelSpacingOutOfRange = -16405,
		ACPUserNumChannelsMustBeOdd = -16406,
		ACPUserDefinedChannelsExceedMeasurementSpan = -16407,
		ACPAutoModeChannelsExceedMeasurementSpan = -16408,
		ACPUserInvalidNumChannels = -16409,
		OBWMeasWidthOutOfRange = -16410,
		OBWPercentageOutOfRange = -16411,
		OBWMeasWidthExceedsMeasSpan = -16412,
		PeakSearchStartOutOfRange = -16413,
		PeakSearchStopOutOfRange = -16414,
		PeakSearchStartPosExceedsStopPos = -16415,
		ZeroSpanPointsOutOfRange = -16416,
		ZeroSpanTimeOutOfRange = -16417,
		ZeroSpanUnachievableSamplingFrequency = -16418,
		InvalidZeroSpanFreqScalingMode = -16419,
		InvalidZeroSpanTimeScalingMode = -16420,
		InvalidTriggerSource = -16421,
		TriggerLevelOutOfRange = -16422,
		TriggerDelayOutOfRange = -16423,
		TriggerSourceConflict = -16424,
		InvalidXAxisScalingMode = -16425,
		OBWWidthLessThanRBWConflictState = -16426,
		ACPAutoModeChannelWidthLessThanRBW = -16427,
		ACPUserModeChannelWidthLessThanRBW = -16428,
		ZeroSpanTimeImcompatibleWithSpan = -16429,
		RBWIncompatibleWithSpan = -16430,
		FrequencyOutsideCurrentSpan = -16431,
		NumPeaksOutOfRange = -16432,
		InvalidUserModeAcpSettings = -16433,
		InvalidStitchConfiguration = -16434,
		AveragePowerConflictsWithMaxHold = -16435,
		InsufficientSamplesInSharedIQForRBWSetting = -16436,
		SpanExceedsSharedIQSampleRate = -16437,
		InvalidIQDataMode = -16438,
	}

	/// <summary>
	/// Specifies the Spectrum I/Q capture data mode.
	/// </summary>
	public enum SpectrumIQDataMode
	{
		/// <summary>
		/// Implicit values: None is 0, OnZeroSpanError is 1 and Always is 2.
		/// </summary>
		None,
		OnZeroSpanError,
		Always,
	}

	/// <summary>
	/// Specifies the Spectrum measurement id.
	/// </summary>
	public enum SpectrumMeasId
	{
		/// <summary>
		/// All is -1, which keeps it outside the 0-based run of single measurements, from
		/// PowerVsFreq at 0 through PhaseVsTime at 7.
		/// </summary>
		All = -1,
		PowerVsFreq = 0,
		ACP,
		OBW,
		PowerVsTime,
		FreqVsTime,
		AveragePower,
		NPeaks,
		PhaseVsTime,
	}

	/// <summary>
	/// Specifies the Spectrum parameter id.
	/// </summary>
	public enum SpectrumParamId
	{
		/// <summary>
		/// Values follow declaration order, so MeasurementEnabled is 0 and IQDataMode is 40. The
		/// trailing comments give units only for some of the frequency, level and time entries.
		/// </summary>
		MeasurementEnabled = 0,
		MeasurementRunMode,
		CentreFrequency,	// Hz 
		Span,				// Hz 
		StartFrequency,		// Hz 
		StopFrequency,		// Hz 
		RefLevel,			// dBm
		AttenuatorMode,
		RFAttenuation,
		WindowType,
		MaxHoldEnabled,
		MeasurementRBW,		// Hz 
		NumberOfAverages,
		ACPMode,
		ACPCentreFrequency,
		ACPChannelSpacing,	// Hz
		ACPChannelWidth,	// Hz
		ACPFilterAlpha,
		ACPUserDefinedChannelBandwidth,
		ACPUserDefinedChannelSpacing,
		ACPUserDefinedNumChannels,
		OBWMeasurementWidth,	// Hz
		OBWPercentage,
		XAxisScaling,
		ZeroSpanFreqScaling,
		ZeroSpanTimeScaling,
		ZeroSpanTime,		// Seconds
		ZeroSpanPoints,
		ZeroSpanAutoPoints,
		PeakSearchStart,
		PeakSearchStop,
		TriggerSource,
		TriggerLevel,		// dBm
		TriggerExternalSource,
		TriggerDelay,
		RFOffset,
		FavourSpeedOverResolution,
		NumPeaksToFind,
		TriggerPolarity,
		RFPreAmpEnabled,
		IQDataMode,
	}

	/// <summary>
	/// Specifies the trigger source.
	/// </summary>
	public enum SpectrumTriggerSource
	{
		/// <summary>
		/// Implicit values: Video is 0, Immediate is 1 and External is 2.
		/// </summary>
		Video,
		Immediate,
		External,
	}

	/// <summary>
	/// Specifies the Spectrum window type.
	/// </summary>
	public enum SpectrumWindowType
	{
		/// <summary>
		/// Implicit values: GaussianNoise is 0, Gaussian3dB is 1 and BlackmanHarris is 2.
		/// </summary>
		GaussianNoise,
		Gaussian3dB,
		BlackmanHarris,
	}
}
