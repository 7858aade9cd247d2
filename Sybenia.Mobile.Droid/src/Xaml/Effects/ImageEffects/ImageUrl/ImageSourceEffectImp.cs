/*
 * Shows an image from either an absolute URL or a compiled resource name through FFImageLoading,
 * and reports start and finish to the effect's loading handler. When the native control is already
 * an ImageViewAsync, the image loads into it directly. Otherwise a new ImageViewAsync is created
 * and handed to the ImageRendererWrapper renderer, which may only exist after the element's
 * "Renderer" property changes. The image also reloads whenever the element's Source changes. A
 * successful load passes the bitmap to the wrapper and notifies both the image-source effect and
 * the loading handler.
 */
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Renderers.Base.Controls;
using System;
using System.Threading.Tasks;
using System.ComponentModel;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Views;
using X.Forms.Core.Framework;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using static Xamarin.Forms.Platform.Android.Platform;

using XImage = Xamarin.Forms.Image;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.ImageEffects.ImageUrl.ImageSourceEffectImp), "ImageSourceEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.ImageEffects.ImageUrl
{
    /// <summary>
    /// Preserve keeps every member from being stripped by the linker.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ImageSourceEffectImp : AbstractEffect<ImageSourceEffect, XImage, ImageView>
    {
        private ImageSourceEffect urlEffect;
        private ImageLoadingHandlerEffect loadingHandler;
        private ImageViewAsync nativeImageAsync;
        /// <summary>
        /// A new GUID per attachment, prefixed to the URL to form the cache key, so loads of the
        /// same URL in separate attachments get separate cache entries: GUID g and URL u give the
        /// key g + u.
        /// </summary>
        private string _cacheKey;

        protected override async void OnAttached()
        {
            base.OnAttached();

            _cacheKey = Guid.NewGuid().ToString();
            urlEffect = Core.Xaml.Effects.ImageUrlEffect.GetImageSourceEffect(Element);
            // This may be null here; ImageLoadingComplete asks again when it is.
            loadingHandler = effect.GetLoadingHandlerEffect(Element);

            if (Control is ImageViewAsync iva)
            {
                nativeImageAsync = iva;
                await LoadImageUrl(Core.Xaml.Effects.ImageUrlEffect.GetUrlSource(Element));
            }
            else if (Control is ImageView iv)
            {
                // The plain ImageView stays in place until GetRenderer hands this new view to the
                // wrapper.
                nativeImageAsync = new ImageViewAsync(Control.Context);
                nativeImageAsync.SetScaleType(ImageView.ScaleType.CenterCrop);
#pragma warning disable CS4014
                // Started without waiting, so attach finishes before the renderer lookup and the
                // first load complete.
                GetRenderer();
#pragma warning restore CS4014
            }

        }



        protected override async void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            if (args.PropertyName == XImage.SourceProperty.PropertyName)
            {
                await LoadImageUrl(Core.Xaml.Effects.ImageUrlEffect.GetUrlSource(Element));
            }
            // Runs while Control is not an ImageViewAsync, so each such renderer change repeats
            // the hand-over and the load.
            if (args.PropertyName== "Renderer" && Control is ImageViewAsync == false)
            {
#pragma warning disable CS4014
                GetRenderer();
#pragma warning restore CS4014
            }
        }

        protected override void OnDetached()
        {
            // urlEffect is cleared so that loads finishing after detach skip its notification.
            urlEffect = null;
            nativeImageAsync = null;
            _cacheKey = null;
        }

        private async Task LoadImageUrl(string imageUrl)
        {
            // An empty URL or a missing native control ends the call quietly, without a start
            // notification.
            if (Control == null || string.IsNullOrEmpty(imageUrl)) return;

            try
            {
                loadingHandler?.NotifyLoadingStarted(imageUrl);

                // Anything that is not a well-formed absolute URI, such as a bare resource name,
                // is loaded as a compiled resource, without the per-attachment cache key.
                if (Uri.IsWellFormedUriString(imageUrl, UriKind.Absolute))
                {
                    await ImageService.Instance.LoadUrl(imageUrl)
                                  .CacheKey(_cacheKey + imageUrl)
                                  .WithCache(CacheType.Disk).Success(() =>
                                  {
                                      ImageLoadingComplete(imageUrl);
                                  })
                                  .IntoAsync(nativeImageAsync);
                }
                else
                {
                    await ImageService.Instance.LoadCompiledResource(imageUrl)
                                   .WithCache(CacheType.Disk).Success(() =>
                                   {
                                       ImageLoadingComplete(imageUrl);
                                   })
                                   .IntoAsync(nativeImageAsync);
                }

            }
            catch (System.Exception ex)
            {
                // Failures are logged without awaiting the log call, and no finish notification
                // follows.
                FabHelper.NoAwait(Logger.DebugLogAsync($"{nameof(ImageSourceEffectImp)}.{nameof(LoadImageUrl)}: {ex.ToString()}"));
            }
        }

        /// <summary>
        /// Runs from the FFImageLoading success callback. It notifies the image-source effect,
        /// gives the loaded bitmap drawable to the container when that is an ImageRendererWrapper,
        /// then reports the finish.
        /// </summary>
        private void ImageLoadingComplete(string imageUrl)
        {
            urlEffect?.NotifyImageLoaded(imageUrl);
            (Container as ImageRendererWrapper)
                    ?.SetBitmapDrawable(nativeImageAsync.Drawable as BitmapDrawable);

            loadingHandler = loadingHandler ?? effect.GetLoadingHandlerEffect(Element);
            loadingHandler?.NotifyLoadingFinished(imageUrl?.ToString());
        }

        /// <summary>
        /// This method's name hides the statically imported Platform.GetRenderer, so the call
        /// inside spells out the full type name. It does nothing unless the element's renderer is
        /// an ImageRendererWrapper, and as async void it cannot be awaited by callers.
        /// </summary>
        private async void GetRenderer()
        {
            if (Xamarin.Forms.Platform.Android.Platform.GetRenderer(Element as VisualElement) is ImageRendererWrapper renderer)
            {
                renderer.SetControl(nativeImageAsync);
                await LoadImageUrl(Core.Xaml.Effects.ImageUrlEffect.GetUrlSource(Element));
            }
        }
    }
}
