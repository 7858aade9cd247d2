// Stand-in for Mono.Android's drawables a view's background is made of (no Android here): plain, each keeps the colour,
// shape, corners, stroke or shader factory it is given; nothing is drawn.
using Android.Graphics.Drawables.Shapes;

namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable : Java.Lang.Object
    {
    }

    public partial class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    public partial class GradientDrawable : Drawable
    {
        public Color Color { get; private set; }

        public float CornerRadius { get; private set; }

        public ShapeType Shape { get; private set; }

        public int StrokeWidth { get; private set; }

        public Color StrokeColor { get; private set; }

        public void SetColor(Color color) => Color = color;

        public void SetCornerRadius(float radius) => CornerRadius = radius;

        public void SetShape(ShapeType shape) => Shape = shape;

        public void SetStroke(int width, Color color) => (StrokeWidth, StrokeColor) = (width, color);

        /// <summary>The stroke's width on each side: a bordered drawable pads its content by it.</summary>
        public bool GetPadding(Rect padding)
        {
            padding.Set(StrokeWidth, StrokeWidth, StrokeWidth, StrokeWidth);
            return StrokeWidth > 0;
        }
    }

    public enum ShapeType
    {
        Rectangle = 0,
        Oval = 1,
    }

    public partial class ShapeDrawable : Drawable
    {
        public Shape Shape { get; set; }

        public ShaderFactory Factory { get; private set; }

        public void SetShaderFactory(ShaderFactory factory) => Factory = factory;

        /// <summary>Makes the shader a shape drawable is painted with, for its size.</summary>
        public abstract partial class ShaderFactory : Java.Lang.Object
        {
        }
    }

    public partial class PaintDrawable : ShapeDrawable
    {
        public float CornerRadius { get; private set; }

        public void SetCornerRadius(float radius) => CornerRadius = radius;
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public abstract partial class Shape : Java.Lang.Object
    {
    }

    public partial class RectShape : Shape
    {
    }
}
