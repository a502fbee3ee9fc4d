namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Defines the uplink channel types.
	/// </summary>
	public enum LteTddChannelType
	{
		/// <summary>
		/// PUSCH
		/// </summary>
		Pusch = 0,

		/// <summary>
		/// DMRS
		/// </summary>
		Dmrs = 1,

		/// <summary>
		/// PUCCH
		/// </summary>
		Pucch = 2,

		/// <summary>
		/// SRS
		/// </summary>
		Srs = 3
	}
}
