// Stand-in for Mono.Android's Android.Graphics.Rect and RectF (no Android here): plain rectangles.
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

        public void Set(int left, int top, int right, int bottom) => (Left, Top, Right, Bottom) = (left, top, right, bottom);

        public int Width() => Right - Left;

        public int Height() => Bottom - Top;

        public int CenterX() => (Left + Right) >> 1;

        public int CenterY() => (Top + Bottom) >> 1;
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
