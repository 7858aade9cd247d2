/*
 * Rounds any Xamarin.Forms visual element on Android by clipping its native view, or the container
 * when there is no control, to a rounded-rectangle outline. An explicit corner radius wins;
 * otherwise the circle flag gives a radius of half the shorter side. The outline is rebuilt on
 * attach, on width, height or background color changes, and whenever the effect raises OnUpdate.
 */
using Android.Graphics;
using Android.Views;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Core.Xaml.Extensions;
using System;
using Xamarin.Forms.Internals;
using XVisualElement = Xamarin.Forms.VisualElement;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.ViewCircle.ViewCircleEffectImp), "ViewCircleEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.ViewCircle
{
    public class ViewCircleEffectImp : AbstractEffect<ViewCircleEffect, XVisualElement, View>
    {
        /// <summary>
        /// Describes an outline covering the whole view, using the view's size at the moment the
        /// outline is requested.
        /// </summary>
        private class RoundedOutlineProvider : ViewOutlineProvider
        {
            private readonly float _radius;

            public RoundedOutlineProvider(float radius)
            {
                _radius = radius;
            }
            public override void GetOutline(View view, Outline outline)
            {
                outline?.SetRoundRect(0, 0, view.Width, view.Height, _radius);
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();    
            (control ?? Container).ClipToOutline = true;
            effect.OnUpdate += OnUpdateRequested;
            AddEffect();
        }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);
            if (args.PropertyName == Xamarin.Forms.VisualElement.WidthProperty.PropertyName
                || args.PropertyName == Xamarin.Forms.VisualElement.HeightProperty.PropertyName
                || args.PropertyName == Xamarin.Forms.VisualElement.BackgroundColorProperty.PropertyName)
            {
                AddEffect();
            }
        }

        protected override void OnDetached()
        {
            base.OnDetached();
            effect.OnUpdate -= OnUpdateRequested;
        }

        private void OnUpdateRequested(string obj)
        {
            AddEffect();
        }

        private void AddEffect()
        {                
            // A positive _CornerRadius wins even when _Circle is also set. With neither, no
            // outline provider is set, and any earlier one stays.
            if (effect._CornerRadius > 0)
            {
                SetCorner((float)effect._CornerRadius);
                return;
            }
            if (effect._Circle)
            {
                // For a 120 by 80 element, the radius is 40.
                var height = Math.Min(element.Width, element.Height);
                SetCorner((float)height / 2f);
            }
        }

        private void SetCorner(float radius)
        {
            // The radius is multiplied by MeasureUtil.ScalingFactor before use: 40 with a factor
            // of 2 gives 80.
            float radiusdes = radius * (float)MeasureUtil.ScalingFactor;
            (control ?? Container).OutlineProvider = new RoundedOutlineProvider(radiusdes); ;
        }
    }
}
