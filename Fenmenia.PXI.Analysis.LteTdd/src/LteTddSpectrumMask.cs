namespace Fenmenia.PXI.Analysis
{
	/// <summary>
	/// Defines how the transmit signal is compared against a specific spectrum mask.
	/// </summary>
	public enum LteTddSpectrumMask
	{

		/// <summary>
		/// Default mask - transmit signal is compared against a mask that is a function to the channel type.
		/// </summary>
		UplinkMaskGeneral,

		/// <summary>
		/// Transmit signal is compared against a mask that is for NS emissions
		/// </summary>
		UplinkMaskNs03,

		/// <summary>
		/// Transmit signal is compared against a mask that is for NS emissions
		/// </summary>
		UplinkMaskNs04,

		/// <summary>
		/// Transmit signal is compared against a mask that is for NS emissions
		/// </summary>
		UplinkMaskNs06,

		/// <summary>
		/// Transmit signal is compared against a user defined mask.  Use the LteTddMaskPointCollection to define the mask vertices
		/// </summary>
		MaskUser

	}

}
