/*
 * Lists scale prefixes whose numeric values rise with scale, from Nano at 0 to Giga at 6.
 */
namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Enumeration for multipliers.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(EnumTextTypeConverter))]
    public enum Multiplier
    {
        [EnumText("n")]
        Nano = 0,
        [EnumText("µ")]
        Micro = 1,
        [EnumText("m")]
        Milli = 2,
        /// <summary>
        /// None, at 3, is the unscaled midpoint.
        /// </summary>
        [EnumText("")]
        None = 3,
        [EnumText("k")]
        Kilo = 4,
        [EnumText("M")]
        Mega = 5,
        [EnumText("G")]
        Giga = 6
    }
}
