/*
 * Crops a Xamarin.Forms Image into a circle with a border by enabling circle drawing on its
 * ImageRendererWrapper once the renderer is known. After that, it redraws the native ImageView on
 * resize or when the effect raises OnUpdate. The renderer is found through the element's
 * "Renderer" property change and kept until detach, and both redraw paths wait for it.
 */
using Android.Widget;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Renderers.Base.Controls;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using static Xamarin.Forms.Platform.Android.Platform;
using XImage = Xamarin.Forms.Image;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.ImageEffects.ImageCircle.ImageCircleEffectImp), "ImageCircleEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.ImageEffects.ImageCircle
{
    public class ImageCircleEffectImp : AbstractEffect<ImageCircleEffect, XImage, ImageView>
    {
        private ImageRendererWrapper imageRenderer;
        protected override void OnAttached()
        {
            base.OnAttached();

            effect.OnUpdate += Effect_OnUpdate;
        }
        protected override void OnDetached()
        {
            base.OnDetached();
            effect.OnUpdate -= Effect_OnUpdate;
            imageRenderer = null;
        }

        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            // Runs once per attachment: later "Renderer" changes are ignored while the field is
            // set, so the border width and color read here are the ones used.
            if (args.PropertyName == "Renderer" && imageRenderer == null)
            {
                var renderer = GetRenderer(Element as VisualElement);
                imageRenderer = renderer as ImageRendererWrapper;
                imageRenderer.EnableCircleImage(true, effect._Border, effect._BorderColor);
            }
            if (args.PropertyName == Xamarin.Forms.VisualElement.WidthProperty.PropertyName
               || args.PropertyName == Xamarin.Forms.VisualElement.HeightProperty.PropertyName)
            {
                if (imageRenderer != null)
                {
                    control.Invalidate();
                }
            }
        }

        /// <summary>
        /// Only a redraw is requested; the border width and color are not passed to the renderer
        /// again.
        /// </summary>
        private void Effect_OnUpdate(string obj)
        {
            if (imageRenderer != null)
            {
                control.Invalidate();
            }
        }
    }
}
