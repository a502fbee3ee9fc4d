namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// 1xEV-DO Specific mask types.
    /// </summary>
    /// <remarks>
    /// This enum is defined in <b><i>B1xEvdoRanalysis.h.</i></b>
    /// </remarks>
    public enum _1xEvdoRMaskType
    {
        /// <summary>
        /// Default Cell </summary>
        CellMask = 0,
        /// <summary>
        /// Default PCS </summary>
        PcsMask = 1,
        /// <summary>
        /// User defined </summary>
        UserMask = 2,
        /// <summary>
        /// Adjacent Carriers </summary>
        AdjacentCarriersMask = 3,
        /// <summary>
        /// Max Carrier separation for cell with default limits </summary>
        MaxCarrierSeparationCellMask = 4,
        /// <summary>
        /// Max Carrier separation for PCS with default limits </summary>
        MaxCarrierSeparationPcsMask = 5,
    }
}
