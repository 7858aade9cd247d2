// Stand-in for FFImageLoading's Android views and Forms element (the SDK isn't served): the image view the loader
// fills, the Forms CachedImage and the base of its renderers, whose control is such a view (the element's Source is
// not loaded: no caller needs it). The app registers its own renderer for CachedImage.
using Android.Content;
using Android.Widget;
using FFImageLoading.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace FFImageLoading.Views
{
    public class ImageViewAsync : ImageView
    {
        public ImageViewAsync(Context context)
            : base(context)
        {
        }
    }
}

namespace FFImageLoading.Forms
{
    public class CachedImage : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(Xamarin.Forms.ImageSource), typeof(CachedImage));

        public Xamarin.Forms.ImageSource Source
        {
            get => (Xamarin.Forms.ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }
    }
}

namespace FFImageLoading.Forms.Platform
{
    public partial class CachedImageRenderer : ViewRenderer<CachedImage, ImageViewAsync>
    {
        public CachedImageRenderer(Context context)
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<CachedImage> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(new ImageViewAsync(Context));
            }
        }
    }
}
