using System;
using System.Linq;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Xaml.Effects
{
    /// <summary>
    /// Draws an image as a circle with a border of _Border dp in _BorderColor.
    /// </summary>
    public class ImageCircleEffect : UpdatingEffect
    {
        private int border;
        private Color borderColor = Color.Default;

        public ImageCircleEffect()
            : base(nameof(ImageCircleEffect))
        {
        }

        public int _Border { get => border; set => Set(ref border, value); }

        public Color _BorderColor { get => borderColor; set => Set(ref borderColor, value); }
    }

    /// <summary>
    /// Shows a bundled "Resizable/..." image as a nine-patch.
    /// </summary>
    public class ImageResizableEffect : RoutingEffect
    {
        public ImageResizableEffect()
            : base("Sybenia." + nameof(ImageResizableEffect))
        {
        }
    }

    /// <summary>
    /// Loads the image at Url into the image; ImageLoaded tells when it is shown.
    /// </summary>
    public class ImageLoadedEffect : RoutingEffect
    {
        public ImageLoadedEffect()
            : base("Sybenia." + nameof(ImageLoadedEffect))
        {
        }

        public event Action<string> ImageLoaded;

        public string Url { get; set; }

        public void NotifyImageLoaded(string url) => ImageLoaded?.Invoke(url);
    }

    /// <summary>
    /// Loads the element's ImageUrlEffect.UrlSource (a URL or a bundled image's name); ImageLoaded tells when it is
    /// shown.
    /// </summary>
    public class ImageSourceEffect : RoutingEffect
    {
        public ImageSourceEffect()
            : base("Sybenia." + nameof(ImageSourceEffect))
        {
        }

        public event Action<string> ImageLoaded;

        public ImageLoadingHandlerEffect GetLoadingHandlerEffect(Element element) => ImageUrlEffect.GetLoadingHandlerEffect(element);

        public void NotifyImageLoaded(string url) => ImageLoaded?.Invoke(url);
    }

    /// <summary>
    /// Loads the element's ImageUrlResolutionEffect.UrlScaledSource, showing its Placeholder meanwhile; IsLoading
    /// while it loads, HiResImageLoaded when it is shown. RecycleImage asks the platform to free the image's memory.
    /// </summary>
    public class ImageSourceResolutionEffect : RoutingEffect
    {
        public ImageSourceResolutionEffect()
            : base("Sybenia." + nameof(ImageSourceResolutionEffect))
        {
        }

        public event Action ImageNeedToBeRecycled;

        public event Action<string> HiResImageLoaded;

        public bool IsLoading { get; set; }

        public ImageLoadingHandlerEffect GetLoadingHandlerEffect(Element element) => ImageUrlEffect.GetLoadingHandlerEffect(element);

        public void NotifyHiResImageLoaded(string url) => HiResImageLoaded?.Invoke(url);

        public void RecycleImage() => ImageNeedToBeRecycled?.Invoke();
    }

    /// <summary>
    /// What an element's image loading has come to: started, and finished (with the loaded URL).
    /// </summary>
    public class ImageLoadingHandlerEffect
    {
        public event EventHandler<string> LoadingStarted;

        public event EventHandler<string> LoadingFinished;

        public bool IsFinished { get; private set; }

        public void NotifyLoadingStarted(string url)
        {
            IsFinished = false;
            LoadingStarted?.Invoke(this, url);
        }

        public void NotifyLoadingFinished(string url)
        {
            IsFinished = true;
            LoadingFinished?.Invoke(this, url);
        }
    }

    /// <summary>
    /// UrlSource: an image's URL or bundled name; setting it gives the element an ImageSourceEffect.
    /// LoadingHandlerEffect: who hears of the element's loading.
    /// </summary>
    public static class ImageUrlEffect
    {
        public static readonly BindableProperty UrlSourceProperty =
            BindableProperty.CreateAttached("UrlSource", typeof(string), typeof(ImageUrlEffect), null, propertyChanged: (b, o, n) => Attach<ImageSourceEffect>(b));

        public static readonly BindableProperty LoadingHandlerEffectProperty =
            BindableProperty.CreateAttached("LoadingHandlerEffect", typeof(ImageLoadingHandlerEffect), typeof(ImageUrlEffect), null);

        public static string GetUrlSource(BindableObject view) => (string)view.GetValue(UrlSourceProperty);

        public static void SetUrlSource(BindableObject view, string value) => view.SetValue(UrlSourceProperty, value);

        public static ImageSourceEffect GetImageSourceEffect(BindableObject view) => (view as Element)?.Effects.OfType<ImageSourceEffect>().FirstOrDefault();

        public static ImageLoadingHandlerEffect GetLoadingHandlerEffect(BindableObject view) => (ImageLoadingHandlerEffect)view.GetValue(LoadingHandlerEffectProperty);

        public static ImageLoadingHandlerEffect SetLoadingHandlerEffect(BindableObject view, ImageLoadingHandlerEffect value)
        {
            view.SetValue(LoadingHandlerEffectProperty, value);
            return value;
        }

        internal static void Attach<T>(BindableObject view) where T : Effect, new()
        {
            if (view is Element element && !element.Effects.OfType<T>().Any())
            {
                element.Effects.Add(new T());
            }
        }
    }

    /// <summary>
    /// UrlScaledSource: an image's URL or bundled name, shown after Placeholder; setting it gives the element an
    /// ImageSourceResolutionEffect.
    /// </summary>
    public static class ImageUrlResolutionEffect
    {
        public static readonly BindableProperty UrlScaledSourceProperty =
            BindableProperty.CreateAttached("UrlScaledSource", typeof(string), typeof(ImageUrlResolutionEffect), null, propertyChanged: (b, o, n) => ImageUrlEffect.Attach<ImageSourceResolutionEffect>(b));

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.CreateAttached("Placeholder", typeof(string), typeof(ImageUrlResolutionEffect), null);

        public static string GetUrlScaledSource(BindableObject view) => (string)view.GetValue(UrlScaledSourceProperty);

        public static void SetUrlScaledSource(BindableObject view, string value) => view.SetValue(UrlScaledSourceProperty, value);

        public static string GetPlaceholder(BindableObject view) => (string)view.GetValue(PlaceholderProperty);

        public static void SetPlaceholder(BindableObject view, string value) => view.SetValue(PlaceholderProperty, value);

        public static ImageSourceResolutionEffect GetImageSourceEffect(BindableObject view) => (view as Element)?.Effects.OfType<ImageSourceResolutionEffect>().FirstOrDefault();
    }
}
