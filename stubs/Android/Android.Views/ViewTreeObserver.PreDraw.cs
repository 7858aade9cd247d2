// Stand-in for Mono.Android's ViewTreeObserver pre-draw listeners (no Android here): told before the view is drawn,
// when the host or a test dispatches a frame's pre-draw.
using System.Collections.Generic;
using System.Linq;

namespace Android.Views
{
    public sealed partial class ViewTreeObserver
    {
        readonly List<IOnPreDrawListener> preDrawListeners = new List<IOnPreDrawListener>();

        public void AddOnPreDrawListener(IOnPreDrawListener listener)
        {
            preDrawListeners.Add(listener);
        }

        public void RemoveOnPreDrawListener(IOnPreDrawListener victim)
        {
            preDrawListeners.Remove(victim);
        }

        /// <summary>False when a listener cancels the frame's drawing.</summary>
        public bool DispatchOnPreDraw()
        {
            return preDrawListeners.ToArray().Aggregate(true, (draw, listener) => listener.OnPreDraw() && draw);
        }

        public interface IOnPreDrawListener
        {
            bool OnPreDraw();
        }
    }
}
