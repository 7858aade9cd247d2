// Stand-in for Mono.Android's Android.Views.IWindowManager and Display (no Android here): the stand-in device's one
// screen, as DisplayMetrics.StandInScreen gives it.
using Android.Util;

namespace Android.Views
{
    public partial interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    public partial class Display : Java.Lang.Object
    {
        /// <summary>Fills the metrics with the whole screen's size and density.</summary>
        public void GetRealMetrics(DisplayMetrics outMetrics)
        {
            var screen = DisplayMetrics.StandInScreen();
            outMetrics.Density = screen.Density;
            outMetrics.WidthPixels = screen.WidthPixels;
            outMetrics.HeightPixels = screen.HeightPixels;
        }
    }

    /// <summary>The window manager of an activity: it knows the default display.</summary>
    sealed class ActivityWindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }
}
