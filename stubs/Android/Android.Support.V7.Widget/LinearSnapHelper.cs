// Stand-in for the support library's LinearSnapHelper and OrientationHelper (no Android here): once a list attached
// to the helper comes to rest, it scrolls the item FindSnapView picks by CalculateDistanceToFinalSnap (to the list's
// centre unless a subclass says otherwise). Flings don't happen in the stand-in.
using System;
using System.Linq;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class LinearSnapHelper : Java.Lang.Object
    {
        RecyclerView recyclerView;
        SnapListener listener;

        /// <summary>
        /// Nothing is checked here. Android's helper throws an IllegalStateException when the list
        /// already has another fling listener.
        /// </summary>
        public void AttachToRecyclerView(RecyclerView recyclerView)
        {
            this.recyclerView?.RemoveOnScrollListener(listener);
            this.recyclerView = recyclerView;
            if (recyclerView != null)
            {
                recyclerView.AddOnScrollListener(listener = new SnapListener(this));
            }
        }

        /// <summary>What a fling would scroll with.</summary>
        protected virtual RecyclerView.SmoothScroller CreateScroller(RecyclerView.LayoutManager layoutManager)
        {
            return new LinearSmoothScroller(recyclerView.Context);
        }

        public virtual int[] CalculateDistanceToFinalSnap(RecyclerView.LayoutManager layoutManager, View targetView)
        {
            var horizontal = OrientationHelper.CreateHorizontalHelper(layoutManager);
            var vertical = OrientationHelper.CreateVerticalHelper(layoutManager);
            return new[]
            {
                layoutManager.CanScrollHorizontally() ? horizontal.CenterOf(targetView) - horizontal.Center : 0,
                layoutManager.CanScrollVertically() ? vertical.CenterOf(targetView) - vertical.Center : 0,
            };
        }

        /// <summary>The item whose centre is nearest the list's.</summary>
        public virtual View FindSnapView(RecyclerView.LayoutManager layoutManager)
        {
            // If the layout manager scrolls neither way, this still picks the child nearest the
            // horizontal centre. Android's helper returns null in that case.
            var helper = layoutManager.CanScrollVertically() ? OrientationHelper.CreateVerticalHelper(layoutManager) : OrientationHelper.CreateHorizontalHelper(layoutManager);
            return Enumerable.Range(0, layoutManager.ChildCount).Select(layoutManager.GetChildAt)
                .OrderBy(v => Math.Abs(helper.CenterOf(v) - helper.Center)).FirstOrDefault();
        }

        void Snap()
        {
            var layout = recyclerView.GetLayoutManager();
            var view = layout == null ? null : FindSnapView(layout);
            if (view != null)
            {
                var distance = CalculateDistanceToFinalSnap(layout, view);
                recyclerView.SmoothScrollBy(distance[0], distance[1]);
            }
        }

        sealed class SnapListener : RecyclerView.OnScrollListener
        {
            readonly LinearSnapHelper helper;
            bool scrolled;

            public SnapListener(LinearSnapHelper helper)
            {
                this.helper = helper;
            }

            public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
                scrolled |= dx != 0 || dy != 0;
            }

            public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
                if (newState == RecyclerView.ScrollStateIdle && scrolled)
                {
                    scrolled = false;
                    helper.Snap();
                }
            }
        }
    }

    /// <summary>A layout manager's measures along one axis.</summary>
    public class OrientationHelper : Java.Lang.Object
    {
        readonly RecyclerView.LayoutManager layoutManager;
        readonly bool vertical;

        OrientationHelper(RecyclerView.LayoutManager layoutManager, bool vertical)
        {
            this.layoutManager = layoutManager;
            this.vertical = vertical;
        }

        public static OrientationHelper CreateHorizontalHelper(RecyclerView.LayoutManager layoutManager) => new OrientationHelper(layoutManager, false);

        public static OrientationHelper CreateVerticalHelper(RecyclerView.LayoutManager layoutManager) => new OrientationHelper(layoutManager, true);

        /// <summary>
        /// Margins are not counted here. Android's helper takes the view's start margin off its
        /// decorated left or top, and adds the margins to its decorated end and measurement.
        /// </summary>
        public int GetDecoratedStart(View view) => vertical ? layoutManager.GetDecoratedTop(view) : layoutManager.GetDecoratedLeft(view);

        public int GetDecoratedEnd(View view) => vertical ? layoutManager.GetDecoratedBottom(view) : layoutManager.GetDecoratedRight(view);

        public int GetDecoratedMeasurement(View view) => vertical ? layoutManager.GetDecoratedMeasuredHeight(view) : layoutManager.GetDecoratedMeasuredWidth(view);

        internal int Center => vertical ? layoutManager.PaddingTop + (layoutManager.Height - layoutManager.PaddingTop - layoutManager.PaddingBottom) / 2
            : layoutManager.PaddingLeft + (layoutManager.Width - layoutManager.PaddingLeft - layoutManager.PaddingRight) / 2;

        internal int CenterOf(View view) => (GetDecoratedStart(view) + GetDecoratedEnd(view)) / 2;
    }
}
