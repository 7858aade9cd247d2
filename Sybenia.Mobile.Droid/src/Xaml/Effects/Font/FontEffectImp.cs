/*
 * Applies the effect's typeface and font height to the platform text view, on attach and again on
 * each effect OnUpdate. The same typeface and pixel size go to EditText, Button and TextView
 * controls. A CardInputWidget is left as it is, and a null or other control throws.
 */
using Android.Graphics;
using Android.Widget;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Stripe.Android.View;
using X.Forms.Droid.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using FontEffect = Sybenia.Mobile.Core.Xaml.Effects.FontEffect;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Font.FontEffectImp), "FontEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Font
{
    public class FontEffectImp : AbstractEffect<FontEffect, VisualElement, Android.Views.View>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            effect.OnUpdate += OnFontUpdated;
            SetFont();
        }

        protected override void OnDetached()
        {
            base.OnDetached();
            effect.OnUpdate -= OnFontUpdated;
        }

        void OnFontUpdated(string obj)
        {
            SetFont();
        }

        void SetFont()
        {
            var context = Control.Context;
            // FontProvider resolves the typeface from the effect's settings for this context.
            FontProvider.TryGetFont(effect, context, out var typeface);
            // The font height is rounded by MeasureUtil and then converted to pixels; it is set in
            // Px units so no further scaling happens.
            var fontSize = context.ToPixels(MeasureUtil.Round(effect._FontHeight, true));
            switch (Control) {
                // EditText and Button derive from TextView, so these cases must come before the
                // TextView case to be matched.
                case EditText textView:
                    textView.Typeface = typeface;
                    textView.SetTextSize(Android.Util.ComplexUnitType.Px, fontSize);
                    break;
                case Android.Widget.Button button:
                    button.Typeface = typeface;
                    button.SetTextSize(Android.Util.ComplexUnitType.Px, fontSize);
                    break;
                case TextView textView:
                    textView.Typeface = typeface;
                    textView.SetTextSize(Android.Util.ComplexUnitType.Px, fontSize);
                    break;
                // This control keeps its own fonts.
                case CardInputWidget mView:
                    break;
                case null:
                    throw new System.NullReferenceException("FontEffect Control == null");
                default:
                    throw new System.NotSupportedException($"FontEffect not working with {Control}");
            }
        }
    }
}
