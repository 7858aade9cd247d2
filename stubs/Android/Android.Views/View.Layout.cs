// Stand-in for Mono.Android's View layout members (no Android here): plain, a view keeps its layout params, the size
// it was measured to (the specs' sizes, mode bits masked) and the place it was laid out at.
namespace Android.Views
{
    public partial class View
    {
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

        public int MeasuredWidth { get; private set; }

        public int MeasuredHeight { get; private set; }

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            MeasuredWidth = widthMeasureSpec & 0x00FFFFFF;
            MeasuredHeight = heightMeasureSpec & 0x00FFFFFF;
        }

        public void Layout(int l, int t, int r, int b)
        {
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
        }
    }

    public partial class ViewGroup
    {
        /// <summary>How big a child wants to be: a size in pixels, MatchParent or WrapContent.</summary>
        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }
    }
}
