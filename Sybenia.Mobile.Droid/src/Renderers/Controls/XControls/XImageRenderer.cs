/*
 * Renders FFImageLoading's cached image and, once CornerRadiusImage sets a radius above zero,
 * clips each child's drawing to a rounded rectangle covering the whole view.
 */
using Android.Content;
using Android.Graphics;
using FFImageLoading.Forms;
using FFImageLoading.Forms.Platform;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(CachedImage), typeof(Sybenia.Mobile.Droid.Renderers.Controls.XControls.XImageRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls.XControls
{
    /// <summary>
    /// A cached image whose corners can be rounded to a radius in pixels.
    /// </summary>
    public class XImageRenderer : CachedImageRenderer
    {
        private float cornerRadius;

        public XImageRenderer(Context context) : base(context)
        {
        }

        public void CornerRadiusImage(float cornerRadius)
        {
            this.cornerRadius = cornerRadius;
            // Invalidate asks for a redraw, so the new radius is applied without waiting for some
            // other change.
            Invalidate();
        }

        protected override bool DrawChild(Canvas canvas, Android.Views.View child, long drawingTime)
        {
            if (cornerRadius <= 0)
            {
                return base.DrawChild(canvas, child, drawingTime);
            }

            var clipPath = new Path();
            // For example, a 200x100 view with radius 16 rounds each corner with a 16-pixel arc.
            clipPath.AddRoundRect(new RectF(0, 0, Width, Height), cornerRadius, cornerRadius, Path.Direction.Ccw);
            // Save and the Restore below keep the clip to this child, so later drawing on the
            // canvas is not cut.
            canvas.Save();
            canvas.ClipPath(clipPath);
            var result = base.DrawChild(canvas, child, drawingTime);
            canvas.Restore();
            return result;
        }
    }
}
