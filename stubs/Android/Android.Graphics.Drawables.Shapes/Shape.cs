// Stand-in for Mono.Android's Android.Graphics.Drawables.Shapes (no Android here): the shape a ShapeDrawable has.
namespace Android.Graphics.Drawables.Shapes
{
    public abstract class Shape : Java.Lang.Object
    {
    }

    public class RectShape : Shape
    {
    }
}
