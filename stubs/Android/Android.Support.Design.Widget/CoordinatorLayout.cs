// Stand-in for the design library's CoordinatorLayout, AppBarLayout and CollapsingToolbarLayout (no Android here):
// plain, each keeps its children and their layout params (behaviour, scroll flags, collapse mode). A coordinator lays
// its app bar out at the top, as high as it wants, and a child with the app bar's ScrollingViewBehavior below it;
// other children fill it. An app bar stacks its children; a collapsing toolbar layout lets its children fill it.
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    public partial class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context)
            : base(context)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            var barBottom = 0;
            for (var i = 0; i < ChildCount; i++)
            {
                if (GetChildAt(i) is AppBarLayout bar)
                {
                    bar.Measure(MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                    bar.Layout(0, 0, r - l, bar.MeasuredHeight);
                    barBottom = bar.MeasuredHeight;
                }
            }

            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var top = (child.LayoutParameters as LayoutParams)?.Behavior is AppBarLayout.ScrollingViewBehavior ? barBottom : 0;
                if (!(child is AppBarLayout))
                {
                    child.Measure(MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(b - t - top, MeasureSpecMode.Exactly));
                    child.Layout(0, top, r - l, b - t);
                }
            }
        }

        public new partial class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public Behavior Behavior { get; set; }
        }

        /// <summary>How a child follows its siblings' moves.</summary>
        public abstract partial class Behavior : Java.Lang.Object
        {
        }
    }

    public partial class AppBarLayout : LinearLayout
    {
        public AppBarLayout(Context context)
            : base(context)
        {
        }

        /// <summary>As high as its children together (their layout params' height, else what they measure).</summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var height = 0;
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var wanted = child.LayoutParameters?.Height ?? ViewGroup.LayoutParams.WrapContent;
                child.Measure(widthMeasureSpec, wanted >= 0 ? MeasureSpec.MakeMeasureSpec(wanted, MeasureSpecMode.Exactly) : MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                height += child.MeasuredHeight;
            }

            SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), height);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            var top = 0;
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                child.Layout(0, top, r - l, top + child.MeasuredHeight);
                top += child.MeasuredHeight;
            }
        }

        public new partial class LayoutParams : LinearLayout.LayoutParams
        {
            public const int ScrollFlagScroll = 1;
            public const int ScrollFlagExitUntilCollapsed = 2;

            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public int ScrollFlags { get; set; }
        }

        /// <summary>Keeps a scrolling view below its coordinator's app bar.</summary>
        public partial class ScrollingViewBehavior : CoordinatorLayout.Behavior
        {
        }
    }

    public partial class CollapsingToolbarLayout : FrameLayout
    {
        public CollapsingToolbarLayout(Context context)
            : base(context)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            for (var i = 0; i < ChildCount; i++)
            {
                GetChildAt(i).Measure(MeasureSpec.MakeMeasureSpec(MeasuredWidth, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(MeasuredHeight, MeasureSpecMode.Exactly));
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                GetChildAt(i).Layout(0, 0, r - l, b - t);
            }
        }

        public new partial class LayoutParams : FrameLayout.LayoutParams
        {
            public const int CollapseModeParallax = 2;

            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public int CollapseMode { get; set; }

            public float ParallaxMultiplier { get; set; } = 0.5f;
        }
    }
}
