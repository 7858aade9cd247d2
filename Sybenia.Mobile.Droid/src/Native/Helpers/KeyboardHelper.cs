using Android.App;
using Android.Views;

namespace Sybenia.Mobile.Droid.Native.Helpers
{
    public static class KeyboardHelper
    {
        /// <summary>
        /// Lets the activity's window resize when the soft keyboard shows, so a focused field stays above it.
        /// </summary>
        public static void AssistActivity(Activity activity)
        {
            activity.Window.SetSoftInputMode(SoftInput.AdjustResize);
        }
    }
}
