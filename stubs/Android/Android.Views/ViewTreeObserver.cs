// Stand-in for Mono.Android's Android.Views.ViewTreeObserver (no Android here): a view's layout listeners, told after
// each layout of the view.
using System.Collections.Generic;

namespace Android.Views
{
    public sealed partial class ViewTreeObserver : Java.Lang.Object
    {
        readonly List<IOnGlobalLayoutListener> globalLayoutListeners = new List<IOnGlobalLayoutListener>();

        internal ViewTreeObserver()
        {
        }

        /// <summary>
        /// Adds with no check that the observer is alive, unlike Android, which throws
        /// IllegalStateException for a dead observer.
        /// </summary>
        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            globalLayoutListeners.Add(listener);
        }

        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener victim)
        {
            globalLayoutListeners.Remove(victim);
        }

        public void DispatchOnGlobalLayout()
        {
            foreach (var listener in globalLayoutListeners.ToArray())
            {
                listener.OnGlobalLayout();
            }
        }

        public interface IOnGlobalLayoutListener
        {
            void OnGlobalLayout();
        }
    }
}
