/*
 * Lists measurement units; Hz, Second, Amp and Volt carry AllowScaling limits given as Multiplier
 * members.
 */
namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Enumeration for units
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(EnumTextTypeConverter))]
    public enum Units
    {
        [EnumText("")]
        None = 0,
        [AllowScaling(true, MinMultiplier = Multiplier.None)]
        Hz = 1,
        dB = 2,
        dBm = 3,
        dBc = 4,
        dBr = 5,
        /// <summary>
        /// dBFS and each later member take implicit values counting up from dBr's 5, so dBFS is 6
        /// and kHzPerMilliSecond is 18; inserting a member shifts every later value.
        /// </summary>
        dBFS,
        [EnumText("dB/symbol")]
        dBPerSymbol,
        [AllowScaling(true, MaxMultiplier=Multiplier.None), EnumText("s")]
        Second,
        [EnumText("%")]
        Percent,
        ppm,
        [EnumText("°")]
        Degree,
        [EnumText("bps")]
        BitsPerSecond,
        /// <summary>
        /// Amp and Volt limit scaling to Milli (2) through None (3).
        /// </summary>
        [AllowScaling(true, MinMultiplier = Multiplier.Milli, MaxMultiplier=Multiplier.None), EnumText("A")]
        Amp,
        Bits,
        Bytes,
        [EnumText("symbols")]
        Symbol,
        [AllowScaling(true, MinMultiplier = Multiplier.Milli, MaxMultiplier=Multiplier.None), EnumText("V")]
        Volt,
        [EnumText("kHz/ms")]
        kHzPerMilliSecond
    }
}
