namespace Fenmenia.PXI.Measure
{
using Fenmenia.PXI.Measure.Common;
/// <summary>
/// Event data for an antenna switch; carries the antenna number and the caller's user data.
/// </summary>
public class WLanMIMOSwitchAntennaEventArgs : BaseEventArgs
{
    internal WLanMIMOSwitchAntennaEventArgs(int antenna, object userData) : base(userData)
    {
        this.antenna = antenna;
    }
    /// <summary>
    /// The Antenna to which the MIMO port got connected.
    /// </summary>
    public int Antenna
    {
        get
        {
            return antenna;
        }
    }
    int antenna;
    }
}
