// Stand-in for Mono.Android's Android.Graphics.BitmapFactory (no Android here): SkiaSharp decodes the image. As on
// Android, data it can't decode gives null and sizes of -1, and the image's EXIF orientation is not applied.
using System;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public partial class BitmapFactory : Java.Lang.Object
    {
        public partial class Options : Java.Lang.Object
        {
            /// <summary>Only OutWidth and OutHeight are set; no bitmap is made.</summary>
            public bool InJustDecodeBounds { get; set; }

            public int OutWidth { get; set; }

            public int OutHeight { get; set; }

            public Bitmap.Config InPreferredConfig { get; set; }

            public bool InDither { get; set; }

            public bool InScaled { get; set; } = true;
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            return DecodeByteArray(data, offset, length, null);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            using (var bytes = SKData.CreateCopy(new ReadOnlySpan<byte>(data, offset, length)))
            using (var codec = SKCodec.Create(bytes))
            {
                if (opts != null)
                {
                    opts.OutWidth = codec?.Info.Width ?? -1;
                    opts.OutHeight = codec?.Info.Height ?? -1;
                }

                if (codec == null || opts?.InJustDecodeBounds == true)
                    return null;
                var pixels = SKBitmap.Decode(codec);
                return pixels == null ? null : new Bitmap(pixels);
            }
        }

        /// <summary>Reads the stream to its end and leaves it open.</summary>
        public static Bitmap DecodeStream(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            return DecodeByteArray(bytes.GetBuffer(), 0, (int)bytes.Length);
        }
    }
}
