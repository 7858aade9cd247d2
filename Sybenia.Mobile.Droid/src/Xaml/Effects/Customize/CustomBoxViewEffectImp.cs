/*
 * Gives a BoxView's platform view a GradientDrawable background built from the effect settings and
 * the element's background colour. The shape is an oval, a rounded rectangle or a plain fill, with
 * an optional stroke. It is rebuilt on attach, on detach, on each effect OnUpdate, and when the
 * element's width, height or background colour changes.
 */
using System;
using System.ComponentModel;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Sybenia.Mobile.Core.Xaml.Effects;
using X.Forms.Droid.Helpers;
using X.Forms.Droid.Views;
using X.Forms.Core.Framework;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Object = Java.Lang.Object;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Customize.CustomBoxViewEffectImp), "CustomBoxViewEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Customize
{
    public class CustomBoxViewEffectImp : AbstractEffect<CustomBoxViewEffect, BoxView, Android.Views.ViewGroup>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            effect.OnUpdate += OnUpdateView;
            OnUpdateView();
        }

        protected override void OnDetached()
        {
            effect.OnUpdate -= OnUpdateView;
            // Rebuilds the drawable once more from the current effect values after unsubscribing.
            OnUpdateView();
            base.OnDetached();
        }

        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);
            if (args.PropertyName == VisualElement.WidthProperty.PropertyName ||
                args.PropertyName == VisualElement.HeightProperty.PropertyName ||
                args.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
            {
                OnUpdateView();
            }
        }

        void OnUpdateView(string prop = null)
        {
            try {
                // Falls back to the Container when there is no separate control, so the background
                // lands on a real view.
                var v = (Android.Views.View)control ?? Container;
                var shape = new GradientDrawable();
                if (effect._Circle) {
                    // Uses the smaller side as the diameter, e.g. bounds 80×50 give a corner
                    // radius of 25.
                    var d = Math.Min(element.Bounds.Width, element.Bounds.Height);
                    shape.SetCornerRadius((float)(d / 2));
                    shape.SetColor(element.BackgroundColor.ToAndroid());
                    shape.SetShape(ShapeType.Oval);
                } else if (effect._CornerRadius > 0) {
                    // Corner radius is in dp and is scaled by display density, e.g. 8 at density
                    // 2.5 gives 20 px.
                    shape.SetCornerRadius((float)(effect._CornerRadius * DeviceHelper.DisplayMetrics.Density));
                    shape.SetColor(element.BackgroundColor.ToAndroid());
                    shape.SetShape(ShapeType.Rectangle);
                } else {
                    shape.SetColor(element.BackgroundColor.ToAndroid());
                }

                if (effect._Border > 0) {
                    // Color.Default is used as the stroke colour unless the effect sets a
                    // different one.
                    var bC = Xamarin.Forms.Color.Default.ToAndroid();
                    if (effect._BorderColor != Xamarin.Forms.Color.Default) {
                        bC = effect._BorderColor.ToAndroid();
                    }
                    // The border width is converted from dp to pixels, so it scales with screen
                    // density.
                    var borderSize = DeviceHelper.ConvertDpToPixels(effect._Border);
                    shape.SetStroke(borderSize, bC);
                    shape.GetPadding(new Rect(borderSize, borderSize, borderSize, borderSize));
                }
                v.Background = shape;
                // Clips drawing and children to the view's outline.
                v.ClipToOutline = true;
            } catch {
            }
        }
    }
}
