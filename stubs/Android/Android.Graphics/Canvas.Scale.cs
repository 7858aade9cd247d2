// Stand-in for Mono.Android's Canvas.Scale and DrawBitmap into a rect (no Android here): on the SkiaSharp canvas.
using SkiaSharp;

namespace Android.Graphics
{
    public partial class Canvas
    {
        public void Scale(float sx, float sy)
        {
            canvas.Scale(sx, sy);
        }

        /// <summary>The bitmap's src part scaled into dst.</summary>
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint)
        {
            var filter = paint != null && (paint.Flags & PaintFlags.FilterBitmap) != 0;
            using (var image = SKImage.FromBitmap(bitmap.Pixels))
                canvas.DrawImage(image, new SKRect(src.Left, src.Top, src.Right, src.Bottom), new SKRect(dst.Left, dst.Top, dst.Right, dst.Bottom), new SKSamplingOptions(filter ? SKFilterMode.Linear : SKFilterMode.Nearest), null);
        }
    }
}
