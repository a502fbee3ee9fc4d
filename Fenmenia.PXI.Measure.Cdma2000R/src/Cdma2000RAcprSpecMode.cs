/*
 * Two choices of ACPR spec: the predefined one, or one the user defines.
 */
namespace Fenmenia.PXI.Measure
{
	public enum Cdma2000RAcprSpecMode
	{
		SpecPreDefined,
		SpecUserDefined
	}
}
