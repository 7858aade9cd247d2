// Stand-in for Mono.Android's Android.Graphics.Canvas (no Android here): draws into its bitmap's SkiaSharp pixels.
using SkiaSharp;

namespace Android.Graphics
{
    public partial class Canvas : Java.Lang.Object
    {
        readonly SKCanvas canvas;

        public Canvas(Bitmap bitmap)
        {
            // This stub draws into any bitmap, while Android throws IllegalStateException when the
            // bitmap is immutable.
            canvas = new SKCanvas(bitmap.Pixels);
        }

        public void Translate(float dx, float dy)
        {
            canvas.Translate(dx, dy);
        }

        public void Concat(Matrix matrix)
        {
            canvas.Concat(in matrix.Native);
        }

        public bool ClipRect(float left, float top, float right, float bottom)
        {
            canvas.ClipRect(new SKRect(left, top, right, bottom));
            return !canvas.LocalClipBounds.IsEmpty;
        }

        /// <summary>Smooth (bilinear) when the paint filters bitmaps, else nearest pixel.</summary>
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
        {
            var filter = paint != null && (paint.Flags & PaintFlags.FilterBitmap) != 0;
            using (var image = SKImage.FromBitmap(bitmap.Pixels))
                canvas.DrawImage(image, left, top, new SKSamplingOptions(filter ? SKFilterMode.Linear : SKFilterMode.Nearest), null);
        }
    }
}
