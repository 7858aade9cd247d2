/*
 * Creates Roboto typefaces from the application assets for a font name or a FontEffect, with an
 * optional in-memory cache keyed by font name. The Try methods report success as a non-null
 * typeface. Only TryGetCachedFont reads or fills the cache, which is static, shared by all callers
 * and never cleared.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using X.Forms.Core.Framework;
using X.Forms.Core.Framework.Extensions;
using Sybenia.Mobile.Core.Resources;
using Sybenia.Mobile.Core.Xaml.Effects;
using Xamarin.Forms;

namespace Sybenia.Mobile.Droid.Xaml.Effects
{
    public static class FontProvider
    {
        private static readonly Dictionary<FntName, Typeface> _fontCache;

        static FontProvider()
        {
            _fontCache = new Dictionary<FntName, Typeface>();
        }

        public static bool TryGetFont(FontEffect effect, Context ctx, out Typeface value)
        {
            value = GetFont(effect, ctx);
            return value != null;
        }

        public static bool TryGetFont(FntName font, Context ctx, out Typeface value)
        {
            value = GetFont(font, ctx);
            return value != null;
        }

        public static bool TryGetCachedFont(FontEffect effect, Context ctx, out Typeface value)
        {
            // The first lookup for a font name stores whatever GetFont returns, including null.
            // Later calls for that name reuse it with no new asset load, whatever Context they
            // pass.
            if (!_fontCache.ContainsKey(effect._Font))
            {
                _fontCache.Add(effect._Font, GetFont(effect, ctx));
            }

            value = _fontCache[effect._Font];
            return value != null;
        }

        private static Typeface GetFont(FontEffect effect, Context ctx)
        {
            return GetFont(effect._Font, ctx);
        }

        /// <summary>
        /// Same mapping as FontHelper except for the five bold-family names, which all load the
        /// asset named by FntHelper.GetFontName for RobotoBold.
        /// </summary>
        private static Typeface GetFont(FntName fontName, Context ctx)
        {
            Typeface typeface = null;
            switch (fontName)
            {
                case FntName.RobotoBold:
                case FntName.RobotoBlack:
                case FntName.RobotoHighlighted:
                case FntName.RobotoGradient:
                case FntName.RobotoBorder:
                    typeface = Typeface.CreateFromAsset(ctx.ApplicationContext.Assets, $"{FntHelper.GetFontName(FntName.RobotoBold)}.ttf");
                    break;
                case FntName.RobotoItalic:
                    typeface = Typeface.CreateFromAsset(ctx.ApplicationContext.Assets, $"Roboto-{FntName.RobotoMedium}.ttf");
                    break;
                case FntName.RobotoMedium:
                    typeface = Typeface.CreateFromAsset(ctx.ApplicationContext.Assets, $"Roboto-{FntName.RobotoRegular}.ttf");
                    break;
                default:
                    typeface = Typeface.CreateFromAsset(ctx.ApplicationContext.Assets, $"Roboto-{fontName}.ttf");
                    break;
            }

            return typeface;
        }
    }
}
