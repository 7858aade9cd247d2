using Android.App;
using Android.Views;

namespace Sybenia.Mobile.Droid.Native.Listeners
{
    /// <summary>
    /// Kept by the text field renderers on their view tree for their activity. What it did on each layout pass is not
    /// in the commit, so it does nothing there.
    /// </summary>
    public class GlobalListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
    {
        public GlobalListener(View renderer, Activity activity)
        {
        }

        public void OnGlobalLayout()
        {
        }
    }
}
