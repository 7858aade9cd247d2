// Stand-in for Mono.Android's Android.Media.MediaMetadataRetriever (no Android here). It reads the MP4's own header:
// the duration from 'moov/mvhd' (duration / timescale) and the picture size from the first video track's
// 'trak/tkhd'. It decodes no video: a frame is a blank bitmap of the video's size. A source with no movie header is
// refused, as Android refuses a file it can't read. A URL source is fetched only from this machine (127.0.0.1).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using Android.Graphics;

namespace Android.Media
{
    public enum MetadataKey
    {
        Duration = 9,
    }

    public enum Option
    {
        ClosestSync = 2,
    }

    public partial class MediaMetadataRetriever : Java.Lang.Object
    {
        long timescale, duration;
        int width, height;

        public void SetDataSource(string path)
        {
            using (var stream = System.IO.File.OpenRead(path))
                Read(stream);
        }

        public void SetDataSource(Content.Context context, Net.Uri uri)
        {
            using (var stream = context.ContentResolver.OpenInputStream(uri))
                Read(stream);
        }

        public void SetDataSource(string uri, IDictionary<string, string> headers)
        {
            var url = new System.Uri(uri);
            if (!url.IsLoopback)
                throw new ArgumentException($"setDataSource failed: this machine reaches only 127.0.0.1, not {url.Host}");
            using (var client = new HttpClient())
            {
                foreach (var header in headers)
                    client.DefaultRequestHeaders.Add(header.Key, header.Value);
                Read(new MemoryStream(client.GetByteArrayAsync(url).GetAwaiter().GetResult()));
            }
        }

        /// <summary>The duration in milliseconds, as text.</summary>
        public string ExtractMetadata(MetadataKey keyCode)
        {
            return keyCode == MetadataKey.Duration && timescale > 0 ? (duration * 1000 / timescale).ToString() : null;
        }

        /// <summary>Null past the video's end or for a video without a picture track.</summary>
        public Bitmap GetFrameAtTime(long timeUs, Option option)
        {
            return width > 0 && height > 0 && timeUs * timescale <= duration * 1000000
                ? Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888)
                : null;
        }

        void Read(System.IO.Stream stream)
        {
            ReadBoxes(stream, stream.Length);
            if (timescale == 0)
                throw new ArgumentException("setDataSource failed: no MP4 movie header");
        }

        /// <summary>Boxes: a 32-bit big-endian size (1: a 64-bit one follows the type, 0: to the end) and a 4-letter type.</summary>
        void ReadBoxes(System.IO.Stream stream, long end)
        {
            var b = new byte[100];
            while (stream.Position + 8 <= end)
            {
                var start = stream.Position;
                stream.ReadExactly(b, 0, 8);
                long size = BigEndian(b, 0, 4), header = 8;
                var type = Encoding.ASCII.GetString(b, 4, 4);
                if (size == 1)
                {
                    stream.ReadExactly(b, 0, 8);
                    (size, header) = (BigEndian(b, 0, 8), 16);
                }
                else if (size == 0)
                    size = end - start;
                if (size < header || start + size > end)
                    return;

                if (type == "moov" || type == "trak")
                    ReadBoxes(stream, start + size);
                else if (type == "mvhd" || type == "tkhd")
                {
                    Array.Clear(b);
                    stream.ReadAtLeast(b, (int)Math.Min(size - header, b.Length), false);
                    var v1 = b[0] == 1; // version 1 has 64-bit times
                    if (type == "mvhd")
                        (timescale, duration) = (BigEndian(b, v1 ? 20 : 12, 4), BigEndian(b, v1 ? 24 : 16, v1 ? 8 : 4));
                    else if (width == 0)
                        (width, height) = ((int)(BigEndian(b, v1 ? 88 : 76, 4) >> 16), (int)(BigEndian(b, v1 ? 92 : 80, 4) >> 16));
                }
                stream.Position = start + size;
            }
        }

        static long BigEndian(byte[] b, int at, int count)
        {
            long value = 0;
            for (var i = 0; i < count; i++)
                value = value << 8 | b[at + i];
            return value;
        }
    }
}
