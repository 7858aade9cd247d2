/*
 * Loads a Xamarin.Forms Image's source through FFImageLoading into an ImageViewAsync and keeps the
 * effect's loading state and listeners informed. If the native control is already an
 * ImageViewAsync, the image loads as soon as the effect attaches. Otherwise a new ImageViewAsync
 * is created and handed to the ImageRendererWrapper by GetRenderer, which then starts the load.
 * Source changes reload the image, and a "Renderer" change installs the view again. Completion
 * runs on the main thread, clears IsLoading, notifies listeners and passes the bitmap to the
 * renderer wrapper. The recycle event clears the views, drops the memory cache entry and recycles
 * the bitmap.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Graphics.Drawables;
using Android.Widget;
using Sybenia.Mobile.Core.Architecture;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Renderers.Base.Controls;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Views;
using FFImageLoading.Work;
using X.Forms.Core.Framework;
using X.Forms.Droid;
using RenderingImageView = Android.Widget.ImageView;
using ViewResource = Android.Views.View;
using Object = Java.Lang.Object;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.ImageEffects.ImageUrl.ImageSourceResolutionEffectImp), "ImageSourceResolutionEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.ImageEffects.ImageUrl
{
    /// <summary>
    /// Effect bound to a Forms Image whose native control is an Android ImageView or
    /// ImageViewAsync.
    /// </summary>
    public class ImageSourceResolutionEffectImp : AbstractEffect<ImageSourceResolutionEffect, Xamarin.Forms.Image, RenderingImageView>
    {
        private ImageSourceResolutionEffect urlEffect;
        /// <summary>
        /// The view that FFImageLoading writes into: either the control itself or one created here
        /// for the renderer wrapper.
        /// </summary>
        private ImageViewAsync nativeImageAsync;
        private ImageLoadingHandlerEffect loadingHandler;
        /// <summary>
        /// Set only when the platform renderer is an ImageRendererWrapper; OnImageRecycle checks it
        /// before clearing the renderer's bitmap.
        /// </summary>
        private ImageRendererWrapper imageRenderer;
        /// <summary>
        /// Per-load cache key, the image URL plus this instance's hash code, e.g. "a.png" and 12345
        /// give "a.png12345", so each effect instance has its own cache entry; OnImageRecycle uses
        /// it to invalidate that entry.
        /// </summary>
        private string cacheKey;

        protected override async void OnAttached()
        {
            base.OnAttached();

            // Without a native control nothing is subscribed, and LoadImageUrl would return at its
            // own guard anyway.
            if (Control == null)
                return;

            this.urlEffect = ImageUrlResolutionEffect.GetImageSourceEffect(Element);
            // Unsubscribed in OnDetached; OnImageRecycle reads nativeImageAsync, so it assumes
            // attachment got past the switch below.
            this.urlEffect.ImageNeedToBeRecycled += OnImageRecycle;
            loadingHandler = effect.GetLoadingHandlerEffect(Element);
            switch (this.Control)
            {
                // This case comes before the general ImageView case because ImageViewAsync is
                // itself an ImageView and would otherwise never match.
                case ImageViewAsync iv:
                    this.nativeImageAsync = iv;
                    break;
                case RenderingImageView iv:
                    {
                        // A plain ImageView cannot be loaded into directly, so a CenterCrop
                        // ImageViewAsync on the same context is created and given to the renderer.
                        this.nativeImageAsync = new ImageViewAsync(this.Control.Context);
                        this.nativeImageAsync.SetScaleType(ImageView.ScaleType.CenterCrop);
                        GetRenderer();
                        // Returns early because GetRenderer starts the load itself once the
                        // renderer is found, so the load below runs only in the ImageViewAsync
                        // case.
                        return;
                    }
                default:
                    throw new NotSupportedException($"[ImageSourceResolutionEffectImp] UrlSource processing not supported with {Control}");
            }

            await LoadImageUrl(ImageUrlResolutionEffect.GetUrlScaledSource(Element), ImageUrlResolutionEffect.GetPlaceholder(Element), this.nativeImageAsync);
        }

        protected override async void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            if (args.PropertyName == Xamarin.Forms.Image.SourceProperty.PropertyName)
                await LoadImageUrl(ImageUrlResolutionEffect.GetUrlScaledSource(Element), ImageUrlResolutionEffect.GetPlaceholder(Element), nativeImageAsync);

            // The renderer may not exist at attach time, so the swap is retried when it is set;
            // this is skipped when the control already loads directly.
            if (args.PropertyName == "Renderer" && !(Control is ImageViewAsync))
                GetRenderer();
        }

        protected override void OnDetached()
        {
            base.OnDetached();

            if (this.urlEffect != null)
            {
                this.urlEffect.ImageNeedToBeRecycled -= OnImageRecycle;
                this.urlEffect = null;
            }

            // Cleared so that ImageLoadingComplete looks the handler up again if a callback
            // arrives later.
            loadingHandler = null;
        }

        private async Task LoadImageUrl(string imageUrl, string placeholder, ImageViewAsync imageView)
        {
            // After OnDetached, urlEffect is null, so loads still pending from async callers do
            // nothing.
            if (Control == null || this.urlEffect == null)
                return;

            // The key is stored even when the URL is empty, so a later recycle invalidates a key
            // that was never loaded.
            cacheKey = $"{imageUrl}{GetHashCode()}";

            try
            {
                // An empty URL loads nothing, leaves IsLoading unchanged and sends no
                // notifications.
                if (!string.IsNullOrEmpty(imageUrl))
                {
                    loadingHandler?.NotifyLoadingStarted(imageUrl);

                    urlEffect.IsLoading = true;

                    if (!string.IsNullOrEmpty(placeholder))
                    {
                        var isImageRemote = Uri.IsWellFormedUriString(imageUrl, UriKind.Absolute);
                        var isPlaceholderRemote = Uri.IsWellFormedUriString(placeholder, UriKind.Absolute);

                        if (isImageRemote && isPlaceholderRemote)
                        {
                            await ImageService.Instance
                                    .LoadUrl(imageUrl)
                                    .WithCache(CacheType.All)
                                    .CacheKey(cacheKey)
                                    .LoadingPlaceholder(placeholder, ImageSource.CompiledResource)
                                    .Success(() => ImageLoadingComplete(imageUrl))
                                    .Error(ErrorProcessing)
                                .IntoAsync(imageView);
                        }

                        if (!isImageRemote && !isPlaceholderRemote)
                        {
                            await ImageService.Instance
                                    .LoadCompiledResource(imageUrl)
                                    .WithCache(CacheType.All)
                                    .CacheKey(cacheKey)
                                    .LoadingPlaceholder(placeholder, ImageSource.ApplicationBundle)
                                    .Success(() => ImageLoadingComplete(imageUrl))
                                    .Error(ErrorProcessing)
                                .IntoAsync(imageView);
                        }

                        if (isImageRemote && !isPlaceholderRemote)
                        {
                            await ImageService.Instance
                                    .LoadUrl(imageUrl)
                                    .WithCache(CacheType.All)
                                    .CacheKey(cacheKey)
                                    .LoadingPlaceholder(placeholder, ImageSource.ApplicationBundle)
                                    .Success(() => ImageLoadingComplete(imageUrl))
                                    .Error(ErrorProcessing)
                                .IntoAsync(imageView);
                        }

                        if(!isImageRemote && isPlaceholderRemote)
                            await ImageService.Instance
                                    .LoadCompiledResource(imageUrl)
                                    .WithCache(CacheType.All)
                                    .CacheKey(cacheKey)
                                    .LoadingPlaceholder(placeholder, ImageSource.CompiledResource)
                                    .Success(() => ImageLoadingComplete(imageUrl))
                                    .Error(ErrorProcessing)
                                .IntoAsync(imageView);
                    }
                    else
                    {
                        // Without a placeholder, the same remote test picks a URL load or a
                        // compiled-resource load.
                        if (Uri.IsWellFormedUriString(imageUrl, UriKind.Absolute))
                        {
                            await ImageService.Instance
                                    .LoadUrl(imageUrl)
                                    .WithCache(CacheType.All)
                                    .CacheKey(cacheKey)
                                    .Success(() => ImageLoadingComplete(imageUrl))
                                    .Error(ErrorProcessing)
                                .IntoAsync(imageView);
                        }
                        else
                        {
                            await ImageService.Instance
                                    .LoadCompiledResource(imageUrl)
                                    .WithCache(CacheType.All)
                                    .CacheKey(cacheKey)
                                    .Success(() => ImageLoadingComplete(imageUrl))
                                    .Error(ErrorProcessing)
                                .IntoAsync(imageView);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log is fire-and-forget; completion is still reported so IsLoading is reset
                // and listeners see the load end even when it throws.
                FabHelper.NoAwait(Logger.DebugLogAsync($"{nameof(ImageSourceResolutionEffectImp)}.{nameof(LoadImageUrl)}: {ex.ToString()}"));
                ImageLoadingComplete(imageUrl);
            }
        }

        private void ImageLoadingComplete(string imageUrl)
        {
            // The success callback can come from a loader thread, while the effect state and views
            // must be touched on the UI thread.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    if (this.urlEffect != null)
                    {
                        this.urlEffect.IsLoading = false;
                        this.urlEffect?.NotifyHiResImageLoaded(imageUrl);
                    }

                    // Once the element is gone, the renderer bitmap and loading handler are left
                    // alone.
                    if (this.Element == null)
                        return;

                    (this.Container as ImageRendererWrapper)?.SetBitmapDrawable(this.nativeImageAsync.Drawable as BitmapDrawable);

                    // Fetched lazily because the handler may have been null at attach time or
                    // cleared by OnDetached.
                    loadingHandler = loadingHandler ?? effect.GetLoadingHandlerEffect(Element);
                    loadingHandler?.NotifyLoadingFinished(imageUrl?.ToString());
                }
                catch (Exception ex)
                {
                    Logger.DebugLogAsync($"{nameof(ImageSourceResolutionEffectImp)}.{nameof(ImageLoadingComplete)}: {ex.ToString()}");
                }
            });
        }

        /// <summary>
        /// Library error callback; it only logs, using the element's current scaled source rather
        /// than the URL passed to the failed load.
        /// </summary>
        private void ErrorProcessing(Exception ex)
        {
            Logger.DebugLogAsync($"{nameof(ImageSourceResolutionEffectImp)}.{nameof(ErrorProcessing)}: Image not found:{ImageUrlResolutionEffect.GetUrlScaledSource(Element)}\n {ex.ToString()}");
        }

        /// <summary>
        /// If the renderer is not yet an ImageRendererWrapper, nothing happens until a "Renderer"
        /// property change calls this again.
        /// </summary>
        private async void GetRenderer()
        {
            imageRenderer = Xamarin.Forms.Platform.Android.Platform.GetRenderer(Element as Xamarin.Forms.VisualElement) as ImageRendererWrapper;
            if (imageRenderer != null)
            {
                imageRenderer.SetControl(nativeImageAsync);
                await LoadImageUrl(ImageUrlResolutionEffect.GetUrlScaledSource(Element), ImageUrlResolutionEffect.GetPlaceholder(Element), nativeImageAsync);
            }
        }

        /// <summary>
        /// Order matters: both views drop their drawables before the bitmap is recycled, so neither
        /// view draws a recycled bitmap. The bitmap on the renderer's control is only cleared, not
        /// recycled.
        /// </summary>
        private async void OnImageRecycle()
        {
            try
            {
                BitmapDrawable nativewViewsBitmap = RemoveBitmap(nativeImageAsync.Drawable, nativeImageAsync);
                if (imageRenderer != null)
                    RemoveBitmap(imageRenderer.BitmapDrawable, (Container as ImageRendererWrapper)?.Control);

                // Only the memory cache entry for this instance's key is removed.
                if (!string.IsNullOrEmpty(cacheKey))
                    await ImageService.Instance.InvalidateCacheEntryAsync(cacheKey, CacheType.Memory, true);

                RecylceBitmap(nativewViewsBitmap);


            }
            catch (Exception ex)
            {
                Logger.DebugLogAsync($"{nameof(ImageSourceResolutionEffectImp)}.{nameof(OnDetached)}: {ex.ToString()}");
            }
        }

        /// <summary>
        /// Returns the view's drawable as a BitmapDrawable, or null if it is another kind, after
        /// clearing the view's drawable and bitmap.
        /// </summary>
        private BitmapDrawable RemoveBitmap(Android.Graphics.Drawables.Drawable drawable, ImageView imageView)
        {
            BitmapDrawable bitmapDrawable = drawable as BitmapDrawable;

            imageView.SetImageDrawable(null);
            imageView.SetImageBitmap(null);

            return bitmapDrawable;
        }

        private void RecylceBitmap(BitmapDrawable bitmapDrawable)
        {
            // Null drawables or drawables without a bitmap are ignored.
            if (bitmapDrawable != null && bitmapDrawable.Bitmap != null)
            {
                // Recycle is skipped for an already recycled bitmap, but the Java peers are
                // disposed in either case.
                if (!bitmapDrawable.Bitmap.IsRecycled)
                    bitmapDrawable.Bitmap.Recycle();

                bitmapDrawable.Bitmap.Dispose();
                bitmapDrawable.Dispose();
                bitmapDrawable = null;
            }
        }
    }
}
