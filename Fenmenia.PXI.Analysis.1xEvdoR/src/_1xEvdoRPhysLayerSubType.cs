namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// 1xEV-DO Rev A physical layer subtype type
    /// </summary>
    /// <remarks>
    /// This enum is defined in <b><i>B1xEvdoRanalysis.h.</i></b>
    /// </remarks>
    public enum _1xEvdoRPhysLayerSubType
    {
        /// <summary>
        /// 1xEV-DO Super Channel </summary>
        SubType0 = 0,
        /// <summary>
        /// No summary is given for subtypes 1 to 3; only the numeric value identifies each one.
        /// </summary>
        SubType1 = 1,
        SubType2 = 2,
        SubType3 = 3,
    }
}
