// Stand-in for Xamarin.Forms.Platform.Android's legacy ImageRenderer and ColorExtensions (the real assembly needs
// Android): an image is an image view (nothing is loaded into it here); Forms colours become Android colours.
using System;
using Android.Content;
using Android.Widget;
using AColor = Android.Graphics.Color;

namespace Xamarin.Forms.Platform.Android
{
    public class ImageRenderer : ViewRenderer<Image, ImageView>
    {
        public ImageRenderer(Context context)
            : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        public ImageRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(new ImageView(Context));
            }
        }
    }

    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self)
        {
            return new AColor((int)(255 * self.R), (int)(255 * self.G), (int)(255 * self.B), (int)(255 * self.A));
        }
    }
}
