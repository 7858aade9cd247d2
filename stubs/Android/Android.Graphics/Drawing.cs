// Stand-in for Mono.Android's drawing types (Canvas, Path, Paint, Color; no Android here): plain, they keep what is set
// and what is drawn on them; the stand-in's views are never drawn, so nothing produces pixels.
using System.Collections.Generic;

namespace Android.Graphics
{
    public partial class Canvas : Java.Lang.Object
    {
        readonly List<(Path Path, Paint Paint)> drawnPaths = new List<(Path, Paint)>();

        public int SaveCount { get; private set; }

        public Path Clip { get; private set; }

        public IReadOnlyList<(Path Path, Paint Paint)> DrawnPaths => drawnPaths;

        public int Save() => ++SaveCount;

        public void Restore()
        {
            SaveCount--;
        }

        public bool ClipPath(Path path)
        {
            // Android's clipPath intersects the path with the current clip; this stub replaces the
            // clip with the path and keeps no earlier one.
            Clip = path;
            return true;
        }

        public void DrawPath(Path path, Paint paint)
        {
            drawnPaths.Add((path, paint));
        }
    }

    public partial class Path : Java.Lang.Object
    {
        readonly List<(float X, float Y, float Radius)> circles = new List<(float, float, float)>();

        public IReadOnlyList<(float X, float Y, float Radius)> Circles => circles;

        public void AddCircle(float x, float y, float radius, Direction dir)
        {
            // The direction is ignored here; Android's path keeps it for the circle's winding.
            circles.Add((x, y, radius));
        }

        public enum Direction
        {
            Cw = 0,
            Ccw = 1,
        }
    }

    public partial class Paint : Java.Lang.Object
    {
        public bool AntiAlias { get; set; }

        public float StrokeWidth { get; set; }

        public Color Color { get; set; }

        public Style PaintStyle { get; private set; } = Style.Fill;

        public void SetStyle(Style style)
        {
            PaintStyle = style;
        }

        public enum Style
        {
            Fill = 0,
            Stroke = 1,
        }
    }

    public partial struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        public byte A { get; }
    }
}
