using System;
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

        /// <summary>
        /// The Forms units nearest to a whole number of pixels (the next one up when roundUp).
        /// </summary>
        public static double Round(double value, bool roundUp)
        {
            if (ScalingFactor <= 0)
            {
                return value;
            }

            var pixels = value * ScalingFactor;
            return (roundUp ? Math.Ceiling(pixels) : Math.Round(pixels)) / ScalingFactor;
        }
    }
}
