/*
 * IQ-data modes, where OnError is an alias with the same value as OnZeroSpanError.
 */
namespace Fenmenia.PXI.Measure
{
	public enum Cdma2000RIQDataMode
	{
		None,
		OnZeroSpanError,
		Always,
        OnError = OnZeroSpanError
	}
}
