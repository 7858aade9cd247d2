// Stand-in for the support library's Android.Support.Media.ExifInterface (no Android here): it reads only the
// orientation tag, from the JPEG's own EXIF (APP1) segment: IFD0's tag 0x0112. Another format, or a JPEG without
// that tag or with a broken segment, has no tags, as on Android.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Android.Support.Media
{
    public partial class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        public const int OrientationNormal = 1;
        public const int OrientationRotate180 = 3;
        public const int OrientationRotate90 = 6;
        public const int OrientationRotate270 = 8;

        readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        /// <summary>A file that can't be opened throws.</summary>
        public ExifInterface(string filename)
        {
            using (var stream = System.IO.File.OpenRead(filename))
                Read(stream);
        }

        public ExifInterface(Stream inputStream)
        {
            Read(inputStream ?? throw new ArgumentNullException(nameof(inputStream)));
        }

        public int GetAttributeInt(string tag, int defaultValue)
        {
            return attributes.TryGetValue(tag, out var value) && int.TryParse(value, out var number) ? number : defaultValue;
        }

        /// <summary>Walks the JPEG's segments up to the image data, looking for "Exif\0\0".</summary>
        void Read(Stream stream)
        {
            var reader = new BinaryReader(stream);
            int Next16() => reader.ReadByte() << 8 | reader.ReadByte();
            try
            {
                if (Next16() != 0xFFD8)
                    return;
                for (var marker = Next16(); (marker & 0xFF00) == 0xFF00 && marker != 0xFFDA && marker != 0xFFD9; marker = Next16())
                {
                    var segment = reader.ReadBytes(Next16() - 2);
                    if (marker == 0xFFE1 && segment.Length > 14 && Encoding.ASCII.GetString(segment, 0, 6) == "Exif\0\0")
                    {
                        ReadTiff(segment, 6);
                        return;
                    }
                }
            }
            catch (Exception e) when (e is EndOfStreamException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                attributes.Clear();
            }
        }

        /// <summary>TIFF header ("II" little-endian or "MM" big-endian, 42, offset of IFD0), then IFD0's 12-byte entries.</summary>
        void ReadTiff(byte[] b, int tiff)
        {
            var little = b[tiff] == 'I';
            int U16(int at) => little ? b[at] | b[at + 1] << 8 : b[at] << 8 | b[at + 1];
            int U32(int at) => little ? U16(at) | U16(at + 2) << 16 : U16(at) << 16 | U16(at + 2);
            var ifd = tiff + U32(tiff + 4);
            for (int i = 0, count = U16(ifd); i < count; i++)
            {
                var entry = ifd + 2 + 12 * i;
                if (U16(entry) == 0x0112)
                    attributes[TagOrientation] = U16(entry + 8).ToString();
            }
        }
    }
}
