/*
 * Spectral mask choice: predefined is 0 and user-defined is 1.
 */
namespace Fenmenia.PXI.Measure
{

	public enum Cdma2000RSpectralMaskType
	{
		MaskPreDefined,
		MaskUserDefined
	}

}
