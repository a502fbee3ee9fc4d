using System;

namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Defines the type of time mask used to compute the transmit time mask.
	/// </summary>
	public enum LteTddTimeMaskType
	{
		/// <summary>
		/// LTE PUSCH Time Mask Type.
		/// </summary>
		TimeMaskGeneralPusch 	= 0,

		/// <summary>
		/// LTE PUCCH Time Mask Type.
		/// </summary>
		TimeMaskGeneralPucch 	= 1,

		/// <summary>
		/// LTE SRS Time Mask Type.
		/// </summary>
		TimeMaskSrs 			= 2
	}
}
