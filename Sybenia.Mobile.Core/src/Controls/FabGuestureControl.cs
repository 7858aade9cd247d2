using System;
using Sybenia.Mobile.Core.Xaml.Effects;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Controls
{
    /// <summary>
    /// Content that tells the pans dragged across it: Pan in Forms units (device independent), PanActivated in the
    /// layout's units (Lay), and Completed when a drag ends in a fling.
    /// </summary>
    public class FabGuestureControl : ContentView
    {
        public event EventHandler<PanEventArgs> Pan;

        public event EventHandler<PanEventArgs> PanActivated;

        public event EventHandler<bool> Completed;

        public void SendPanGesture(PanEventArgs args)
        {
            Pan?.Invoke(this, args);
        }

        public void _OnPanActivated(object sender, PanEventArgs args)
        {
            PanActivated?.Invoke(sender, args);
        }

        public void _OnComplitedActivated(object sender, bool completed)
        {
            Completed?.Invoke(sender, completed);
        }
    }
}
