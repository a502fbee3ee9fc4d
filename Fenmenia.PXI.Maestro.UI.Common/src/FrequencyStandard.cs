namespace Fenmenia.PXI.Maestro.UI.Common
{
    /// <summary>
    /// Instrument frequency standard
    /// </summary>
    public enum FrequencyStandard
    {
        /// <summary>
        /// Internal is 0, so it is the default value of this enum.
        /// </summary>
        Internal = 0,
        External
    }
}
