// Stand-in for Mono.Android's View system UI visibility (no Android here): the flags a view sets for the system bars
// and the listener that hears of their changes; the stand-in device has no bars to show or hide.
using System;

namespace Android.Views
{
    public partial class View
    {
        public StatusBarVisibility SystemUiVisibility { get; set; }

        public IOnSystemUiVisibilityChangeListener SystemUiVisibilityChangeListener { get; private set; }

        public void SetOnSystemUiVisibilityChangeListener(IOnSystemUiVisibilityChangeListener l)
        {
            SystemUiVisibilityChangeListener = l;
        }

        public interface IOnSystemUiVisibilityChangeListener
        {
            void OnSystemUiVisibilityChange(StatusBarVisibility visibility);
        }
    }

    [Flags]
    public enum StatusBarVisibility
    {
        Visible = 0,
    }

    [Flags]
    public enum SystemUiFlags
    {
        HideNavigation = 2,
        LayoutStable = 256,
        LayoutFullscreen = 1024,
        Immersive = 2048,
    }
}
