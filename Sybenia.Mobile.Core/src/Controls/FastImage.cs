/*
 * A Forms view that only describes an image; it has no content of its own, so drawing the image is
 * left to the platform side. Source, Aspect (AspectFit by default) and CornersRadius (0 by
 * default) are bindable.
 */
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Controls
{
    /// <summary>
    /// An image from a URL, shown by Fresco on Android.
    /// </summary>
    public class FastImage : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(string), typeof(FastImage));

        public static readonly BindableProperty AspectProperty = BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(FastImage), Aspect.AspectFit);

        public static readonly BindableProperty CornersRadiusProperty = BindableProperty.Create(nameof(CornersRadius), typeof(double), typeof(FastImage), 0d);

        public string Source
        {
            get => (string)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public Aspect Aspect
        {
            get => (Aspect)GetValue(AspectProperty);
            set => SetValue(AspectProperty, value);
        }

        public double CornersRadius
        {
            get => (double)GetValue(CornersRadiusProperty);
            set => SetValue(CornersRadiusProperty, value);
        }

        /// <summary>
        /// RoundAsCircle and ProgressiveJPEG are plain properties, so unlike the bindable ones,
        /// changing them raises no property change.
        /// </summary>
        public bool RoundAsCircle { get; set; }

        public bool ProgressiveJPEG { get; set; }
    }
}
