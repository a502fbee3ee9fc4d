using System;

namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Generic Modulation preset Type.
	/// </summary>
	public enum GenericStdPresetType
	{
		/// <summary>
		/// Preset LrWPan780OQpsk 
		/// </summary>
		LrWPan780OQpsk = 0,

		/// <summary>
		/// Preset LrWPan868Bpsk
		/// </summary>
		LrWPan868Bpsk = 1,

		/// <summary>
		/// Preset LrWPan868OQpsk
		/// </summary>
		LrWPan868OQpsk = 2,

		/// <summary>
		/// Preset LrWPan915Bpsk
		/// </summary>
		LrWPan915Bpsk = 3,

		/// <summary>
		/// Preset LrWPan915OQpsk
		/// </summary>
		LrWPan915OQpsk = 4,

		/// <summary>
		///  Preset LrWPan950Bpsk
		/// </summary>
		LrWPan950Bpsk = 5,

		/// <summary>
		///  Preset LrWPan2450OQpsk
		/// </summary>
		LrWPan2450OQpsk = 6,

		/// <summary> 
		/// Preset UMTS
		/// </summary>
		Umts = 7,
		/// <summary> 
		/// Preset TETRA
		/// </summary>
		Tetra,

		/// <summary>
		/// Preset APCO25
		/// </summary>
		Apco25,

		/// <summary>
		/// Preset VDL Mode 2
		/// </summary>
		VdlMode2,

		/// <summary>
		/// Preset VDL Mode 3
		/// </summary>
		VdlMode3,

		/// <summary> 
		/// Preset EDGE
		/// </summary>
		Edge,

		/// <summary>
		/// Preset VDL mode4 GMSK 
		/// </summary>
		VdlMode4,

		/// <summary>
		/// Preset GSM
		/// </summary>
		Gsm,

		/// <summary>
		/// Preset Bluetooth
		/// </summary>
		Bluetooth,

		/// <summary>
		/// Preset Z-wave R1 (9.6kbps Manchester)
		/// </summary>
		ZwaveR1,

		/// <summary> 
		/// Preset Z-wave data 40kbps
		/// </summary>
		ZwaveR2,

		/// <summary> 
		/// Preset Z-wave data 100kbps
		/// </summary>
		ZwaveR3,

		/// <summary>
		/// Preset Zigbee 780 OQPSK (same as LrWPan780OQpsk)
		/// </summary>
		Zigbee780OQpsk = LrWPan780OQpsk,

		/// <summary>
		/// Preset Zigbee 868 BPSK (same as LrWPan868Bpsk)
		/// </summary>
		Zigbee868Bpsk = LrWPan868Bpsk,

		/// <summary>
		/// Preset Zigbee 868 OQPSK (same as LrWPan868OQpsk)
		/// </summary>
		Zigbee868OQpsk = LrWPan868OQpsk,

		/// <summary>
		/// Preset Zigbee 915 BPSK (same as LrWPan915Bpsk)
		/// </summary>
		Zigbee915Bpsk = LrWPan915Bpsk,

		/// <summary>
		/// Preset Zigbee 915 OQPSK (same as LrWPan915OQpsk)
		/// </summary>
		Zigbee915OQpsk = LrWPan915OQpsk,

		/// <summary>
		/// Preset Zigbee 950 BPSK (same as LrWPan950Bpsk)
		/// </summary>
		Zigbee950Bpsk = LrWPan950Bpsk,

		/// <summary>
		/// Preset Zigbee 2450 OQPSK (same as LrWPan2450OQpsk)
		/// </summary>
		Zigbee2450OQpsk = LrWPan2450OQpsk
	}

	/// <summary>
	/// Generic modulation type.
	/// </summary>
	public enum GenericModType
	{
		/// <summary>
		/// FM
		/// </summary>
		ModType_FM,

		/// <summary>
		/// BPSK
		/// </summary>
		ModType_Bpsk,

		/// <summary>
		/// OQPSK
		/// </summary>
		ModType_OQpsk,

		/// <summary>
		/// QPSK
		/// </summary>
		ModType_Qpsk,

		/// <summary>
		/// DBPSK
		/// </summary>
		ModType_DBpsk,

		/// <summary>
		/// Pi/2 DBPSK
		/// </summary>
		ModType_PiBy2DBpsk,

		/// <summary>
		/// DQPSK(VDL2)
		/// </summary>
		ModType_DQpsk,

		/// <summary>
		/// Pi/4 DQPSK
		/// </summary>
		ModType_PiBy4DQpsk,

		/// <summary>
		/// 8 PSK
		/// </summary>
		ModType_8psk,

		/// <summary> 
		/// D8 PSK
		/// </summary>
		ModType_D8psk,

		/// <summary> 
		/// P/8 D8PSK
		/// </summary> 
		ModType_PiBy8D8psk, 

		/// <summary>
		/// 8 PSK Edge
		/// </summary>
		ModType_8pskEdge,

		/// <summary>
		/// 16 QAM
		/// </summary>
		ModType_16Qam,

		/// <summary>
		/// 32 QAM
		/// </summary>
		ModType_32Qam,

		/// <summary>
		/// 64 QAM
		/// </summary>
		ModType_64Qam,

		/// <summary>
		/// 128 QAM
		/// </summary>
		ModType_128Qam,

		/// <summary>
		/// 256 QAM
		/// </summary>
		ModType_256Qam,

		/// <summary>
		/// 512 QAM
		/// </summary>
		ModType_512Qam,

		/// <summary>
		/// MSK
		/// </summary>
		ModType_Msk = 19,

		/// <summary>
		/// 2 FSK
		/// </summary>
		ModType_2Fsk = 20,

		/// <summary>
		/// 4 FSK
		/// </summary>
		ModType_4Fsk = 21,

		/// <summary> 
		/// FSK with manchester encode
		/// </summary>
		ModType_2FskManchester = 22 
	}

	/// <summary>
	/// Generic audio channel to use
	/// </summary>
	public enum GenericAudioChannel
	{
		/// <summary>Left Channel to use</summary>
		Left = 0, 

		/// <summary>Right Channel to use</summary>
		Right = 1,
	}

	/// <summary>
	/// Generic analysis mode
	/// </summary>
	public enum GenericAnalysisMode
	{
		/// <summary>Analyse all I/Q samples</summary>
		AllIQ = 0,

		/// <summary>
		/// Locate bursts and analyse the burst I/Q samples.
		/// </summary>
		BurstIQ = 1
	}


	/// <summary>
	/// Generic audio weighting
	/// </summary>
	public enum GenericAudioWeighting
	{
		/// <summary>
		/// None 
		/// </summary>
		None = 0,

		/// <summary>
		/// A weighting
		/// </summary>
		A = 1,

		/// <summary>
		/// C weighting
		/// </summary>
		C = 2
	}

	/// <summary>
	/// Generic audio de-emphasis filter 
	/// </summary>
	public enum GenericAudioDeemphasisFilter
	{
		/// <summary>
		/// None
		/// </summary>
		FilterNone = 0,

		/// <summary> 
		/// Fileter 50us
		/// </summary>
		Filter50us = 1,

		/// <summary> 
		/// Filter 75us 
		/// </summary>
		Filter75us = 2
	}

	/// <summary>
	/// Generic audio level unit
	/// </summary>
	public enum GenericAudioLevelUnits
	{
		/// <summary>
		/// Decibels
		/// </summary>
		dB = 0,

		/// <summary>
		/// Volts
		/// </summary>
		Volts = 1
	}

	/// <summary>
	/// Generic SyncPattern Type 
	/// </summary>
	public enum GenericSyncPatternType
	{
		/// <summary> 
		/// User Defined Sync Pattern
		/// </summary>
		SyncPatternUser = 0,

		/// <summary> 
		/// GSM EDGE TSC 0
		/// </summary>
		SyncPatternEdgeTsc0,

		/// <summary>
		/// GSM EDGE TSC 1
		/// </summary>
		SyncPatternEdgeTsc1,

		/// <summary>
		/// GSM EDGE TSC 2
		/// </summary>
		SyncPatternEdgeTsc2,

		/// <summary> 
		/// GSM EDGE TSC3 
		/// </summary>
		SyncPatternEdgeTsc3,

		/// <summary> 
		/// GSM EDGE TSC 4 
		/// </summary>
		SyncPatternEdgeTsc4,

		/// <summary> 
		/// GSM EDGE TSC 5 
		/// </summary>
		SyncPatternEdgeTsc5,

		/// <summary>
		/// GSM EDGE TSC 6
		/// </summary>
		SyncPatternEdgeTsc6,

		/// <summary> 
		/// GSM EDGE TSC 7 
		/// </summary>
		SyncPatternEdgeTsc7,

		/// <summary>
		/// Tetra Sync Pattern TSC 0
		/// </summary>
		SyncPatternTetraTsc0,

		/// <summary> 
		/// Tetra Sync Pattern TSC 1
		/// </summary>
		SyncPatternTetraTsc1,

		/// <summary>
		/// Sync Pattern ZWavaR1
		/// </summary>
		SyncPatternZwaveR1,

		/// <summary>
		/// Sync. Patern ZwaveR2
		/// </summary>
		SyncPatternZwaveR2,

		/// <summary>
		/// Sync. Pattern ZwaveR3
		/// </summary>
		SyncPatternZwaveR3
	}


	public enum GenericTraceData
	{
		/// <summary>
		/// Ideal constellation data, iTrace = I, qTrace = Q.
		/// </summary>
		IdealConstellation = 0,

		/// <summary>
		/// Measured constellation data , iTrace = I, qTrace = Q.
		/// </summary>
		MeasConstellation,

		/// <summary>
		/// EVM versus symbol, iTrace = symbol no, qTrace = EVM.
		/// </summary>
		EvmVsSymbol,

		/// <summary>
		/// Phase error.
		/// </summary>
		PhaseErrorVsSymbol,


		/// <summary>
		/// Magnitude error vs symbol, iTrace = symbol no, qTrace = Magnitude error.
		/// </summary>
		MagnitudeErrorVsSymbol,

		/// <summary>
		/// Complementary cumulative distribution function, iTrace = power, qTrace = probability ).
		/// </summary>
		Ccdf,

		/// <summary>
		/// Burst power vs. time, iTrace = time, qTrace = power. 
		/// </summary>
		BurstPowerVsTime,

		/// <summary>
		/// Audio left channel samples vs.time, iTrace = time, qTrace = amplitude of signal.
		/// </summary>
		AudioLeftSamplesVsTime,

		/// <summary>
		/// Audio left channel spectrum, iTrace = frequency, qTrace = amplitude of signal.
		/// </summary>
		AudioLeftSpectrum,

		/// <summary>
		/// Audio right channel samples vs. time, iTrace = time, qTrace = amplitude of signal.
		/// </summary>
		AudioRightSamplesVsTime,

		/// <summary>
		/// Audio right channel spectrum, iTrace = frequency, qTrace = amplitude of signal.
		/// </summary>
		AudioRightSpectrum,
		
		/// <summary>
		/// FSK reference V Symbol, iTrace = symbol no, qTrace = reference frequency .
		/// </summary>
		FskRefVsSymbol,

		/// <summary>
		/// FSK measured V Symbol, iTrace = symbol no, qTrace = measured frequency .
		/// </summary>
		FskMeasVsSymbol,

		/// <summary>
		/// FSK error V symbol, iTrace = symbol no, qTrace = frequency error. 
		/// </summary>
		FskErrorVsSymbol,

		/// <summary>
		/// Alt EVM vs. symbol 
		/// </summary>
		EvmAltVsSymbol
	}

	/// <summary>
	/// Generic measurements, can be OR'ed to combine.
	/// </summary>
	[Flags]
	public enum GenericMeasurement
	{
		/// <summary>
		/// These values are bit flags, so measurements combine with OR; for example Power |
		/// ModAccuracy is 36.
		/// </summary>
		NotDefined = 0,
		Audio = 2,
		Power = 4,
		CWFreq = 8,
		LocateBurst = 16,
		ModAccuracy = 32,
		Ccdf = 64,
		/// <summary>
		/// FM takes bit value 1 even though it is listed last, so the flags are ordered by bit and
		/// not by position.
		/// </summary>
		FM = 1,
	}

	/// <summary>
	/// Generic analysis error codes.
	/// </summary>
	public enum GenericError
	{
		/// <summary>
		/// The codes run in a single block down from -16384, so each new code should take the next
		/// lower value.
		/// </summary>
		NotSupported = -16384,
		InvalidWeighting = -16385,
		InvalidDeemphasis = -16386,
		InvalidNumAudioChannels = -16387,
		InvalidAudioLevelUnit = -16388,
		InvalidNumAudioHarmonics = -16389,
		InvalidModType = -16390,
		InvalidPresetToStandard = -16391,
		InvalidNumSymbolsToAnalyse = -16392,
		InvalidMeasurementsForAudioSignal = -16393,
		FMChannelPowerNotSupported = -16394,
		ZeroInputSamples = -16395,
		InvalidAudioLowerFrequencyLimit = -16396,
		InvalidAudioUpperFrequencyLimit = -16397,
		InvalidAudioFrequencyLimits = -16398,
		InvalidSymbolOffset = -16399,
		InvalidSyncPatternType = -16400,
		InvalidSyncPatternSymbolOffset = -16401,
		InvalidUserSyncPatternLength = -16402,
		InvalidConstellationSymbolMapping = -16403,
		InvalidSyncPatternLengthForModulation = -16404,
		InvalidTransmitFilter = -16405,
		InvalidMeasurementFilter = -16406,
		InvalidChannelFilter = -16407,
		/// <summary>
		/// UnknownError is the lowest value in the block at present, and any new code placed after
		/// it must keep the values unique.
		/// </summary>
		UnknownError = -16408,
	}
}
