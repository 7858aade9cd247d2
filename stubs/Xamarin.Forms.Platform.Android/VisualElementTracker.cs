// Stand-in for Xamarin.Forms.Platform.Android's VisualElementTracker (the real one needs Android): keeps a renderer's
// view where its element is laid out.
using System;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public class VisualElementTracker : IDisposable
    {
        readonly IVisualElementRenderer renderer;

        public VisualElementTracker(IVisualElementRenderer renderer)
        {
            this.renderer = renderer;
        }

        /// <summary>Measures the view exactly to its element's size and lays it out at its element's place, in pixels.</summary>
        public void UpdateLayout()
        {
            var element = renderer.Element;
            var view = renderer.View;
            var density = view.Context?.Resources.DisplayMetrics.Density ?? 1f;
            var x = (int)(element.X * density);
            var y = (int)(element.Y * density);
            var width = Math.Max(0, (int)(element.Width * density));
            var height = Math.Max(0, (int)(element.Height * density));
            view.Measure(AView.MeasureSpec.MakeMeasureSpec(width, global::Android.Views.MeasureSpecMode.Exactly), AView.MeasureSpec.MakeMeasureSpec(height, global::Android.Views.MeasureSpecMode.Exactly));
            view.Layout(x, y, x + width, y + height);
        }

        public void Dispose()
        {
        }
    }
}
