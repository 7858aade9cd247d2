using Android.Content;
using Android.Util;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Sybenia.Mobile.Droid.Native.Extensions
{
    public static class RendererExtensions
    {
        /// <summary>
        /// The element's renderer; one is made and kept on the element the first time.
        /// </summary>
        public static IVisualElementRenderer GetOrCreateRendererWithContext(this VisualElement element, Context context)
        {
            var renderer = Platform.GetRenderer(element);
            if (renderer == null)
            {
                renderer = Platform.CreateRendererWithContext(element, context);
                Platform.SetRenderer(element, renderer);
            }

            return renderer;
        }

        public static IVisualElementRenderer GetOrCreateRenderer(this VisualElement element, Context context)
        {
            return element.GetOrCreateRendererWithContext(context);
        }

        /// <summary>
        /// Whole pixels, rounded, e.g. 15 dp at density 3 is 45 px.
        /// </summary>
        public static int ConvertDpToPixels(this int dp, DisplayMetrics displayMetrics)
        {
            return (int)System.Math.Round(dp * displayMetrics.Density);
        }
    }
}
