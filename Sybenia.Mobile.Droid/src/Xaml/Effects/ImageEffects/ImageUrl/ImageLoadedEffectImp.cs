/*
 * Loads the effect's URL into an FFImageLoading ImageViewAsync with disk caching. On success, it
 * tells the shared effect on the UI thread which URL finished. The load starts at the first
 * element property change after Url is set, and never again for that effect instance.
 */
using Android.Graphics;
using Android.Widget;
using Sybenia.Mobile.Core.Xaml.Effects;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using XImage = Xamarin.Forms.Image;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.ImageEffects.ImageUrl.ImageLoadedEffectImp), "ImageLoadedEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.ImageEffects.ImageUrl
{
    public class ImageLoadedEffectImp : AbstractEffect<ImageLoadedEffect, XImage, ImageViewAsync>
    {
        private bool inited;

        protected override void OnAttached()
        {
            base.OnAttached();
        }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            try
            {
                if (effect?.Url != null && !inited)
                {
                    // The flag is set before loading, so a failing call is not retried on later
                    // property changes.
                    inited = true;
                    ImageService.Instance.LoadUrl(effect.Url).
                        WithCache(CacheType.Disk).Success(() =>
                        {
                            ImageLoadingComplete(effect.Url);
                        }).Into(control);
                }
            }
            catch (System.Exception ex)
            {
                // The logging task is started but not awaited.
                X.Forms.Core.Framework.Logger.DebugLogAsync(ex.ToString());
            }
        }

        /// <summary>
        /// If the container's context is not an Activity, no notification is sent.
        /// </summary>
        private void ImageLoadingComplete(string imageUrl)
        {
            (Container.Context as Android.App.Activity)
                   ?.RunOnUiThread(() => { effect.NotifyImageLoaded(imageUrl); });
        }
    }
}
