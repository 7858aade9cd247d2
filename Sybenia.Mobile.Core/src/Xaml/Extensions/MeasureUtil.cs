using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Xaml.Extensions
{
    /// <summary>
    /// The screen's metrics, in Forms units, as the platform gives them at start.
    /// </summary>
    public static class MeasureUtil
    {
        public static double StatusBarHeight { get; private set; }

        public static double NavigationBarHeight { get; private set; }

        /// <summary>
        /// Pixels per Forms unit.
        /// </summary>
        public static double ScalingFactor { get; private set; }

        public static Size ScreenSize { get; private set; }

        public static void Init(double statusBarHeight, double navigationBarHeight, double scalingFactor, Size screenSize)
        {
            StatusBarHeight = statusBarHeight;
            NavigationBarHeight = navigationBarHeight;
            ScalingFactor = scalingFactor;
            ScreenSize = screenSize;
        }
    }
}
