// Stand-in for Mono.Android's View.LayoutParameters (no Android here): plain, a view keeps its layout params.
namespace Android.Views
{
    public partial class View
    {
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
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
