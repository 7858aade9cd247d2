// Stand-in for Xamarin.Forms.Platform.Android's device info: the screen as the activity's metrics give it.
using Android.Content;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal sealed class AndroidDeviceInfo : DeviceInfo
    {
        readonly Context context;

        public AndroidDeviceInfo(Context context)
        {
            this.context = context;
            // The orientation is set once here and never refreshed, unlike Xamarin.Forms, which
            // updates it on configuration changes.
            CurrentOrientation = PixelScreenSize.Width > PixelScreenSize.Height ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize
        {
            get
            {
                var metrics = context.Resources.DisplayMetrics;
                return new Size(metrics.WidthPixels, metrics.HeightPixels);
            }
        }

        public override Size ScaledScreenSize => new Size(PixelScreenSize.Width / ScalingFactor, PixelScreenSize.Height / ScalingFactor);

        public override double ScalingFactor => context.Resources.DisplayMetrics.Density;
    }
}
