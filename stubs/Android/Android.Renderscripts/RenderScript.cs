// Stand-in for Mono.Android's Android.Renderscripts (no Android here): RenderScript's Gaussian blur of a bitmap, handed
// on to SkiaSharp with Android's sigma for the radius (0.4 * radius + 0.6). As on Android, a script needs a context,
// and a blur radius must be above 0 and at most 25.
using System;
using Android.Content;
using Android.Graphics;
using SkiaSharp;

namespace Android.Renderscripts
{
    public partial class RenderScript : Java.Lang.Object
    {
        RenderScript()
        {
        }

        public static RenderScript Create(Context ctx)
        {
            return ctx == null ? throw new Java.Lang.NullPointerException() : new RenderScript();
        }

        /// <summary>
        /// Empty in this stub; on Android it releases the context and its native resources.
        /// </summary>
        public void Destroy()
        {
        }
    }

    /// <summary>Memory a script reads or writes: a bitmap's pixels.</summary>
    public partial class Allocation : Java.Lang.Object
    {
        internal SKBitmap Pixels { get; private set; }

        public Type Type { get; private set; }

        public static Allocation CreateFromBitmap(RenderScript rs, Bitmap b)
        {
            return new Allocation { Pixels = b.Pixels.Copy(), Type = new Type(b.Width, b.Height) };
        }

        public static Allocation CreateTyped(RenderScript rs, Type type)
        {
            return new Allocation { Pixels = new SKBitmap(type.X, type.Y), Type = type };
        }

        public void CopyTo(Bitmap b)
        {
            using (var canvas = new SKCanvas(b.Pixels))
            {
                canvas.Clear();
                canvas.DrawBitmap(Pixels, 0, 0);
            }
        }
    }

    public partial class Type : Java.Lang.Object
    {
        internal Type(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; }

        public int Y { get; }
    }

    public partial class Element : Java.Lang.Object
    {
        public static Element U8_4(RenderScript rs) => new Element();
    }

    public partial class ScriptIntrinsicBlur : Java.Lang.Object
    {
        float radius = 5;
        Allocation input;

        public static ScriptIntrinsicBlur Create(RenderScript rs, Element e) => new ScriptIntrinsicBlur();

        public void SetRadius(float radius)
        {
            // Android throws RSIllegalArgumentException here; this stub throws
            // ArgumentOutOfRangeException with the same message.
            if (radius <= 0 || radius > 25)
                throw new ArgumentOutOfRangeException(nameof(radius), "Radius out of range (0 < r <= 25).");
            this.radius = radius;
        }

        public void SetInput(Allocation ain)
        {
            input = ain;
        }

        public void ForEach(Allocation aout)
        {
            var sigma = 0.4f * radius + 0.6f;
            using (var canvas = new SKCanvas(aout.Pixels))
            using (var paint = new SKPaint { ImageFilter = SKImageFilter.CreateBlur(sigma, sigma, SKShaderTileMode.Clamp) })
            {
                canvas.Clear();
                canvas.DrawBitmap(input.Pixels, 0, 0, paint);
            }
        }
    }
}
