using System.ComponentModel;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Maestro.UI.Bluetooth
{
    // Specifies the Bluetooth pre-defined test packet
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
	[Prefix("afPtBluetooth_pt")]
	public enum afPtBluetooth_PacketType_t
	{
		/// <summary>
		/// The values are fixed explicitly, so reordering the members does not change the number
		/// stored for a packet type.
		/// </summary>
		afPtBluetooth_ptNone = 0,
		
		afPtBluetooth_ptDH1 = 1,
		afPtBluetooth_ptDH3 = 2,
		afPtBluetooth_ptDH5 = 3,
		
		afPtBluetooth_pt2DH1 = 4,
		afPtBluetooth_pt2DH3 = 5,
		afPtBluetooth_pt2DH5 = 6,
		
		afPtBluetooth_pt3DH1 = 7,
		afPtBluetooth_pt3DH3 = 8,
		afPtBluetooth_pt3DH5 = 9,
		
		afPtBluetooth_pt2EV3 = 10,
		afPtBluetooth_pt2EV5 = 11,

		/// <summary>
		/// The LE test packet comes after every BR and EDR value, at 12.
		/// </summary>
		afPtBluetooth_ptLETest = 12,
    }
	
	// Specifies the Bluetooth bit pattern
	[TypeConverter(typeof(MaestroEnumTypeConverter))]
	[Prefix("afPtBluetooth_bp")]
	public enum afPtBluetooth_BitPattern_t
	{
		/// <summary>
		/// Unknown is 0, which is also what a default or unset field holds.
		/// </summary>
		afPtBluetooth_bpUnknown = 0,
		afPtBluetooth_bpAllZeros = 1,
		afPtBluetooth_bpAllOnes = 2,
		
		// Alternating 1's and 0's
		afPtBluetooth_bpOneZeroOneZero = 3,
		// Alternating 0's and 1's
		afPtBluetooth_bpZeroOneZeroOne = 4,
		
		// 0 0 0 0 1 1 1 1
		afPtBluetooth_bpFourZerosFourOnes = 5,
		// 1 1 1 1 0 0 0 0
		afPtBluetooth_bpFourOnesFourZeros = 6,
		
		/// <summary>
		/// MixedFixed (7) and Mixed (9) are separate values with PRBS9 (8) between them.
		/// </summary>
		afPtBluetooth_bpMixedFixed = 7,
		
		afPtBluetooth_bpPRBS9 = 8,
		
		afPtBluetooth_bpMixed = 9,
	};
	
	// Specifies the payload type for fixed sized and auto length packets
	[TypeConverter(typeof(MaestroEnumTypeConverter))]
	[Prefix("afPtBluetooth_plt")]
	public enum afPtBluetooth_PayloadType_t
	{
		/// <summary>
		/// Auto is 0, which is the value a default payload field takes.
		/// </summary>
		afPtBluetooth_pltAuto = 0,
		afPtBluetooth_pltPrbs9 = 1,			// 9 Bit LFSR of (00000 0000) or (111 1111 1100)
		afPtBluetooth_pltFourOnesFourZeros = 2,
		afPtBluetooth_pltAlternatingOneZero = 3,
	}

	// Specifies the test mode for the test button
	[TypeConverter(typeof(MaestroEnumTypeConverter))]
	[Prefix("afPtBluetooth_tm")]
	public enum afPtBluetooth_TestMode_t
	{
		/// <summary>
		/// Off is 0, the value an unset test mode holds. TxRx (3) is its own value and not a bit
		/// combination of Tx (1) and Rx (2).
		/// </summary>
		afPtBluetooth_tmOff = 0,
		afPtBluetooth_tmTx  = 1,
		afPtBluetooth_tmRx  = 2,
		afPtBluetooth_tmTxRx = 3,
		afPtBluetooth_tmLoopback = 4,
	}
	
	// Specifies the types of channel impairments
	[TypeConverter(typeof(MaestroEnumTypeConverter))]
	[Prefix("afPtBluetooth_it")]
	public enum afPtBluetooth_ImpairmentType_t
	{
		/// <summary>
		/// DirtyAndDrift (3) is its own member, even though it equals Dirty (1) OR Drift (2).
		/// </summary>
		afPtBluetooth_itNone = 0,
		afPtBluetooth_itDirty = 1,
		afPtBluetooth_itDrift = 2,
		afPtBluetooth_itDirtyAndDrift = 3,
	}
	
	// Specifies the idle period between packet transmission
	[TypeConverter(typeof(MaestroEnumTypeConverter))]
	[Prefix("afPtBluetooth_ipm")]
	public enum afPtBluetooth_IdlePeriodMode_t
	{
		/// <summary>
		/// PacketBased is 0, the default when no mode is chosen.
		/// </summary>
		afPtBluetooth_ipmPacketBased = 0,
		afPtBluetooth_ipmUserDefined = 1,
		afPtBluetooth_ipmDutDefined = 2,
	}

	//> Start of safe band (generated)
    // Specifies the types of measurements supported for the Bluetooth TxRx test
	[TypeConverter(typeof(MaestroEnumTypeConverter))]
	[Prefix("afPtBluetooth_mi")]
	public enum afPtBluetooth_MeasId_t
	{
        // Default to all measurements
        afPtBluetooth_miAll = -1,
		// Specifies the TX RSSI
		afPtBluetooth_miCapturePowerVsTime = 0,
		// Specifies the TX CW frequency
		afPtBluetooth_miCwFreq,
		// Specifies the TX CW avg power (dBm)
		afPtBluetooth_miCwAvgPow,
		// Specifies the TX burst position (ns)
		afPtBluetooth_miBurstPosition,
		// Specifies the TX burst length (us)
		afPtBluetooth_miBurstLength,
		// Specifies the TX GFSK burst position (ns)
		afPtBluetooth_miGfskBurstPosition,
		// Specifies the TX GFSK burst length (us)
		afPtBluetooth_miGfskBurstLength,
		// Specifies the TX PSK burst position (ns)
		afPtBluetooth_miPskBurstPosition,
		// Specifies the TX PSK burst length (us)
		afPtBluetooth_miPskBurstLength,
		// Specifies the TX burst average power (dBm)
		afPtBluetooth_miBurstAvgPower,
		// Specifies the TX burst peak power (dBm)
		afPtBluetooth_miBurstPeakPower,
		// Specifies the TX GFSK burst average power (dBm)
		afPtBluetooth_miGfskAvgPower,
		// Specifies the TX GFSK burst peak power (dBm)
		afPtBluetooth_miGfskPeakPower,
		// Specifies the TX PSK burst average power (dBm)
		afPtBluetooth_miPskAvgPower,
		// Specifies the TX EDR relative power (dB)
		afPtBluetooth_miEdrRelTxPower,
		// Specifies the TX 20 dB bandwidth (kHz)
		afPtBluetooth_miMinus20dBBW,
		// Specifies the TX power density (kHz)
		afPtBluetooth_miPowerDensity,
		// Specifies the TX occupied bandwidth (MHz)
		afPtBluetooth_miOccupiedBW,
		// Specifies the TX GFSK delta f1 average (kHz)
		afPtBluetooth_miGfskDeltaF1Avg,
		// Specifies the TX GFSK delta f1 max (kHz)
		afPtBluetooth_miGfskDeltaF1Max,
		// Specifies the TX GFSK delta f1 max values (kHz)
		afPtBluetooth_miGfskDeltaF1MaxValues,
		// Specifies the TX GFSK delta f1 packet count
		afPtBluetooth_miGfskDeltaF1PacketCount,
		// Specifies the TX GFSK delta f2 average (kHz)
		afPtBluetooth_miGfskDeltaF2Avg,
		// Specifies the TX GFSK delta f2 max (kHz)
		afPtBluetooth_miGfskDeltaF2Max,
		// Specifies the TX GFSK delta f2 max values (kHz)
		afPtBluetooth_miGfskDeltaF2MaxValues,
		// Specifies the TX GFSK delta f2 packet count
		afPtBluetooth_miGfskDeltaF2PacketCount,
		// Specifies the TX GFSK delta f2 max pass rate (%)
		afPtBluetooth_miGfskDeltaF2MaxPassRate,
		// Specifies the TX GFSK deltaff ratio (%)
		afPtBluetooth_miGfskDeltaFRatio,
		// Specifies the TX GFSK bit patterns
		afPtBluetooth_miGfskBitPatterns,
		// Specifies the TX GFSK bit patterns
		afPtBluetooth_miGfskBitPatternTypes,
		// Specifies the TX carrier initial frequency tolerance (kHz)
		afPtBluetooth_miCarrierInitialFreqTolerance,
		// Specifies the TX carrier maximum frequency deviation (kHz)
		afPtBluetooth_miCarrierMaxFreqDev = 94,
		// Specifies the TX carrier max frequency drift (kHz/s)
		afPtBluetooth_miCarrierMaxFreqDrift = 31,
		// Specifies the TX carrier max frequency drift rate (kHz)
		afPtBluetooth_miCarrierMaxFreqDriftRate,
		// Specifies the TX carrier frequency drift values (Hz)
		afPtBluetooth_miCarrierFreqDriftValues,
		// Specifies the TX carrier 10 bit group count
		afPtBluetooth_miCarrierTenBitGroupCount,
		// Specifies the TX burst rising edge time (ns)
		afPtBluetooth_miBurstRisingEdgeTime,
		// Specifies the TX burst falling edge time (ns)
		afPtBluetooth_miBurstFallingEdgeTime,
		// Specifies the TX EDR packet count
		afPtBluetooth_miEdrPacketCount,
		// Specifies the TX EDR block count
		afPtBluetooth_miEdrBlockCount,
		// Specifies the TX EDR symbols per block
		afPtBluetooth_miEdrSymbolsPerBlock,
		// Specifies the TX EDR symbol count
		afPtBluetooth_miEdrSymbolCount,
		// Specifies the TX EDR initial frequency error (kHz)
		afPtBluetooth_miEdrInitialFreqError,
		// Specifies the TX EDR block frequency error (kHz)
		afPtBluetooth_miEdrBlockFreqError,
		// Specifies the TX EDR total frequency error (kHz)
		afPtBluetooth_miEdrTotalFreqError,
		// Specifies the TX EDR total devm (%)
		afPtBluetooth_miEdrDevm,
		// Specifies the TX EDR 99% packet devm max rms (%)
		afPtBluetooth_miEdrPacketDevmMaxRms,
		// Specifies the TX EDR 99% packet devm max peak (%)
		afPtBluetooth_miEdrPacketDevmMaxPeak,
		// Specifies the TX EDR packet devm 99% (%)
		afPtBluetooth_miEdrPacketDevm99Pct,
		// Specifies the TX EDR packet devm threshold result (% pass)
		afPtBluetooth_miEdrPacketDevmThresholdResult,
		// Specifies the TX EDR devm 99% (%)
		afPtBluetooth_miEdrDevm99Pct,
		// Specifies the TX EDR devm threshold result (% pass)
		afPtBluetooth_miEdrDevmThresholdResult,
		// Specifies the TX EDR block RMS devm (%)
		afPtBluetooth_miEdrBlockRmsDevm,
		// Specifies the TX EDR block peak devm (%)
		afPtBluetooth_miEdrBlockPeakDevm,
		// Specifies the TX EDR origin offset (dB)
		afPtBluetooth_miEdrOriginOffsetDb,
		// Specifies the TX EDR origin offset (%)
		afPtBluetooth_miEdrOriginOffsetPct,
		// Specifies the TX/RX BER bit error rate
		afPtBluetooth_miBerBitErrorRate,
		// Specifies the TX/RX BER bit count
		afPtBluetooth_miBerBitCount,
		// Specifies the TX/RX BER error bit count
		afPtBluetooth_miBerErrorBitCount,
		// Specifies the TX/RX BER packet error rate
		afPtBluetooth_miBerPacketErrorRate,
		// Specifies the TX/RX BER packet count
		afPtBluetooth_miBerPacketCount,
		// Specifies the TX/RX BER error packet count
		afPtBluetooth_miBerErrorPacketCount,
		// Specifies the TX/RX BER invalid packet count
		afPtBluetooth_miBerInvalidPacketCount,
		// Specifies the TX/RX BER missing packet count
		afPtBluetooth_miBerMissingPacketCount,
		// Specifies the TX/RX BER crc error packet count
		afPtBluetooth_miBerCrcErrorPacketCount,
		// Specifies the TX/RX DUTBER DUT bit error rate
		afPtBluetooth_miDutBer,
		// Specifies the TX/RX DUTBER DUT bits analyzed
		afPtBluetooth_miDutBerBitsAnalyzed,
		// Specifies the TX/RX DUTBER DUT good bit count
		afPtBluetooth_miDutBerGoodBitCount,
		// Specifies the TX/RX DUTBER DUT error bit count
		afPtBluetooth_miDutBerErrorBitCount,
		// Specifies the TX/RX DUTPER DUT packet error rate
		afPtBluetooth_miDutPer,
		// Specifies the TX/RX DUTPER DUT packets analyzed
		afPtBluetooth_miDutPerPacketsAnalyzed,
		// Specifies the TX/RX DUTPER DUT good packet count
		afPtBluetooth_miDutPerGoodPacketCount,
		// Specifies the TX/RX DUTPER DUT error packet count
		afPtBluetooth_miDutPerErrorPacketCount,
		// Specifies the TX burst power trace (dBm)
		afPtBluetooth_miBurstPowerTrace,
		// Specifies the TX frequency vs time trace (kHz)
		afPtBluetooth_miFreqVsTimeTrace,
		// Specifies the TX spectrum trace (dBm at kHz)
		afPtBluetooth_miSpectrumTrace,
		// Specifies the TX ACP trace (dBm)
		afPtBluetooth_miAcpTrace,
		// Specifies the TX relative ACP trace (dBc)
		afPtBluetooth_miRelativeAcpTrace,
		// Specifies the TX EDR initial frequency error trace (kHz)
		afPtBluetooth_miEdrInitialFreqErrorTrace,
		// Specifies the TX EDR block frequency error trace (kHz)
		afPtBluetooth_miEdrBlockFreqErrorTrace,
		// Specifies the TX EDR total frequency error trace (kHz)
		afPtBluetooth_miEdrTotalFreqErrorTrace,
		// Specifies the TX EDR devm vs symbol trace (% at )
		afPtBluetooth_miEdrDevmVsSymbolTrace,
		// Specifies the TX EDR rms devm vs block trace (% at )
		afPtBluetooth_miEdrRmsDevmVsBlockTrace,
		// Specifies the TX EDR peak devm vs block trace (% at )
		afPtBluetooth_miEdrPeakDevmVsBlockTrace,
		// Specifies the TX EDR max rms devm vs packet trace (% at )
		afPtBluetooth_miEdrMaxRmsDevmVsPacketTrace,
		// Specifies the TX EDR max peak devm vs packet trace (% at )
		afPtBluetooth_miEdrMaxPeakDevmVsPacketTrace,
		// Specifies the TX EDR 99% devm vs packet trace (% at )
		afPtBluetooth_miEdr99PctDevmVsPacketTrace,
		// Specifies the TX EDR devm threshold result vs packet trace (% at )
		afPtBluetooth_miEdrDevmThresholdResultVsPacketTrace,
		// Specifies the TX EDR inband emissions trace (kHz, dB)
		afPtBluetooth_miEdrInbandEmissionsTrace,
		// Specifies the TX EDR ideal constellation trace (I, Q)
		afPtBluetooth_miEdrIdealConstellationTrace,
		// Specifies the TX EDR constellation trace (I, Q)
		afPtBluetooth_miEdrConstellationTrace,
		// Specifies the TX EDR origin offset vs block trace (% at )
		afPtBluetooth_miEdrOriginOffsetdBVsBlockTrace,
		// Specifies the TX EDR block origin offset vs block trace (% at )
		afPtBluetooth_miEdrOriginOffsetPctVsBlockTrace,
		// Specifies the TX LE Inband Emissions trace (kHz, dB)
		afPtBluetooth_miLeInbandEmissionsTrace,
		// Specifies the PSU current (mA)
		afPtBluetooth_miPsuCurrent,
		// Specifies the PSU voltage (V)
		afPtBluetooth_miPsuVoltage = 95,
		// Returns the PSU current (idle)
		afPtBluetooth_miPsuCurrentIdle,
		// Returns the PSU current (delta from idle)
		afPtBluetooth_miPsuCurrentDelta,
	}
	//< End of safe band (generated)

    // Specifies the Bluetooth measurement stages
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
	[Prefix("afPtBluetooth_ms")]
	public enum afPtBluetooth_MeasurementStage_t
	{
		/// <summary>
		/// Undefined is 0, which is also the guarded default used by the bit pattern results.
		/// </summary>
		afPtBluetooth_msUndefined = 0,
		afPtBluetooth_msTx,
		afPtBluetooth_msTxForF0,
		afPtBluetooth_msTxForAA,
		/// <summary>
		/// Rx is pinned to 10, leaving 4 to 9 unused. Tx, TxForF0 and TxForAA take 1, 2 and 3
		/// implicitly, so a stage added after TxForAA gets 4 and stays clear of Rx.
		/// </summary>
		afPtBluetooth_msRx = 10
	}
    
    //Specifies the Bluetooth BER testing scheme
	[TypeConverter(typeof(MaestroEnumTypeConverter))]
	[Prefix("afPtBluetooth_bm")]
	public enum afPtBluetooth_BerMode_t
	{
		/// <summary>
		/// BER is 0, so an unset mode means the standard BER scheme and not FastBER.
		/// </summary>
		afPtBluetooth_bmBER = 0,
		afPtBluetooth_bmFastBER = 1
	}
}
