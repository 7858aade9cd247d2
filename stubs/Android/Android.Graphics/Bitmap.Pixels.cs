// Stand-in for Mono.Android's Bitmap.GetPixels, Copy and nine-patch chunk (no Android here): on the SkiaSharp
// pixels, as ARGB ints.
using SkiaSharp;

namespace Android.Graphics
{
    public sealed partial class Bitmap
    {
        byte[] ninePatchChunk;

        /// <summary>Null unless decoded from a nine-patch resource.</summary>
        public byte[] GetNinePatchChunk() => ninePatchChunk;

        internal void SetNinePatchChunk(byte[] chunk)
        {
            ninePatchChunk = chunk;
        }

        public Bitmap Copy(Config config, bool isMutable)
        {
            return new Bitmap(Pixels.Copy());
        }

        public void GetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            for (var row = 0; row < height; row++)
                for (var column = 0; column < width; column++)
                    pixels[offset + row * stride + column] = (int)(uint)Pixels.GetPixel(x + column, y + row);
        }
    }
}
