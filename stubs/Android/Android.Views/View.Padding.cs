// Stand-in for Mono.Android's View padding, scroll position, scroll bars and fading edges (no Android here): plain,
// a view keeps them.
namespace Android.Views
{
    public partial class View
    {
        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        public int ScrollY { get; private set; }

        public bool HorizontalScrollBarEnabled { get; set; }

        public bool NestedScrollingEnabled { get; set; }

        public bool HorizontalFadingEdgeEnabled { get; set; }

        public bool VerticalFadingEdgeEnabled { get; set; }

        public int VerticalFadingEdgeLength { get; private set; }

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        /// <summary>Start and end are left and right (the stand-in's text runs left to right).</summary>
        public virtual void SetPaddingRelative(int start, int top, int end, int bottom)
        {
            SetPadding(start, top, end, bottom);
        }

        public void ScrollBy(int x, int y)
        {
            ScrollY += y;
        }

        public void SetFadingEdgeLength(int length)
        {
            VerticalFadingEdgeLength = length;
        }
    }
}
