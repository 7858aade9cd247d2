// Stand-in for Mono.Android's Path.AddRoundRect and RectF (no Android here): plain, a path keeps its rounded rects.
using System.Collections.Generic;

namespace Android.Graphics
{
    public partial class Path
    {
        readonly List<(RectF Rect, float Rx, float Ry)> roundRects = new List<(RectF, float, float)>();

        public IReadOnlyList<(RectF Rect, float Rx, float Ry)> RoundRects => roundRects;

        public void AddRoundRect(RectF rect, float rx, float ry, Direction dir)
        {
            // The direction is dropped in this stub; Android's path keeps it.
            roundRects.Add((rect, rx, ry));
        }
    }

    public partial class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom)
        {
            (Left, Top, Right, Bottom) = (left, top, right, bottom);
        }

        public float Left { get; }

        public float Top { get; }

        public float Right { get; }

        public float Bottom { get; }
    }
}
