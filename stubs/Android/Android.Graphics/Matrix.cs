// Stand-in for Mono.Android's Android.Graphics.Matrix (no Android here): a SkiaSharp SKMatrix.
using SkiaSharp;

namespace Android.Graphics
{
    public partial class Matrix : Java.Lang.Object
    {
        internal SKMatrix Native = SKMatrix.Identity;

        /// <summary>Rotates clockwise by the degrees about the origin, after what the matrix did so far.</summary>
        public bool PostRotate(float degrees)
        {
            Native = Native.PostConcat(SKMatrix.CreateRotationDegrees(degrees));
            return true;
        }

        public bool PostScale(float sx, float sy)
        {
            Native = Native.PostConcat(SKMatrix.CreateScale(sx, sy));
            return true;
        }
    }
}
