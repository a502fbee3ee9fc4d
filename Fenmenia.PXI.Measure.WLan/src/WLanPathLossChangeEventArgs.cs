/*
 * Event arguments that add no fields of their own and only pass the user data to BaseEventArgs.
 */
namespace Fenmenia.PXI.Measure
{
using Fenmenia.PXI.Measure.Common;
public class WLanPathLossChangeEventArgs : BaseEventArgs
{
    internal WLanPathLossChangeEventArgs(object userData) : base(userData)
    {
    }
}
}
