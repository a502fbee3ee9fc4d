namespace Fenmenia.PXI.Measure
{
	/// <summary>
	/// Spectral Mask Type
	/// <remarks><para>
	///   <img src="images/_1xEvdoRSpecificCommands_SpecMaskType.png"></img>
	/// </para></remarks>
	/// </summary>
	public enum _1xEvdoRSpectralMaskType : int
	{
		/// <summary>
		/// These values are int-backed, so they are passed across the native boundary as plain
		/// integers and must keep their numbers.
		/// </summary>
		MaskPreDefined = 0,
		MaskUserDefined = 1,
	}

	/// <summary>
	/// Trigger Source
	/// <remarks><para>
	///   <img src="images/_1xEvdoRSpecificCommands_TriggerSource.png"></img>
	/// </para></remarks>
	/// </summary>
	public enum _1xEvdoRTriggerSource : int
	{
		/// <summary>
		/// The numbers are part of the native contract; reordering or renumbering the members would
		/// change what the native layer receives.
		/// </summary>
		Burst = 0,
		Immediate = 1,
		External = 2,
	}

	/// <summary>
	/// ACPR specification mode.
	/// <remarks><para>
	///   <img src="images/_1xEvdoRSpecificCommands_AcprSpecMode.png"></img>
	/// </para></remarks>
	/// </summary>
	public enum _1xEvdoRAcprSpecMode : int
	{
		SpecPreDefined = 0,
		SpecUserDefined = 1,
	}

	/// <summary>
	/// SpecificSlot is one of the modes whose validity the native layer reports through
	/// InvalidAnalysisMode.
	/// </summary>
	public enum _1xEvdoRAnalysisMode : int
	{
		RandomSlot = 0,
		SpecificSlot = 1,
	}

	/// <summary>
	/// All codes are negative and sit in a block starting at -16384. Gaps in the sequence, such as
	/// -16394 to -16398 and -16403, have no member, so a cast of such a value prints as a bare
	/// number.
	/// </summary>
	public enum _1xEvdoRError : int
	{
		/// <summary>
		/// CaptureThresholdOutOfRange below shares -16384 with this member, so ToString on that
		/// value may return either name.
		/// </summary>
		ChannelDetectThresholdOutOfRange = -16384,
		CentreFrequencyOutOfRange = -16385,
		MinCaptureTimeOutOfRange = -16386,
		InvalidTriggerSource = -16387,
		TriggerDelayOutOfRange = -16388,
		TriggerLevelOutOfRange = -16389,
		TriggerSourceConflict = -16390,
		RefLevelOutOfRange = -16391,
		RefLevelModeOutOfRange = -16392,
		RFAttenuationOutOfRange = -16393,
		InvalidAnalysisLibraryVersion = -16399,
		InvalidSpectralMaskType = -16400,
		InvalidSpectralMaskDefinition = -16401,
		SpectralMaskNumUserDefinedPointsOutOfRange = -16402,
		QPSKNumSymbolsOutOfRange = -16404,
		CodeMaskOutOfRange = -16405,
		InvalidAcprSpecMode = -16406,
		AcprSpecNumUserDefinedPointsOutOfRange = -16407,
		InvalidAcprSpecDefinition = -16408,
		BandClassOutOfRange = -16409,
		ChannelNumOutOfRange = -16410,
		NumChannelSetsOutOfRange = -16411,
		InvalidAnalysisMode = -16412,
		InvalidPhysicalLayerSubType = -16413,
		InvalidRriDecodeMode = -16414,
		InvalidModulationType = -16415,
		SlotNumberOutOfRange = -16416,
		PilotNotFound = -16417,
		InvalidMeasurementForSubtype = -16418,
		InvalidCarrierIndex = -16419,
		InvalidCarrierOffset = -16420,
		InvalidCarrierCount = -16421,
		InvalidMultiCarrierMaskType = -16422,
		SpanTooLargeForDigitizer = -16423,
		InvalidIQDataMode = -16424,
		/// <summary>
		/// New codes must keep their own distinct numbers, unless they are meant as an alias the
		/// way CaptureThresholdOutOfRange is.
		/// </summary>
		RequiresExternalTrigger = -16425,
		// For Backwards Comaptibility
		CaptureThresholdOutOfRange = -16384,
	}

	/// <summary>
	/// Capture Mode
	/// <remarks><para>
	///		Defines when to capture I/Q data.
	/// </para></remarks>
	/// </summary>
	public enum _1xEvdoRIQDataMode : int
	{
		/// <summary>
		///		None (0)
		///		Capture is disabled.
		/// </summary>
		None = 0,
		/// <summary>
		///		OnZeroSpanError (1)
		/// </summary>
		OnZeroSpanError = 1,
		/// <summary>
		///		Always (2)
		///		Always capture raw I/Q.
		/// </summary>
		Always = 2,
	}

	/// <summary>
	/// All (-1) sits outside the 0-based range and is a separate value rather than a bit mask of
	/// the others.
	/// </summary>
	public enum _1xEvdoRMeasID : int
	{
		All = -1,
		/// <summary>
		/// Where a value is stored in an array, it can double as an index, since the numbers run 0
		/// to 53 with no gaps.
		/// </summary>
		CapturePowerVsTime = 0,
		SpectrumForMask = 1,
		Acpr = 2,
		ModAccCodeDomainErrorI = 3,
		ModAccCodeDomainErrorQ = 4,
		ModAccCodeDomainPowerI = 5,
		ModAccCodeDomainPowerQ = 6,
		ModAccCompositeMeasuredIQ = 7,
		ModAccCompositeReferenceIQ = 8,
		QPSKMeasuredIQ = 9,
		QPSKReferenceIQ = 10,
		SpectralMaskVsFreq = 11,
		SpectralMaskFailPoints = 12,
		AveragePower = 13,
		ChannelPower = 14,
		ModAccCodeDomainErrorIPeak = 15,
		ModAccCodeDomainErrorQPeak = 16,
		ModAccEvmRms = 17,
		ModAccEvmPeak = 18,
		ModAccFreqError = 19,
		ModAccRho = 20,
		QPSKOriginOffset = 21,
		SpectralMaskPassFail = 22,
		SpectralMaskFailFreq = 23,
		SpectralMaskFailLevel = 24,
		SpectralMaskFailLevelError = 25,
		SpectralMaskNumFailPoints = 26,
		ModAccAckPower = 27,
		ModAccAckPilotRatio = 28,
		ModAccAuxPower = 29,
		ModAccAuxPilotRatio = 30,
		ModAccDataPower = 31,
		ModAccDataPilotRatio = 32,
		ModAccDrcPower = 33,
		ModAccDrcPilotRatio = 34,
		ModAccDscPower = 35,
		ModAccDscPilotRatio = 36,
		ModAccPilotPower = 37,
		ModAccRriPower = 38,
		ModAccRriPilotRatio = 39,
		ModAccPayloadIndex = 40,
		AnalysedSlotNumber = 41,
		QPSKEvmRms = 42,
		QPSKEvmPeak = 43,
		QPSKFreqError = 44,
		ModAccPhaseErrorRms = 45,
		ModAccPhaseErrorPeak = 46,
		ModAccMagnitudeErrorRms = 47,
		ModAccMagnitudeErrorPeak = 48,
		ModAccSubPacketIndex = 49,
		Ccdf = 50,
		RawSpectrum = 51,
		ModAccCarrierLeak = 52,
		ModAccTransmitTimeError = 53,
		/// <summary>
		/// PowerVsFreq is an alias of SpectrumForMask (1), so the two compare equal and cannot be
		/// told apart after a cast.
		/// </summary>
		PowerVsFreq = 1,
	}


	/// <summary>
	/// _1xEvdoRModulationTypes.
	/// </summary>
	public enum _1xEvdoRModulationType : int
	{
		/// <summary>
		/// Modulation type not defined (-1).
		/// </summary>
		ModulationNotDefined = -1,
		/// <summary>
		/// B4 (0) 
		/// </summary>
		B4 = 0,
		/// <summary>
		/// Q4 (1) 
		/// </summary>
		Q4 = 1,
		/// <summary>
		/// Q2 (2)
		/// </summary>
		Q2 = 2,
		/// <summary>
		/// Q4Q2 (3) 
		/// </summary>
		Q4Q2 = 3,
		/// <summary>
		/// E4E2 (4) 
		/// </summary>
		E4E2 = 4,
	}


	/// <summary>
	/// _1xEvdoRMultiCarrierMaskType.
	/// </summary>
	public enum _1xEvdoRMultiCarrierMaskType : int
	{
		/// <summary>
		/// Adjacent Carriers (0).
		/// </summary>
		AdjacentCarriers = 0,
		/// <summary>
		/// Separated Carriers (1).
		/// </summary>
		SeparatedCarriers = 1,
	}


	/// <summary>
	/// _1xEvdoRParamId.
	/// </summary>
	public enum _1xEvdoRParamId : int
	{
		/// <summary>
		/// AttenuatorMode (0).
		/// </summary>
		AttenuatorMode = 0,
		/// <summary>
		/// ChannelDetectThreshold (1).
		/// </summary>
		ChannelDetectThreshold = 1,
		/// <summary>
		/// CaptureThreshold is an alias of ChannelDetectThreshold (1), so a conflict event reports
		/// one value under either name.
		/// </summary>
		CaptureThreshold = 1,
		/// <summary>
		/// CentreFrequency (2).
		/// </summary>
		CentreFrequency = 2,
		/// <summary>
		/// InputOffset (3).
		/// </summary>
		InputOffset = 3,
		/// <summary>
		/// MeasurementRunMode (4).
		/// </summary>
		MeasurementRunMode = 4,
		/// <summary>
		/// MinCaptureTime (5).
		/// </summary>
		MinCaptureTime = 5,
		/// <summary>
		/// RefLevel (6).
		/// </summary>
		RefLevel = 6,
		/// <summary>
		/// RFAttenuation (7).
		/// </summary>
		RFAttenuation = 7,
		/// <summary>
		/// RFPreAmpEnabled (8).
		/// </summary>
		RFPreAmpEnabled = 8,
		/// <summary>
		/// TriggerDelay (9).
		/// </summary>
		TriggerDelay = 9,
		/// <summary>
		/// TriggerExternalSource (10).
		/// </summary>
		TriggerExternalSource = 10,
		/// <summary>
		/// TriggerLevel (11).
		/// </summary>
		TriggerLevel = 11,
		/// <summary>
		/// TriggerPolarity (12).
		/// </summary>
		TriggerPolarity = 12,
		/// <summary>
		/// TriggerSource (13).
		/// </summary>
		TriggerSource = 13,
		/// <summary>
		/// AcprSpecMode (14).
		/// </summary>
		AcprSpecMode = 14,
		/// <summary>
		/// BandClass (15).
		/// </summary>
		BandClass = 15,
		/// <summary>
		/// ChannelNum (16).
		/// </summary>
		ChannelNum = 16,
		/// <summary>
		/// CodeMaskI (17).
		/// </summary>
		CodeMaskI = 17,
		/// <summary>
		/// QPSKNumSymbols (18).
		/// </summary>
		QPSKNumSymbols = 18,
		/// <summary>
		/// SpectrumFreqAxisUnits (19).
		/// </summary>
		SpectrumFreqAxisUnits = 19,
		/// <summary>
		/// SpectralMaskType (20).
		/// </summary>
		SpectralMaskType = 20,
		/// <summary>
		/// SpectralMaskAuto (21).
		/// </summary>
		SpectralMaskAuto = 21,
		/// <summary>
		/// AnalysisMode (22).
		/// </summary>
		AnalysisMode = 22,
		/// <summary>
		/// PhysicalLayerSubType (23).
		/// </summary>
		PhysicalLayerSubType = 23,
		/// <summary>
		/// RriDecodeMode (24).
		/// </summary>
		RriDecodeMode = 24,
		/// <summary>
		/// ModulationType (25).
		/// </summary>
		ModulationType = 25,
		/// <summary>
		/// SlotNumber (26).
		/// </summary>
		SlotNumber = 26,
		/// <summary>
		/// HeadroomLevel (27).
		/// </summary>
		HeadroomLevel = 27,
		/// <summary>
		/// CodeMaskQ (28).
		/// </summary>
		CodeMaskQ = 28,
		/// <summary>
		/// MultiCarrierSpectralMaskType (29).
		/// </summary>
		MultiCarrierSpectralMaskType = 29,
		/// <summary>
		/// IQDataMode (30).
		/// </summary>
		IQDataMode = 30,
		/// <summary>
		/// Input Optimization (31).
		/// </summary>
		InputOptimization = 31,
	}


	/// <summary>
	/// _1xEvdoRPhysicalLayerSubType.
	/// </summary>
	public enum _1xEvdoRPhysicalLayerSubType : int
	{
		/// <summary>
		/// SubType0 (0).
		/// </summary>
		SubType0 = 0,
		/// <summary>
		/// SubType1 (1).
		/// </summary>
		SubType1 = 1,
		/// <summary>
		/// SubType2 (2).
		/// </summary>
		SubType2 = 2,
		/// <summary>
		/// SubType3 (3).
		/// </summary>
		SubType3 = 3,
	}


	/// <summary>
	/// _1xEvdoRRriDecodeMode.
	/// </summary>
	public enum _1xEvdoRRriDecodeMode : int
	{
		/// <summary>
		/// AutoDecode (0).
		/// </summary>
		AutoDecode = 0,
		/// <summary>
		/// ManualDecode (1).
		/// </summary>
		ManualDecode = 1,
	}


	/// <summary>
	/// _1xEvdoRWarning: this library's warning codes, from 0x4000 on.
	/// </summary>
	public enum _1xEvdoRWarning : int
	{
		/// <summary>
		/// MeasurementNotSynchronised (0x4000).
		/// </summary>
		MeasurementNotSynchronised = 0x4000,
	}
}
