/*
 * Radio configurations numbered from 1, so RadioConfig_1 through RadioConfig_4 equal 1 to 4, and 0
 * matches no name.
 */
namespace Fenmenia.PXI.Measure
{
	public enum Cdma2000RRadioConfig
	{
		RadioConfig_1 = 1,
		RadioConfig_2,
		RadioConfig_3,
		RadioConfig_4                          
	}
}
