namespace Fenmenia.PXI.Measure
{
using Fenmenia.PXI.Measure.Common;

/// <summary>
/// Contains additional data for the WLan.MIMOGetLoss event.
/// </summary>
public class WLanMIMOGetLossEventArgs : BaseEventArgs
{
    /// <summary>
    /// Built inside the library only; userData goes to the base so the caller's state comes back
    /// with the event.
    /// </summary>
    internal WLanMIMOGetLossEventArgs(int port, double frequency,
        object userData)
        : base(userData)
    {
        this.port = port;
        this.frequency = frequency;
    }

    /// <summary>
    /// The port for which loss is requested.
    /// </summary>
    public int Port
    {
        get
        {
            return port;
        }
    }

    /// <summary>
    /// The frequency for which loss is requested.
    /// </summary>
    public double Frequency
    {
        get
        {
            return frequency;
        }
    }

    /// <summary>
    /// The antenna for which loss is requested (same value as Port).
    /// </summary>
    public int Antenna
    {
        // Antenna is an alias of Port, so both always report the same number.
        get
        {
            return port;
        }
    }
    int port;
    double frequency;
    }
}
