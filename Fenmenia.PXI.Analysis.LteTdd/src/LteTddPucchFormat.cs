namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Defines the PUCCH format
	/// </summary>
	public enum LteTddPucchFormat
	{
		/// <summary>
		/// PUCCH Format 1
		/// </summary>
		PucchFormat1 = 0, 

		/// <summary>
		/// PUCCH Format 1a
		/// </summary>
		PucchFormat1a = 1, 

		/// <summary>
		/// PUCCH Format 1b
		/// </summary>
		PucchFormat1b = 2, 

		/// <summary>
		/// PUCCH Format 2
		/// </summary>
		PucchFormat2 = 3, 

		/// <summary>
		/// PUCCH Format 2a
		/// </summary>
		PucchFormat2a = 4, 

		/// <summary>
		/// PUCCH Format 2b
		/// </summary>
		PucchFormat2b = 5, 
	}
}
