// Stand-in for Mono.Android's Android.Graphics.Rect, Outline, Shader and LinearGradient (no Android here): plain
// values; a view's outline keeps the rounded rect its provider sets.
namespace Android.Graphics
{
    public partial class Rect : Java.Lang.Object
    {
        public Rect()
        {
        }

        public Rect(int left, int top, int right, int bottom)
        {
            Set(left, top, right, bottom);
        }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }

        public int Width() => Right - Left;

        public int Height() => Bottom - Top;

        public int CenterX() => (Left + Right) >> 1;

        public int CenterY() => (Top + Bottom) >> 1;

        public void Set(int left, int top, int right, int bottom)
        {
            (Left, Top, Right, Bottom) = (left, top, right, bottom);
        }
    }

    public partial class Outline : Java.Lang.Object
    {
        public Rect Bounds { get; } = new Rect();

        public float Radius { get; private set; }

        public void SetRoundRect(int left, int top, int right, int bottom, float radius)
        {
            Bounds.Set(left, top, right, bottom);
            Radius = radius;
        }
    }

    public partial class Shader : Java.Lang.Object
    {
        public enum TileMode
        {
            Clamp = 0,
        }
    }

    /// <summary>Colours running from (x0, y0) to (x1, y1).</summary>
    public partial class LinearGradient : Shader
    {
        /// <summary>
        /// The tile mode is ignored here; on Android it decides the colour beyond the two end
        /// points.
        /// </summary>
        public LinearGradient(float x0, float y0, float x1, float y1, Color color0, Color color1, TileMode tile)
        {
            (X0, Y0, X1, Y1) = (x0, y0, x1, y1);
            (Color0, Color1) = (color0, color1);
        }

        public float X0 { get; }

        public float Y0 { get; }

        public float X1 { get; }

        public float Y1 { get; }

        public Color Color0 { get; }

        public Color Color1 { get; }
    }

    public partial struct Color
    {
        public static Color Transparent => new Color(0, 0, 0, 0);

        public static Color Black => new Color(0, 0, 0, 255);

        public int ToArgb() => A << 24 | R << 16 | G << 8 | B;
    }
}
