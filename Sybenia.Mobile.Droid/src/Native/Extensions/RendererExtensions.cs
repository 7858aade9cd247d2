using Android.Content;
using Android.Util;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

namespace Sybenia.Mobile.Droid.Native.Extensions
{
    /// <summary>
    /// Renderers for Forms elements hosted in native views, and measure spec sizes.
    /// </summary>
    public static partial class RendererExtensions
    {
        /// <summary>The element's renderer; one is made (and kept for it) if it has none.</summary>
        public static IVisualElementRenderer GetOrCreateRendererWithContext(this VisualElement element, Context context)
        {
            return Platform.GetRenderer(element) ?? element.CreatePageRenderer(context);
        }

        /// <summary>A new renderer for the element (a page or a view), kept for it.</summary>
        public static IVisualElementRenderer CreatePageRenderer(this VisualElement element, Context context)
        {
            var renderer = Platform.CreateRendererWithContext(element, context);
            Platform.SetRenderer(element, renderer);
            return renderer;
        }

        /// <summary>The view's renderer view, the view laid out to the size given.</summary>
        public static AView ToAndroid(this View view, Rectangle size)
        {
            var renderer = view.GetOrCreateRendererWithContext(Forms.Context);
            view.Layout(size);
            renderer.UpdateLayout();
            return renderer.View;
        }

        public static int GetSize(this int measureSpec)
        {
            return MeasureSpecFactory.GetSize(measureSpec);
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
