/*
 * Loads the app's Roboto typefaces from the application assets and scales a requested font height
 * by a per-typeface coefficient. GetFontAsync maps the font name to an asset file. SetTypeface
 * then measures the typeface once and caches the coefficient, applies size, typeface and alignment
 * to a given TextView, and returns the typeface in both cases.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Text;
using Android.Widget;
using Sybenia.Mobile.Core.Resources;
using Xamarin.Forms;

namespace Sybenia.Mobile.Droid.Xaml.Effects
{
    public static class FontHelper
    {
        private const int FIRST_INDEX   = 0;
        /// <summary>
        /// Reference text size at which each typeface is measured for its coefficient.
        /// </summary>
        private const int TEXT_SIZE     = 30;
        /// <summary>
        /// Flips the negative ascent so that it adds to the descent.
        /// </summary>
        private const int DESCENT_MULTIPLIER = -1;

        private static string fullFontsPath;

        /// <summary>
        /// Height coefficients keyed by typeface instance, filled on first use and never cleared.
        /// </summary>
        private static Dictionary<Typeface, float> coef = new Dictionary<Typeface, float>();

        private static Dictionary<FntName, string> fontFolderPath = new Dictionary<FntName, string>();

        public static async Task<Typeface> GetFontAsync(FntName fontEnum, float fontHeight, bool forceSize = false, TextView textView = null)
        {
            try
            {
                Typeface typeface;
                // The five bold-family names load an asset named exactly after the enum value.
                // RobotoItalic loads the file built from the RobotoMedium name, RobotoMedium loads
                // the one built from RobotoRegular, and every other name loads Roboto- followed by
                // its own name.
                switch (fontEnum)
                {
                    case FntName.RobotoBold:
                    case FntName.RobotoBlack:
                    case FntName.RobotoHighlighted:
                    case FntName.RobotoGradient:
                    case FntName.RobotoBorder:
                        typeface = Typeface.CreateFromAsset(Forms.Context.ApplicationContext.Assets, $"{fontEnum.ToString()}.ttf");
                        break;
                    case FntName.RobotoItalic:
                        typeface = Typeface.CreateFromAsset(Forms.Context.ApplicationContext.Assets, $"Roboto-{FntName.RobotoMedium}.ttf");
                        break;
                    case FntName.RobotoMedium:
                        typeface = Typeface.CreateFromAsset(Forms.Context.ApplicationContext.Assets, $"Roboto-{FntName.RobotoRegular}.ttf");
                        break;
                    default:
                        typeface = Typeface.CreateFromAsset(Forms.Context.ApplicationContext.Assets, $"Roboto-{fontEnum}.ttf");
                        break;
                }

                return SetTypeface(typeface, fontHeight, forceSize, textView);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private static Typeface SetTypeface(Typeface font, float fontHeight, bool forceSize = false, TextView textView = null)
        {
            var textPaint = new TextPaint();
            textPaint.TextSize = TEXT_SIZE;
            textPaint.SetTypeface(font);

            if (!coef.ContainsKey(font))
            {
                // Example: at size 30 with ascent -28 and descent 8, the text height is 8 + 28 =
                // 36 and k = 30 / 36 ≈ 0.83, so a requested height of 24 becomes a text size of
                // 20.
                var fontMetricsInt = textPaint.GetFontMetricsInt();
                var textHeight     = fontMetricsInt.Descent + fontMetricsInt.Ascent * DESCENT_MULTIPLIER;
                var k              = TEXT_SIZE / (float) textHeight;

                coef.Add(font, k);
            }

            if (textView != null)
            {
                // With forceSize the height is used as the size directly; either way the size is
                // set in sp.
                var setFontSize = forceSize ? fontHeight : fontHeight * coef[font];
                textView.SetTextSize(Android.Util.ComplexUnitType.Sp, setFontSize);
                textView.Typeface      = font;
                textView.TextAlignment = Android.Views.TextAlignment.TextStart;
            }
            else
            {
                textPaint.TextSize = forceSize ? fontHeight : fontHeight * coef[font];
            }

            return textPaint.Typeface;
        }
    }
}
