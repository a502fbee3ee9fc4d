namespace Fenmenia.PXI.Measure
{
using Fenmenia.PXI.Measure.Common;
/// <summary>
/// Contains additional data for the WLan.MIMOSwitchPort event.
/// </summary>
public class WLanMIMOSwitchPortEventArgs : BaseEventArgs
{
    /// <summary>
    /// Built inside the library only; the port value is stored unchanged.
    /// </summary>
    internal WLanMIMOSwitchPortEventArgs(int port, object userData) : base(userData)
    {
        this.port = port;
    }
    /// <summary>
    /// The antenna port to which the antenna got connected.
    /// </summary>
    public int Port
    {
        get
        {
            return port;
        }
    }
    int port;
    }
}
