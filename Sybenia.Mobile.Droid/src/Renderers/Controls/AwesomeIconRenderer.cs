/*
 * Sizes and sets the icon font of a native label once its height is known, and hands touch events
 * to a hitbox effect when one is registered. Height changes trigger SetFont, which loads the mixed
 * FontAwesome typeface and sets a pixel text size, while OnRegisterEffect stores the effect that
 * OnTouchEvent later uses.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Resources;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Sybenia.Mobile.Droid.Xaml.Effects;
using Sybenia.Mobile.Droid.Xaml.Effects.Font;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Label = Xamarin.Forms.Label;
using Sybenia.Mobile.Droid.Xaml.Effects.Hitbox;
using AComplexUnitType = Android.Util.ComplexUnitType;
using AView = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.Controls.AwesomeIcon), typeof(Sybenia.Mobile.Droid.Renderers.Controls.AwesomeIconRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls
{
    public class AwesomeIconRenderer : LabelRenderer
    {
        private HitboxEffectImp _gestureEffect;
        public AwesomeIconRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(sender, args);
            // Only height changes resize the font. An explicit HeightRequest wins, and otherwise
            // the rendered width is used, so a HeightRequest of -1 with a width of 24 gives a font
            // height of 24 units.
            if (args.PropertyName == VisualElement.HeightProperty.PropertyName)
            {
                var height = Element.HeightRequest > 0 ? Element.HeightRequest : Element.Width;
                if (height > 0)
                {
                    SetFont((float) height);
                }
            }
        }

        protected override void OnRegisterEffect(PlatformEffect effect)
        {
            base.OnRegisterEffect(effect);

            if (effect is HitboxEffectImp gestureEffect)
            {
                this._gestureEffect = gestureEffect;
            }
        }

        /// <summary>
        /// While a hitbox effect is stored, it decides the whole touch result and the base label
        /// handling never runs.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (_gestureEffect != null)
            {
                return _gestureEffect.TouchEvent(e);
            }

            return base.OnTouchEvent(e);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _gestureEffect = null;
        }

        private void SetFont(float height)
        {
            var context = Control.Context;
            Android.Graphics.Typeface font;
            FontProvider.TryGetFont(FntName.MixedFontAwesome, context, out font);
            // The height is rounded in units and converted to pixels here, so the size is given in
            // Px below to avoid a second density scaling.
            var textSize = context.ToPixels(MeasureUtil.Round(height, true));
            Control.Typeface = font;
            Control.SetTextSize(AComplexUnitType.Px, textSize);
        }
    }
}
