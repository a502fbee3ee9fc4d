/*
 * Defines four enums for UMTS downlink settings: the receive trigger port, the spectrum mask type,
 * the synchronization method and the test model. Each member carries its label in a
 * GUIDisplayTextAttribute. Each enum declares a Prefix attribute and names
 * MaestroEnumTypeConverter as its TypeConverter. The trigger-port enum also uses
 * DeprecatedMemberName attributes, each pairing an older member name with a current one.
 */
using System.ComponentModel;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Maestro.UI.UmtsDownlink
{
    /// <summary>
    /// Values 0 through 13 are set explicitly, so moving members does not renumber them. Each
    /// DeprecatedMemberName pairs an afPtMeas_tp name with the current member for the same port.
    /// The list covers None, both SigGen triggers, both Digitizer triggers, PFI0 and DIO8, while
    /// DIO9 to DIO15 have no such entry.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [DeprecatedMemberName("afPtMeas_tpNone", "afPtUmtsDownlink_rtpNone")]
    [Prefix("afPtUmtsDownlink_rtp")]
    [DeprecatedMemberName("afPtMeas_tpDigitizerTriggerA", "afPtUmtsDownlink_rtpDigitizerTriggerA")]
    [DeprecatedMemberName("afPtMeas_tpSigGenTriggerA", "afPtUmtsDownlink_rtpSigGenTriggerA")]
    [DeprecatedMemberName("afPtMeas_tpSigGenTriggerB", "afPtUmtsDownlink_rtpSigGenTriggerB")]
    [DeprecatedMemberName("afPtMeas_tpPFI0", "afPtUmtsDownlink_rtpPFI0")]
    [DeprecatedMemberName("afPtMeas_tpDIO8", "afPtUmtsDownlink_rtpDIO8")]
    [DeprecatedMemberName("afPtMeas_tpDigitizerTriggerB", "afPtUmtsDownlink_rtpDigitizerTriggerB")]
    public enum afPtUmtsDownlink_RxTriggerPort_t
    {
        /// <summary>
        /// Zero is None, so a default-initialized field of this type selects no trigger port.
        /// </summary>
        [GUIDisplayTextAttribute("None")]
        afPtUmtsDownlink_rtpNone = 0,
        [GUIDisplayTextAttribute("SigGen Trig A")]
        afPtUmtsDownlink_rtpSigGenTriggerA = 1,
        [GUIDisplayTextAttribute("SigGen Trig B")]
        afPtUmtsDownlink_rtpSigGenTriggerB = 2,
        [GUIDisplayTextAttribute("Digitizer Trig A")]
        afPtUmtsDownlink_rtpDigitizerTriggerA = 3,
        [GUIDisplayTextAttribute("Digitizer Trig B")]
        afPtUmtsDownlink_rtpDigitizerTriggerB = 4,
        [GUIDisplayTextAttribute("PFI0")]
        afPtUmtsDownlink_rtpPFI0 = 5,
        [GUIDisplayTextAttribute("DIO8")]
        afPtUmtsDownlink_rtpDIO8 = 6,
        [GUIDisplayTextAttribute("DIO9")]
        afPtUmtsDownlink_rtpDIO9 = 7,
        [GUIDisplayTextAttribute("DIO10")]
        afPtUmtsDownlink_rtpDIO10 = 8,
        [GUIDisplayTextAttribute("DIO11")]
        afPtUmtsDownlink_rtpDIO11 = 9,
        [GUIDisplayTextAttribute("DIO12")]
        afPtUmtsDownlink_rtpDIO12 = 10,
        [GUIDisplayTextAttribute("DIO13")]
        afPtUmtsDownlink_rtpDIO13 = 11,
        [GUIDisplayTextAttribute("DIO14")]
        afPtUmtsDownlink_rtpDIO14 = 12,
        [GUIDisplayTextAttribute("DIO15")]
        afPtUmtsDownlink_rtpDIO15 = 13,
    };

    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [Prefix("afPtUmtsDownlink_smt")]
    public enum afPtUmtsDownlink_SpectrumMaskType_t
	{
        [GUIDisplayTextAttribute("Auto")]
		afPtUmtsDownlink_smtAuto		= 0,
        [GUIDisplayTextAttribute("User Defined")]
		afPtUmtsDownlink_smtUserDefined	= 1,
        [GUIDisplayTextAttribute("Band I")]
		afPtUmtsDownlink_smtBandI		= 2,
        [GUIDisplayTextAttribute("Band II")]
		afPtUmtsDownlink_smtBandII		= 3,
        [GUIDisplayTextAttribute("Band III")]
		afPtUmtsDownlink_smtBandIII		= 4,
        [GUIDisplayTextAttribute("Band IV")]
		afPtUmtsDownlink_smtBandIV		= 5,
        [GUIDisplayTextAttribute("Band V")]
		afPtUmtsDownlink_smtBandV		= 6,
        [GUIDisplayTextAttribute("Band VI")]
		afPtUmtsDownlink_smtBandVI		= 7,
        [GUIDisplayTextAttribute("Band VII")]
		afPtUmtsDownlink_smtBandVII		= 8,
        [GUIDisplayTextAttribute("Band VIII")]
		afPtUmtsDownlink_smtBandVIII	= 9,
        [GUIDisplayTextAttribute("Band IX")]
		afPtUmtsDownlink_smtBandIX		= 10,
        [GUIDisplayTextAttribute("Band X")]
		afPtUmtsDownlink_smtBandX		= 11,
        [GUIDisplayTextAttribute("Band XI")]
		afPtUmtsDownlink_smtBandXI		= 12,
        [GUIDisplayTextAttribute("Band XII")]
		afPtUmtsDownlink_smtBandXII		= 13,
        [GUIDisplayTextAttribute("Band XIII")]
		afPtUmtsDownlink_smtBandXIII	= 14,
        [GUIDisplayTextAttribute("Band XIV")]
		afPtUmtsDownlink_smtBandXIV		= 15,
        /// <summary>
        /// Band numbers jump from XIV to XIX here, while the values stay consecutive at 15 and 16.
        /// </summary>
        [GUIDisplayTextAttribute("Band XIX")]
		afPtUmtsDownlink_smtBandXIX		= 16,
        [GUIDisplayTextAttribute("Band XX")]
		afPtUmtsDownlink_smtBandXX	    = 17,
        [GUIDisplayTextAttribute("Band XXI")]
		afPtUmtsDownlink_smtBandXXI		= 18,
        [GUIDisplayTextAttribute("Band XXII")]
		afPtUmtsDownlink_smtBandXXII	= 19,
        [GUIDisplayTextAttribute("Band XXV")]
		afPtUmtsDownlink_smtBandXXV		= 20,
    }

    /// <summary>
    /// No values are given, so Sync SCH is 0 and Sync P-CPICH is 1. The order of the two members
    /// sets their numbers.
    /// </summary>
    [Prefix("afPtUmtsDownlink_sm")]
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    public enum afPtUmtsDownlink_SyncMethod_t
    {
        [GUIDisplayTextAttribute("Sync SCH")]
        afPtUmtsDownlink_smSyncSch,
        [GUIDisplayTextAttribute("Sync P-CPICH")]
        afPtUmtsDownlink_smSyncPcpich
    }

    /// <summary>
    /// Only the first member has an explicit value, and each later one is the previous value plus
    /// one. Inserting or moving a member therefore renumbers every member after it.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]	
    [Prefix("afPtUmtsDownlink_tm")]
    public enum afPtUmtsDownlink_TestModel_t
    {
        [GUIDisplayTextAttribute("TM1 - 4 DPCH")]
        afPtUmtsDownlink_tmTM1_4Dpch = 0,
        [GUIDisplayTextAttribute("TM1 - 8 DPCH")]
        afPtUmtsDownlink_tmTM1_8Dpch,
        [GUIDisplayTextAttribute("TM1 - 16 DPCH")]
        afPtUmtsDownlink_tmTM1_16Dpch,
        [GUIDisplayTextAttribute("TM1 - 32 DPCH")]
        afPtUmtsDownlink_tmTM1_32Dpch,
        [GUIDisplayTextAttribute("TM1 - 64 DPCH")]
        afPtUmtsDownlink_tmTM1_64Dpch,

        /// <summary>
        /// TM2 takes 5, right after the five TM1 variants at 0 to 4.
        /// </summary>
        [GUIDisplayTextAttribute("TM2")]
        afPtUmtsDownlink_tmTM2,

        /// <summary>
        /// The TM3 variants run from 6 to 9.
        /// </summary>
        [GUIDisplayTextAttribute("TM3 - 4 DPCH")]
        afPtUmtsDownlink_tmTM3_4Dpch,
        [GUIDisplayTextAttribute("TM3 - 8 DPCH")]
        afPtUmtsDownlink_tmTM3_8Dpch,
        [GUIDisplayTextAttribute("TM3 - 16 DPCH")]
        afPtUmtsDownlink_tmTM3_16Dpch,
        [GUIDisplayTextAttribute("TM3 - 32 DPCH")]
        afPtUmtsDownlink_tmTM3_32Dpch,

        /// <summary>
        /// P-CPICH On is 10 and P-CPICH Off is 11.
        /// </summary>
        [GUIDisplayTextAttribute("TM4 - P-CPICH On")]
        afPtUmtsDownlink_tmTM4_Pcpich_On,
        [GUIDisplayTextAttribute("TM4 - P-CPICH Off")]
        afPtUmtsDownlink_tmTM4_Pcpich_Off,

        /// <summary>
        /// The TM5 variants run from 12 to 15, and each label gives the DPCH count followed by the
        /// HS-PDSCH count.
        /// </summary>
        [GUIDisplayTextAttribute("TM5 - 4 DPCH 4 HS-PDSCH")]
        afPtUmtsDownlink_tmTM5_4Dpch_4Hspdsch,
        [GUIDisplayTextAttribute("TM5 - 6 DPCH 2 HS-PDSCH")]
        afPtUmtsDownlink_tmTM5_6Dpch_2Hspdsch,
        [GUIDisplayTextAttribute("TM5 - 14 DPCH 4 HS-PDSCH")]
        afPtUmtsDownlink_tmTM5_14Dpch_4Hspdsch,
        [GUIDisplayTextAttribute("TM5 - 30 DPCH 8 HS-PDSCH")]
        afPtUmtsDownlink_tmTM5_30Dpch_8Hspdsch,

        /// <summary>
        /// TM6 takes 16 and 17, the last values of this enum.
        /// </summary>
        [GUIDisplayTextAttribute("TM6 - 4 DPCH 4 HS-PDSCH")]
        afPtUmtsDownlink_tmTM6_4Dpch_4Hspdsch,
        [GUIDisplayTextAttribute("TM6 - 30 DPCH 8 HS-PDSCH")]
        afPtUmtsDownlink_tmTM6_30Dpch_8Hspdsch
    }
}
