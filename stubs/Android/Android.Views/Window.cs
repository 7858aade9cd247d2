// Stand-in for Mono.Android's Android.Views.Window (no Android here): an activity's window keeps its flags, layout
// attributes and soft input mode; its decor view holds the activity's content and comes into the window when the
// activity is first resumed.
using System;
using Android.Content;
using Android.Widget;

namespace Android.Views
{
    public partial class Window : Java.Lang.Object
    {
        public Window(Context context)
        {
            DecorView = new FrameLayout(context);
        }

        public View DecorView { get; }

        public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();

        public View CurrentFocus => DecorView.FindFocus();

        public void AddFlags(WindowManagerFlags flags)
        {
            Attributes.Flags |= flags;
        }

        public void SetSoftInputMode(SoftInput mode)
        {
            Attributes.SoftInputMode = mode;
        }
    }

    public partial class WindowManagerLayoutParams : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; set; }

        public SoftInput SoftInputMode { get; set; }

        public LayoutInDisplayCutoutMode LayoutInDisplayCutoutMode { get; set; }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        TranslucentNavigation = 0x08000000,
    }

    [Flags]
    public enum SoftInput
    {
        AdjustResize = 16,
    }

    public enum LayoutInDisplayCutoutMode
    {
        Default = 0,
        ShortEdges = 1,
    }
}
