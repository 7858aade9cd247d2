// Stand-in for the support library's RecyclerView.LayoutManager, LayoutParams, Recycler, State, RecycledViewPool,
// ItemDecoration, OnScrollListener, SmoothScroller, ItemAnimator and IOnItemTouchListener (no Android here): a layout
// manager gets item views from the recycler, measures them with their decorations' offsets, and places the ones it
// shows; the pool keeps up to 5 recycled holders per view type unless told otherwise.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public partial class RecyclerView
    {
        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView RecyclerView { get; set; }

            public bool MeasurementCacheEnabled { get; set; } = true;

            public int ItemCount => RecyclerView?.GetAdapter()?.ItemCount ?? 0;

            public int ChildCount => RecyclerView?.Attached.Count ?? 0;

            public int Width => RecyclerView?.Width ?? 0;

            public int Height => RecyclerView?.Height ?? 0;

            public int PaddingLeft => RecyclerView?.PaddingLeft ?? 0;

            public int PaddingTop => RecyclerView?.PaddingTop ?? 0;

            public int PaddingRight => RecyclerView?.PaddingRight ?? 0;

            public int PaddingBottom => RecyclerView?.PaddingBottom ?? 0;

            public abstract LayoutParams GenerateDefaultLayoutParams();

            public virtual void OnLayoutChildren(Recycler recycler, State state)
            {
            }

            /// <summary>The adapter's items changed: what was measured of them is out of date.</summary>
            public virtual void OnItemsChanged(RecyclerView recyclerView)
            {
            }

            public virtual bool CanScrollHorizontally() => false;

            public virtual bool CanScrollVertically() => false;

            public virtual int ScrollHorizontallyBy(int dx, Recycler recycler, State state) => 0;

            public virtual int ScrollVerticallyBy(int dy, Recycler recycler, State state) => 0;

            public virtual int ComputeHorizontalScrollOffset(State state) => 0;

            public virtual int ComputeVerticalScrollOffset(State state) => 0;

            public virtual void ScrollToPosition(int position)
            {
            }

            public virtual void SmoothScrollToPosition(RecyclerView recyclerView, State state, int position)
            {
            }

            /// <summary>Whether the items go on before (direction &lt; 0) or after what is shown.</summary>
            internal virtual bool CanScrollFurther(int direction) => false;

            public View GetChildAt(int index) => index >= 0 && index < ChildCount ? RecyclerView.Attached[index].ItemView : null;

            public int GetPosition(View view) => ((LayoutParams)view.LayoutParameters).ViewLayoutPosition;

            public View FindViewByPosition(int position)
            {
                foreach (var holder in RecyclerView.Attached)
                {
                    if (holder.Position == position)
                    {
                        return holder.ItemView;
                    }
                }

                return null;
            }

            /// <summary>Shows the view (from the recycler) in the list.</summary>
            public void AddView(View child)
            {
                RecyclerView.Attach(child);
            }

            /// <summary>The spec of a child of the given dimension (px, MatchParent or WrapContent) in a parent of the
            /// given size; along a scrolling axis the child is unbounded unless its size is given.</summary>
            public static int GetChildMeasureSpec(int parentSize, int padding, int childDimension, bool canScroll)
            {
                var size = Math.Max(0, parentSize - padding);
                return childDimension >= 0 ? View.MeasureSpec.MakeMeasureSpec(childDimension, MeasureSpecMode.Exactly)
                    : canScroll ? View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified)
                    : View.MeasureSpec.MakeMeasureSpec(size, childDimension == ViewGroup.LayoutParams.MatchParent ? MeasureSpecMode.Exactly : MeasureSpecMode.AtMost);
            }

            public int GetDecoratedMeasuredWidth(View child) => child.MeasuredWidth + Insets(child).Left + Insets(child).Right;

            public int GetDecoratedMeasuredHeight(View child) => child.MeasuredHeight + Insets(child).Top + Insets(child).Bottom;

            public int GetDecoratedLeft(View child) => child.Left - Insets(child).Left;

            public int GetDecoratedTop(View child) => child.Top - Insets(child).Top;

            public int GetDecoratedRight(View child) => child.Right + Insets(child).Right;

            public int GetDecoratedBottom(View child) => child.Bottom + Insets(child).Bottom;

            /// <summary>Lays the child out in the given bounds less its decorations' offsets.</summary>
            public void LayoutDecorated(View child, int left, int top, int right, int bottom)
            {
                var insets = Insets(child);
                child.Layout(left + insets.Left, top + insets.Top, right - insets.Right, bottom - insets.Bottom);
            }

            static Rect Insets(View child) => (child.LayoutParameters as LayoutParams)?.DecorInsets ?? new Rect();
        }

        public class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source)
                : base(source.Width, source.Height)
            {
            }

            public int ViewAdapterPosition => Holder?.AdapterPosition ?? NoPosition;

            public int ViewLayoutPosition => Holder?.LayoutPosition ?? NoPosition;

            internal ViewHolder Holder { get; set; }

            internal Rect DecorInsets { get; set; } = new Rect();
        }

        public sealed class Recycler : Java.Lang.Object
        {
            readonly RecyclerView recyclerView;

            internal Recycler(RecyclerView recyclerView)
            {
                this.recyclerView = recyclerView;
            }

            /// <summary>The item's view, bound; it is recycled unless a layout manager adds it.</summary>
            public View GetViewForPosition(int position) => recyclerView.ViewForPosition(position);
        }

        public class State : Java.Lang.Object
        {
            readonly RecyclerView recyclerView;

            internal State(RecyclerView recyclerView)
            {
                this.recyclerView = recyclerView;
            }

            public int ItemCount => recyclerView.GetAdapter()?.ItemCount ?? 0;
        }

        public class RecycledViewPool : Java.Lang.Object
        {
            readonly Dictionary<int, Stack<ViewHolder>> holders = new Dictionary<int, Stack<ViewHolder>>();
            readonly Dictionary<int, int> max = new Dictionary<int, int>();

            public void SetMaxRecycledViews(int viewType, int max)
            {
                this.max[viewType] = max;
            }

            public void Clear()
            {
                holders.Clear();
            }

            public ViewHolder GetRecycledView(int viewType)
            {
                return holders.TryGetValue(viewType, out var stack) && stack.Count > 0 ? stack.Pop() : null;
            }

            public void PutRecycledView(ViewHolder scrap)
            {
                if (!holders.TryGetValue(scrap.ItemViewType, out var stack))
                {
                    holders[scrap.ItemViewType] = stack = new Stack<ViewHolder>();
                }

                if (stack.Count < (max.TryGetValue(scrap.ItemViewType, out var limit) ? limit : 5))
                {
                    scrap.Position = NoPosition;
                    scrap.Bound = false;
                    stack.Push(scrap);
                }
            }
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
            /// <summary>The offsets (px) around the item view; none unless a decoration sets them.</summary>
            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state)
            {
                outRect.Left = outRect.Top = outRect.Right = outRect.Bottom = 0;
            }

            /// <summary>Nothing is drawn.</summary>
            public virtual void OnDraw(Canvas c, RecyclerView parent, State state)
            {
            }
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
            }

            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState)
            {
            }
        }

        public abstract class SmoothScroller : Java.Lang.Object
        {
        }

        public abstract class ItemAnimator : Java.Lang.Object
        {
        }

        public interface IOnItemTouchListener
        {
            bool OnInterceptTouchEvent(RecyclerView rv, MotionEvent e);

            void OnTouchEvent(RecyclerView rv, MotionEvent e);
        }
    }

    /// <summary>Scrolls to a position: the stand-in's scrolls settle at once, so this only keeps its speed.</summary>
    public class LinearSmoothScroller : RecyclerView.SmoothScroller
    {
        public LinearSmoothScroller(Context context)
        {
        }

        /// <summary>25 ms per inch, as Android's.</summary>
        protected virtual float CalculateSpeedPerPixel(Android.Util.DisplayMetrics displayMetrics)
        {
            return 25f / (displayMetrics.Density * 160);
        }
    }
}
