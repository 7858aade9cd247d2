/*
 * Rounds the corners of an FFImageLoading CachedImage on Android. Once the element's renderer is
 * set, it reaches through to the XImageRenderer. It then asks the native ImageView to redraw when
 * the element is resized or the shared effect raises OnUpdate. The renderer reference is held only
 * between attach and detach, and both redraw paths do nothing until it has been found.
 */
using Android.Widget;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Renderers.Controls.XControls;
using FFImageLoading.Forms;
using System.ComponentModel;
using Xamarin.Forms;
using static Xamarin.Forms.Platform.Android.Platform;
using XCachedImage = FFImageLoading.Forms.CachedImage;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Customize.CustomCachedImageEffectImp), "CustomCachedImageEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Customize
{
    public class CustomCachedImageEffectImp : AbstractEffect<CustomCachedImageEffect, XCachedImage, ImageView>
    {
        /// <summary>
        /// Null until a "Renderer" property change supplies it; while it is null, redraw requests
        /// are skipped.
        /// </summary>
        private XImageRenderer xImageRenderer;
        protected override void OnAttached()
        {
            base.OnAttached();
            effect.OnUpdate += Effect_OnUpdate;
        }
        protected override void OnDetached()
        {
            base.OnDetached();
            effect.OnUpdate -= Effect_OnUpdate;
            xImageRenderer = null;
        }

        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);
            // The null check makes the corner radius apply once per attachment, even if "Renderer"
            // changes again later.
            if (args.PropertyName == "Renderer" && xImageRenderer == null)
            {
                var renderer = GetRenderer(Element as VisualElement);
                xImageRenderer = renderer as XImageRenderer;
                // The radius is read only here; Effect_OnUpdate calls nothing on the renderer and
                // just requests a redraw.
                xImageRenderer.CornerRadiusImage((float)effect._CornerRadius);
            }
            if (args.PropertyName == Xamarin.Forms.VisualElement.WidthProperty.PropertyName
               || args.PropertyName == Xamarin.Forms.VisualElement.HeightProperty.PropertyName)
            {
                if (xImageRenderer != null)
                {
                    control.Invalidate();
                }
            }
        }

        private void Effect_OnUpdate(string obj)
        {
            if (xImageRenderer != null)
            {
                control.Invalidate();
            }
        }
    }
}
