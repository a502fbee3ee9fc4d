/*
 * Declares three LTE uplink enumerations for spectrum flatness mode, flatness range and spectrum
 * mask type; each is tagged with the Maestro enum type converter, a Prefix string, and
 * DeprecatedMemberName pairs that link an older afPtLteFdd_ member name to the current
 * afPtLteUplink_ one.
 */
using Fenmenia.PXI.Maestro.UI.Common;
using System.ComponentModel;
namespace Fenmenia.PXI.Maestro.UI.LteUplink
{
    #region Enums
    #region afPt ENUMS

    /// <summary>
    /// Every member name here starts with the Prefix string, and each DeprecatedMemberName pair
    /// differs from its target only in afPtLteFdd_ versus afPtLteUplink_.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [Prefix("afPtLteUplink_sfm")]
    [DeprecatedMemberName("afPtLteFdd_sfmFlatnessNormal", "afPtLteUplink_sfmFlatnessNormal")]
    [DeprecatedMemberName("afPtLteFdd_sfmFlatnessExtreme", "afPtLteUplink_sfmFlatnessExtreme")]
    public enum afPtLteUplink_SpectrumFlatnessMode_t
    {
        afPtLteUplink_sfmFlatnessNormal = 0,
        afPtLteUplink_sfmFlatnessExtreme = 1,
    }
    /// <summary>
    /// All four members have a matching DeprecatedMemberName entry.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [Prefix("afPtLteUplink_sfr")]
    [DeprecatedMemberName("afPtLteFdd_sfrRange1", "afPtLteUplink_sfrRange1")]
    [DeprecatedMemberName("afPtLteFdd_sfrRange2", "afPtLteUplink_sfrRange2")]
    [DeprecatedMemberName("afPtLteFdd_sfrRange12", "afPtLteUplink_sfrRange12")]
    [DeprecatedMemberName("afPtLteFdd_sfrRange21", "afPtLteUplink_sfrRange21")]
    public enum afPtLteUplink_SpectrumFlatnessRange_t
    {
        afPtLteUplink_sfrRange1 = 0,
        afPtLteUplink_sfrRange2 = 1,
        /// <summary>
        /// There is no Flags attribute, and 2 is not 0|1, so Range12 and Range21 are separate
        /// members rather than combinations of Range1 and Range2.
        /// </summary>
        afPtLteUplink_sfrRange12 = 2,
        afPtLteUplink_sfrRange21 = 3,
    }

    /// <summary>
    /// Follows the same prefix and deprecated-name scheme as the two enums above, with one pair for
    /// each of its five members.
    /// </summary>
    [TypeConverter(typeof(MaestroEnumTypeConverter))]
    [Prefix("afPtLteUplink_smt")]
    [DeprecatedMemberName("afPtLteFdd_smtMaskGeneral", "afPtLteUplink_smtMaskGeneral")]
    [DeprecatedMemberName("afPtLteFdd_smtMaskNs03", "afPtLteUplink_smtMaskNs03")]
    [DeprecatedMemberName("afPtLteFdd_smtMaskNs04", "afPtLteUplink_smtMaskNs04")]
    [DeprecatedMemberName("afPtLteFdd_smtMaskNs06", "afPtLteUplink_smtMaskNs06")]
    [DeprecatedMemberName("afPtLteFdd_smtMaskUser", "afPtLteUplink_smtMaskUser")]
    public enum afPtLteUplink_SpectrumMaskType_t
    {
        /// <summary>
        /// Values are set explicitly, from 0 to 4.
        /// </summary>
        afPtLteUplink_smtMaskGeneral = 0,
        afPtLteUplink_smtMaskNs03 = 1,
        afPtLteUplink_smtMaskNs04 = 2,
        afPtLteUplink_smtMaskNs06 = 3,
        afPtLteUplink_smtMaskUser = 4,
    }
    #endregion
    #endregion
}
