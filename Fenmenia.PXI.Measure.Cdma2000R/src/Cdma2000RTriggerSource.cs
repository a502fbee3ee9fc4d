/*
 * Trigger sources, numbered by default from 0: Burst, Immediate and External.
 */
namespace Fenmenia.PXI.Measure
{
	public enum Cdma2000RTriggerSource
	{
		Burst,
		Immediate,
		External
	}

}
