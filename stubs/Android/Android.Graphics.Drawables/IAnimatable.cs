// Stand-in for Mono.Android's Android.Graphics.Drawables.IAnimatable (no Android here): an animated drawable; nothing
// of it is called.
namespace Android.Graphics.Drawables
{
    public partial interface IAnimatable
    {
    }
}
