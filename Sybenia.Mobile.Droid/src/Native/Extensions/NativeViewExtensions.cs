using Android.Views;

namespace Sybenia.Mobile.Droid
{
    /// <summary>
    /// Android views as the app's native code moves them (GeneralPageAdapter imports nothing else that has it).
    /// </summary>
    public static class NativeViewExtensions
    {
        /// <summary>Takes the view out of its parent group, if it has one.</summary>
        public static void RemoveFromParent(this View view)
        {
            (view?.Parent as ViewGroup)?.RemoveView(view);
        }
    }
}
