// Stand-in for Mono.Android's Canvas.DrawArc and ClipBounds (no Android here): the arcs drawn are kept, each with the
// paint's colour, stroke and style as they were at the call; the clip bounds are the canvas's.
using System.Collections.Generic;

namespace Android.Graphics
{
    public partial class Canvas
    {
        readonly List<(RectF Oval, float StartAngle, float SweepAngle, bool UseCenter, Color Color, float StrokeWidth, Paint.Style Style)> drawnArcs =
            new List<(RectF, float, float, bool, Color, float, Paint.Style)>();

        public IReadOnlyList<(RectF Oval, float StartAngle, float SweepAngle, bool UseCenter, Color Color, float StrokeWidth, Paint.Style Style)> DrawnArcs => drawnArcs;

        public Rect ClipBounds
        {
            get
            {
                var bounds = canvas.DeviceClipBounds;
                return new Rect(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
            }
        }

        public void DrawArc(RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint)
        {
            drawnArcs.Add((oval, startAngle, sweepAngle, useCenter, paint.Color, paint.StrokeWidth, paint.PaintStyle));
        }
    }
}
