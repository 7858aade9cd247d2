// Stand-in for Mono.Android's Android.Graphics.Drawables.Drawable (no Android here): what a view's background is;
// nothing is drawn.
namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable : Java.Lang.Object
    {
    }
}
