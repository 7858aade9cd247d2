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

        /// <summary>
        /// A size in Forms units rounded to whole screen pixels: up when up, else to the nearest.
        /// </summary>
        public static double Round(double value, bool up)
        {
            if (ScalingFactor <= 0)
            {
                return value;
            }

            var pixels = value * ScalingFactor;
            return (up ? System.Math.Ceiling(pixels) : System.Math.Round(pixels)) / ScalingFactor;
        }

        public static void Init(double statusBarHeight, double navigationBarHeight, double scalingFactor, Size screenSize)
        {
            StatusBarHeight = statusBarHeight;
            NavigationBarHeight = navigationBarHeight;
            ScalingFactor = scalingFactor;
            ScreenSize = screenSize;
        }
    }
}
