// Stand-in for Mono.Android's Android.Graphics.Rect (no Android here): plain, four edges in pixels.
namespace Android.Graphics
{
    public partial class Rect : Java.Lang.Object
    {
        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }
    }
}
