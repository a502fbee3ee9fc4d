namespace Fenmenia.PXI.Measure
{
using Fenmenia.PXI.Measure.Common;

/// <summary>
/// Content additional data for the WLan.MIMODigitizerGetLoss event.
/// </summary>
public class WLanMIMODigitizerGetLossEventArgs : BaseEventArgs
{
    /// <summary>
    /// Built inside the library only; digitizerId, port and frequency are stored unchanged from the
    /// native callback.
    /// </summary>
    internal WLanMIMODigitizerGetLossEventArgs(int digitizerId, int port,
        double frequency, object userData)
        : base(userData)
    {
        this.digitizerId = digitizerId;
        this.port = port;
        this.frequency = frequency;
    }

    /// <summary>
    /// The digitizer Id.
    /// </summary>
    public int DigitizerId
    {
        get
        {
            return digitizerId;
        }
    }

    /// <summary>
    /// The port to which this digitizer is connected.
    /// </summary>
    public int Port
    {
        // Port identifies where the digitizer is connected, not a separate antenna index.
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
    int digitizerId;
    int port;
    double frequency;
    }
}
