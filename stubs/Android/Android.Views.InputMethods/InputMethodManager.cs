// Stand-in for Mono.Android's Android.Views.InputMethods.InputMethodManager (no Android here): the device's soft
// keyboard, which nothing draws; it keeps whether it is shown.
using System;
using Android.OS;

namespace Android.Views.InputMethods
{
    public sealed partial class InputMethodManager : Java.Lang.Object
    {
        internal static InputMethodManager Device { get; } = new InputMethodManager();

        InputMethodManager()
        {
        }

        public bool IsSoftInputShown { get; private set; }

        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags)
        {
            IsSoftInputShown = !IsSoftInputShown;
        }

        /// <summary>Shows the keyboard for the view that has the focus; false for any other view.</summary>
        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            if (view?.IsFocused != true)
            {
                return false;
            }

            IsSoftInputShown = true;
            return true;
        }

        /// <summary>True when the keyboard was shown and is now hidden.</summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            var shown = IsSoftInputShown;
            IsSoftInputShown = false;
            return shown;
        }
    }

    [Flags]
    public enum ShowFlags
    {
        Implicit = 1,
        Forced = 2,
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
    }
}
