// Stand-in for Mono.Android's Android.Graphics.Bitmap (no Android here): its pixels are a SkiaSharp SKBitmap, so
// scale, rotate and JPEG compress are real. Scaled and transformed copies are drawn through a Canvas, as Android does.
using System;
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;

namespace Android.Graphics
{
    public sealed partial class Bitmap : Java.Lang.Object
    {
        public enum CompressFormat
        {
            Jpeg,
        }

        public enum Config
        {
            Argb8888,
        }

        readonly SKBitmap pixels;

        internal Bitmap(SKBitmap pixels)
        {
            this.pixels = pixels;
            Width = pixels.Width;
            Height = pixels.Height;
        }

        internal SKBitmap Pixels => IsRecycled ? throw new InvalidOperationException("trying to use a recycled bitmap") : pixels;

        public int Width { get; }

        public int Height { get; }

        public int AllocationByteCount => Pixels.ByteCount;

        public bool IsRecycled { get; private set; }

        /// <summary>Frees the pixels: the bitmap can't be drawn or compressed afterwards.</summary>
        public void Recycle()
        {
            if (!IsRecycled)
                pixels.Dispose();
            IsRecycled = true;
        }

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            return Pixels.Encode(stream, SKEncodedImageFormat.Jpeg, quality);
        }

        public Task<bool> CompressAsync(CompressFormat format, int quality, Stream stream)
        {
            return Task.Run(() => Compress(format, quality, stream));
        }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0)
                throw new ArgumentException("width and height must be > 0");
            return new Bitmap(new SKBitmap(new SKImageInfo(width, height)));
        }

        /// <summary>
        /// The source's (x, y, width, height) part through the matrix, into a bitmap as big as the part's transformed
        /// bounds (a quarter turn swaps width and height).
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            var bounds = m.Native.MapRect(new SKRect(0, 0, width, height));
            var bitmap = CreateBitmap((int)Math.Round(bounds.Width), (int)Math.Round(bounds.Height), Config.Argb8888);
            var canvas = new Canvas(bitmap);
            canvas.Translate(-bounds.Left, -bounds.Top);
            canvas.Concat(m);
            canvas.ClipRect(0, 0, width, height);
            canvas.DrawBitmap(source, -x, -y, new Paint { Flags = filter ? PaintFlags.FilterBitmap : 0 });
            return bitmap;
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var m = new Matrix();
            m.PostScale(dstWidth / (float)src.Width, dstHeight / (float)src.Height);
            return CreateBitmap(src, 0, 0, src.Width, src.Height, m, filter);
        }
    }
}
