namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Defines the type of analysis mode.
	/// </summary>
	public enum LteTddAnalysisMode
	{
		/// <summary>
		/// Analyse a random subframe.
		/// </summary>
		RandomSlot = 0,

		/// <summary>
		/// Analyse a specific subframe.
		/// </summary>
		SpecificSlot = 1
	}

}
