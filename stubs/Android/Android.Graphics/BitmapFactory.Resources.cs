// Stand-in for Mono.Android's BitmapFactory.DecodeResource (no Android here): the app's drawable of that id is the
// file Resources/drawable/<name>.png (or .9.png, a nine-patch) embedded in the assembly whose Resource.Drawable names
// the id. As aapt does, a nine-patch loses its one-pixel frame of marks, and its chunk lists the stretchable columns
// and rows the black marks of the top and left frame lines give: [column ranges, row ranges, (start, end) ints...].
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using SkiaSharp;

namespace Android.Graphics
{
    public partial class BitmapFactory
    {
        public static Bitmap DecodeResource(Content.Res.Resources res, int id)
        {
            var drawable = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && a.GetManifestResourceNames().Any(r => r.StartsWith("Resources/drawable/")))
                .SelectMany(a => a.GetTypes().Where(t => t.Name == "Drawable" && t.DeclaringType?.Name == "Resource"))
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (Type: t, Field: f)))
                .FirstOrDefault(d => d.Field.IsLiteral && d.Field.GetRawConstantValue() is int value && value == id);
            var assembly = drawable.Type?.Assembly;
            var file = assembly?.GetManifestResourceNames().FirstOrDefault(r => r == $"Resources/drawable/{drawable.Field.Name}.png" || r == $"Resources/drawable/{drawable.Field.Name}.9.png");
            if (file == null)
                throw new Content.Res.Resources.NotFoundException($"Resource ID #0x{id:x}");
            using (var stream = assembly.GetManifestResourceStream(file))
            {
                var bitmap = DecodeStream(stream);
                return file.EndsWith(".9.png") ? NinePatch(bitmap) : bitmap;
            }
        }

        public static Task<Bitmap> DecodeResourceAsync(Content.Res.Resources res, int id)
        {
            return Task.Run(() => DecodeResource(res, id));
        }

        static Bitmap NinePatch(Bitmap framed)
        {
            var marks = framed.Pixels;
            var columns = Ranges(marks.Width - 2, i => marks.GetPixel(i + 1, 0));
            var rows = Ranges(marks.Height - 2, i => marks.GetPixel(0, i + 1));
            var inner = new SKBitmap(marks.Width - 2, marks.Height - 2);
            marks.ExtractSubset(inner, new SKRectI(1, 1, marks.Width - 1, marks.Height - 1));
            var bitmap = new Bitmap(inner.Copy());
            var chunk = new MemoryStream();
            using (var writer = new BinaryWriter(chunk))
            {
                writer.Write(columns.Length);
                writer.Write(rows.Length);
                foreach (var (start, end) in columns.Concat(rows))
                {
                    writer.Write(start);
                    writer.Write(end);
                }
            }

            bitmap.SetNinePatchChunk(chunk.ToArray());
            return bitmap;
        }

        /// <summary>The runs of black marks along a frame line.</summary>
        static (int Start, int End)[] Ranges(int length, Func<int, SKColor> mark)
        {
            var ranges = new System.Collections.Generic.List<(int, int)>();
            for (var i = 0; i < length; i++)
            {
                if (mark(i) != SKColors.Black)
                    continue;
                var start = i;
                while (i < length && mark(i) == SKColors.Black)
                    i++;
                ranges.Add((start, i));
            }

            return ranges.ToArray();
        }
    }
}
