// Stand-in for Xamarin.Forms.Platform.Android's ContextExtensions (the real one needs Android): dp and pixels at the
// context's display density.
using Android.Content;

namespace Xamarin.Forms.Platform.Android
{
    public static class ContextExtensions
    {
        /// <summary>Rounded up to a whole pixel, as Forms does.</summary>
        public static float ToPixels(this Context self, double dp)
        {
            return (float)System.Math.Ceiling(dp * self.Resources.DisplayMetrics.Density);
        }

        public static double FromPixels(this Context self, double pixels)
        {
            return pixels / self.Resources.DisplayMetrics.Density;
        }
    }
}
