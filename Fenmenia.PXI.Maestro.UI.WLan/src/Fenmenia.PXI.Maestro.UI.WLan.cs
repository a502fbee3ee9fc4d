/*
 * Declares integer-backed enums for WLan measurement identifiers and analysis settings. Each enum
 * carries a Prefix string and names MaestroEnumTypeConverter as its TypeConverter, so code that
 * resolves converters through TypeDescriptor gets that converter for these types. Every member
 * name in each enum begins with that enum's Prefix string. Members have explicit values that are
 * not listed in numeric order, so anything that stores or exchanges these values depends on the
 * numbers, not on where a member is declared.
 */
namespace Fenmenia.PXI.Maestro.UI.WLan
{
    using Fenmenia.PXI.Maestro.UI.Common;
    using System.ComponentModel;

    /// <summary>
    /// The 86 members pair -1 with every integer from 0 to 0x54 (84), each used exactly once with
    /// no gaps. A new member keeps that pattern by taking 0x55 (85). Reusing a value would make two
    /// names compare equal.
    /// </summary>
    [Prefix("afPtWLan_mi"), TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_MeasId_t
    {
        /// <summary>
        /// This is the only negative value and lies outside the contiguous 0 to 84 range.
        /// </summary>
        afPtWLan_miAll = -1,
        afPtWLan_miCapturePowerVsTime = 0,
        /// <summary>
        /// Declaration order does not follow value. 0x43 is 67, which falls between 0x42
        /// (afPtWLan_miStreamRceDataCarriers) and 0x44 (afPtWLan_miOccupiedBandwidth).
        /// </summary>
        afPtWLan_miAcp = 0x43,
        afPtWLan_miBurstAveragePower = 2,
        afPtWLan_miBurstLength = 1,
        afPtWLan_miBurstPeakPower = 3,
        afPtWLan_miBurstPowerProfileFallingEdgePassFail = 7,
        afPtWLan_miBurstPowerProfileFallingEdgeTime = 8,
        afPtWLan_miBurstPowerProfilePassFail = 4,
        afPtWLan_miBurstPowerProfileRisingEdgePassFail = 5,
        afPtWLan_miBurstPowerProfileRisingEdgeTime = 6,
        afPtWLan_miCarrierLeak = 0x18,
        afPtWLan_miChannelCrossPower = 0x37,
        afPtWLan_miChannelEvmDataCarriers = 0x33,
        afPtWLan_miChannelEvmPilotCarriers = 50,
        afPtWLan_miChannelEvmRms = 0x31,
        afPtWLan_miChannelFreqResponse = 0x38,
        afPtWLan_miChannelRceDataCarriers = 0x36,
        afPtWLan_miChannelRcePilotCarriers = 0x35,
        afPtWLan_miChannelRceRms = 0x34,
        afPtWLan_miCompositeAntennaEvmRms = 40,
        afPtWLan_miCompositeAntennaPer = 0x51,
        afPtWLan_miCompositeAntennaRceRms = 0x29,
        afPtWLan_miCompositeStreamEvmRms = 0x2a,
        afPtWLan_miCompositeStreamRceRms = 0x2b,
        afPtWLan_miConstellation = 9,
        afPtWLan_miDetectedDataRate = 30,
        afPtWLan_miDetectedHTFrameFormat = 0x1f,
        afPtWLan_miDetectedMcsIndex = 0x20,
        afPtWLan_miDetectedNumPsduBits = 0x1c,
        afPtWLan_miDetectedNumPsduSymbols = 0x1d,
        afPtWLan_miDetectedShortGI = 0x21,
        afPtWLan_miEvmDataCarriers = 13,
        afPtWLan_miEvmPeak = 11,
        afPtWLan_miEvmPilotCarriers = 12,
        afPtWLan_miEvmRms = 10,
        afPtWLan_miEvmRmsVsCarrier = 15,
        afPtWLan_miEvmVsCarrier = 14,
        afPtWLan_miEvmVsChip = 0x11,
        afPtWLan_miEvmVsSymbol = 0x10,
        afPtWLan_miFreqError = 0x16,
        afPtWLan_miFreqErrorPartsPerMillion = 80,
        afPtWLan_miIQGainImbalance = 0x19,
        afPtWLan_miIQSkew = 0x1a,
        afPtWLan_miMeanFreqError = 0x2c,
        afPtWLan_miMeanFreqErrorPartsPerMillion = 0x53,
        afPtWLan_miMeanSymbolClockError = 0x2d,
        afPtWLan_miMimoChannelMatrixCartesian = 0x2e,
        afPtWLan_miMimoChannelMatrixPolar = 0x2f,
        afPtWLan_miMimoConditionNumber = 0x30,
        afPtWLan_miNumSymbolsAnalyzed = 0x1b,
        afPtWLan_miOccupiedBandwidth = 0x44,
        afPtWLan_miOfdmSpectralFlatness = 0x25,
        afPtWLan_miOfdmSpectralFlatnessLowerLimit = 0x27,
        afPtWLan_miOfdmSpectralFlatnessLowerPassFail = 0x24,
        afPtWLan_miOfdmSpectralFlatnessPassFail = 0x22,
        afPtWLan_miOfdmSpectralFlatnessUpperLimit = 0x26,
        afPtWLan_miOfdmSpectralFlatnessUpperPassFail = 0x23,
        afPtWLan_miPer = 0x4b,
        afPtWLan_miPerSensitivityLevel = 0x4d,
        afPtWLan_miPerVsRxPower = 0x4c,
        afPtWLan_miPreambleFreqErrorVsTime = 0x52,
        afPtWLan_miRceDataCarriers = 0x15,
        afPtWLan_miRcePeak = 0x13,
        afPtWLan_miRcePilotCarriers = 20,
        afPtWLan_miRceRms = 0x12,
        afPtWLan_miRxPSUCurrent = 0x4e,
        afPtWLan_miSpectrumForMaskVsFreq = 70,
        afPtWLan_miSpectrumMaskFailFreq = 0x49,
        afPtWLan_miSpectrumMaskFailLevel = 0x4a,
        afPtWLan_miSpectrumMaskPassFail = 0x45,
        afPtWLan_miSpectrumMaskRefLevel = 0x48,
        afPtWLan_miSpectrumMaskVsFreq = 0x47,
        afPtWLan_miStreamConstellation = 0x39,
        afPtWLan_miStreamEvmDataCarriers = 60,
        afPtWLan_miStreamEvmPilotCarriers = 0x3b,
        afPtWLan_miStreamEvmRms = 0x3a,
        afPtWLan_miStreamEvmRmsVsCarrier = 0x3e,
        afPtWLan_miStreamEvmVsCarrier = 0x3d,
        afPtWLan_miStreamEvmVsSymbol = 0x3f,
        afPtWLan_miStreamRceDataCarriers = 0x42,
        afPtWLan_miStreamRcePilotCarriers = 0x41,
        afPtWLan_miStreamRceRms = 0x40,
        afPtWLan_miSymbolClockError = 0x17,
        afPtWLan_miTxPSUCurrent = 0x4f,
        afPtWLan_miTxPSUCurrentDelta = 0x54
    }

    [TypeConverter(typeof(MaestroEnumTypeConverter)), Prefix("afPtWLan_mam")]
    public enum afPtWLan_MimoAnalysisMode_t
    {
        afPtWLan_mamComposite = 1,
        /// <summary>
        /// Because this value is 0, afPtWLan_mamSwitched is what
        /// default(afPtWLan_MimoAnalysisMode_t) yields, for example in a field that was never
        /// assigned.
        /// </summary>
        afPtWLan_mamSwitched = 0
    }

    [TypeConverter(typeof(MaestroEnumTypeConverter)), Prefix("afPtWLan_oem")]
    public enum afPtWLan_OfdmEqualizationMode_t
    {
        /// <summary>
        /// GUIDisplayText supplies display text for this member only; afPtWLan_oemPreamble below
        /// carries none.
        /// </summary>
        [GUIDisplayText("Preamble and Data")]
        afPtWLan_oemPreambleAndData = 1,
        /// <summary>
        /// Because this value is 0, an unassigned field of this enum reads as afPtWLan_oemPreamble.
        /// </summary>
        afPtWLan_oemPreamble = 0
    }

    [Prefix("afPtWLan_osfm"), TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_OfdmSpectralFlatnessMode_t
    {
        /// <summary>
        /// Because this value is 0, afPtWLan_osfmStandard is the default of this type, and
        /// afPtWLan_osfmUser must be set explicitly.
        /// </summary>
        afPtWLan_osfmStandard = 0,
        afPtWLan_osfmUser = 1
    }

    [Prefix("afPtWLan_psm"), TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_PerSweepMethod_t
    {
        afPtWLan_psmBinary = 1,
        /// <summary>
        /// Because this value is 0, afPtWLan_psmLinear is the default, and afPtWLan_psmBinary must
        /// be chosen explicitly.
        /// </summary>
        afPtWLan_psmLinear = 0
    }

    /// <summary>
    /// DeprecatedMemberName pairs afPtWLan_smtStandard, a name not declared in this enum, with the
    /// declared member afPtWLan_smtAuto. Values 0 to 5 each occur exactly once.
    /// </summary>
    [Prefix("afPtWLan_smt"), DeprecatedMemberName("afPtWLan_smtStandard", "afPtWLan_smtAuto"), TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtWLan_SpectrumMaskType_t
    {
        /// <summary>
        /// Because this value is 0, afPtWLan_smtAuto is the default of this type.
        /// </summary>
        afPtWLan_smtAuto = 0,
        /// <summary>
        /// GUIDisplayText gives display strings to the four PHY clause members only;
        /// afPtWLan_smtAuto and afPtWLan_smtUser carry none.
        /// </summary>
        [GUIDisplayText("HR/DSSS PHY (Clause 17)")]
        afPtWLan_smtDSSS = 5,
        [GUIDisplayText("HT PHY (Clause 20)")]
        afPtWLan_smtHT = 3,
        [GUIDisplayText("OFDM PHY (Clause 18)")]
        afPtWLan_smtOFDM = 4,
        afPtWLan_smtUser = 1,
        [GUIDisplayText("VHT PHY (Clause 22)")]
        afPtWLan_smtVHT = 2
    }
}
