// Stand-in for Mono.Android's Android.Util.Size values (no Android here): plain, a width and a height.
namespace Android.Util
{
    public sealed partial class Size
    {
        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }
    }
}
