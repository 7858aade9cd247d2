// Stand-in for the support library's LinearLayoutManager and GridLayoutManager (no Android here): items go in lines
// along the orientation (a list: one item a line; a grid: up to SpanCount spans a line, each item taking its
// SpanSizeLookup's spans of equal cells across). Lines are measured as the list reaches them (their sizes kept until
// the items change) and only the lines within the list's bounds, after the scroll offset, are shown.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        readonly List<(int First, int Count, int Start, int Size)> lines = new List<(int, int, int, int)>();
        int offset;
        int measuredCross = -1;

        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            if (reverseLayout)
            {
                throw new NotSupportedException("The stand-in lays items out in order only.");
            }

            Orientation = orientation;
        }

        public int Orientation { get; }

        /// <summary>
        /// The value is only stored, and nothing here prefetches. Android uses this count to
        /// prefetch items of nested lists.
        /// </summary>
        public int InitialPrefetchItemCount { get; set; } = 2;

        bool IsVertical => Orientation == Vertical;

        int CrossSpace => IsVertical ? Width - PaddingLeft - PaddingRight : Height - PaddingTop - PaddingBottom;

        int MainSpace => IsVertical ? Height - PaddingTop - PaddingBottom : Width - PaddingLeft - PaddingRight;

        int MeasuredTo => lines.Count == 0 ? 0 : lines[lines.Count - 1].First + lines[lines.Count - 1].Count;

        int End => lines.Count == 0 ? 0 : lines[lines.Count - 1].Start + lines[lines.Count - 1].Size;

        internal virtual int Spans => 1;

        internal virtual int SpanSize(int position) => 1;

        public override RecyclerView.LayoutParams GenerateDefaultLayoutParams()
        {
            // Android's LinearLayoutManager gives wrap-content both ways. These params, which
            // match the parent across the list, are what Android's GridLayoutManager gives.
            return IsVertical ? new RecyclerView.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)
                : new RecyclerView.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
        }

        public override bool CanScrollHorizontally() => !IsVertical;

        public override bool CanScrollVertically() => IsVertical;

        public override void OnItemsChanged(RecyclerView recyclerView)
        {
            lines.Clear();
        }

        public override void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
        {
            if (CrossSpace != measuredCross)
            {
                lines.Clear();
                measuredCross = CrossSpace;
            }

            Measure(recycler, offset + MainSpace);
            offset = Math.Max(0, Math.Min(offset, MeasuredTo < ItemCount ? offset : End - MainSpace));
            foreach (var line in lines.Where(l => l.Start + l.Size > offset && l.Start < offset + MainSpace))
            {
                var spanIndex = 0;
                for (var position = line.First; position < line.First + line.Count; position++)
                {
                    var view = recycler.GetViewForPosition(position);
                    AddView(view);
                    var spans = SpanSize(position);
                    MeasureItem(view, spanIndex, spans);
                    var cross = (IsVertical ? PaddingLeft : PaddingTop) + CellStart(spanIndex);
                    var main = (IsVertical ? PaddingTop : PaddingLeft) + line.Start - offset;
                    var crossEnd = cross + (IsVertical ? GetDecoratedMeasuredWidth(view) : GetDecoratedMeasuredHeight(view));
                    var mainEnd = main + (IsVertical ? GetDecoratedMeasuredHeight(view) : GetDecoratedMeasuredWidth(view));
                    if (IsVertical)
                    {
                        LayoutDecorated(view, cross, main, crossEnd, mainEnd);
                    }
                    else
                    {
                        LayoutDecorated(view, main, cross, mainEnd, crossEnd);
                    }

                    spanIndex += spans;
                }
            }
        }

        public override int ScrollVerticallyBy(int dy, RecyclerView.Recycler recycler, RecyclerView.State state) => ScrollBy(dy, recycler);

        public override int ScrollHorizontallyBy(int dx, RecyclerView.Recycler recycler, RecyclerView.State state) => ScrollBy(dx, recycler);

        public override int ComputeVerticalScrollOffset(RecyclerView.State state) => IsVertical ? offset : 0;

        public override int ComputeHorizontalScrollOffset(RecyclerView.State state) => IsVertical ? 0 : offset;

        /// <summary>The item's line goes to the start of the list.</summary>
        public override void ScrollToPosition(int position)
        {
            offset = LineStart(position, null);
        }

        /// <summary>Scrolls as little as brings the item's line fully in.</summary>
        public override void SmoothScrollToPosition(RecyclerView recyclerView, RecyclerView.State state, int position)
        {
            var start = LineStart(position, new RecyclerView.Recycler(recyclerView));
            var line = lines.FirstOrDefault(l => l.Start == start);
            var distance = start < offset ? start - offset : Math.Max(0, start + line.Size - (offset + MainSpace));
            recyclerView.SmoothScrollBy(IsVertical ? 0 : distance, IsVertical ? distance : 0);
        }

        internal override bool CanScrollFurther(int direction)
        {
            if (direction < 0)
            {
                return offset > 0;
            }

            Measure(new RecyclerView.Recycler(RecyclerView), offset + MainSpace + 1);
            return End > offset + MainSpace;
        }

        public int FindFirstVisibleItemPosition() => ChildCount == 0 ? RecyclerView.NoPosition : GetPosition(GetChildAt(0));

        public int FindLastVisibleItemPosition() => ChildCount == 0 ? RecyclerView.NoPosition : GetPosition(GetChildAt(ChildCount - 1));

        public int FindLastCompletelyVisibleItemPosition()
        {
            for (var i = ChildCount - 1; i >= 0; i--)
            {
                var view = GetChildAt(i);
                var (start, end) = IsVertical ? (GetDecoratedTop(view), GetDecoratedBottom(view)) : (GetDecoratedLeft(view), GetDecoratedRight(view));
                var padStart = IsVertical ? PaddingTop : PaddingLeft;
                if (start >= padStart && end <= padStart + MainSpace)
                {
                    return GetPosition(view);
                }
            }

            return RecyclerView.NoPosition;
        }

        int ScrollBy(int delta, RecyclerView.Recycler recycler)
        {
            Measure(recycler, offset + MainSpace + Math.Max(0, delta));
            var max = MeasuredTo < ItemCount ? int.MaxValue : Math.Max(0, End - MainSpace);
            var target = Math.Max(0, Math.Min(offset + delta, max));
            var consumed = target - offset;
            offset = target;
            return consumed;
        }

        int LineStart(int position, RecyclerView.Recycler recycler)
        {
            while (MeasuredTo <= position && MeasuredTo < ItemCount)
            {
                Measure(recycler ?? new RecyclerView.Recycler(RecyclerView), End + 1);
            }

            return lines.FirstOrDefault(l => position >= l.First && position < l.First + l.Count).Start;
        }

        /// <summary>Measures further lines until they reach the given extent or the last item.</summary>
        void Measure(RecyclerView.Recycler recycler, int extent)
        {
            while (End < extent && MeasuredTo < ItemCount)
            {
                var first = MeasuredTo;
                var position = first;
                var used = 0;
                var size = 0;
                while (position < ItemCount)
                {
                    var spans = SpanSize(position);
                    if (spans < 1 || spans > Spans)
                    {
                        throw new ArgumentException($"Item at position {position} requires {spans} spans but GridLayoutManager has only {Spans} spans.");
                    }

                    if (used + spans > Spans && position > first)
                    {
                        break;
                    }

                    var view = recycler.GetViewForPosition(position);
                    MeasureItem(view, used, spans);
                    size = Math.Max(size, IsVertical ? GetDecoratedMeasuredHeight(view) : GetDecoratedMeasuredWidth(view));
                    used += spans;
                    position++;
                }

                lines.Add((first, position - first, End, size));
            }
        }

        /// <summary>The spans' cells across, less the decorations' offsets; along the lines as the item wants.</summary>
        void MeasureItem(View view, int spanIndex, int spans)
        {
            var lp = (RecyclerView.LayoutParams)view.LayoutParameters;
            var insets = lp.DecorInsets = RecyclerView.DecorInsets(view);
            var cross = CellStart(spanIndex + spans) - CellStart(spanIndex);
            var crossSpec = GetChildMeasureSpec(cross, IsVertical ? insets.Left + insets.Right : insets.Top + insets.Bottom, IsVertical ? lp.Width : lp.Height, false);
            var mainSpec = GetChildMeasureSpec(MainSpace, IsVertical ? insets.Top + insets.Bottom : insets.Left + insets.Right, IsVertical ? lp.Height : lp.Width, true);
            view.Measure(IsVertical ? crossSpec : mainSpec, IsVertical ? mainSpec : crossSpec);
        }

        int CellStart(int spanIndex) => CrossSpace * spanIndex / Spans;
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        int spanCount = -1;
        SpanSizeLookup spanSizeLookup = new DefaultSpanSizeLookup();

        public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout)
            : base(context, orientation, reverseLayout)
        {
            SpanCount = spanCount;
        }

        public int SpanCount
        {
            get => spanCount;
            set
            {
                if (value == spanCount)
                {
                    return;
                }

                if (value < 1)
                {
                    throw new ArgumentException($"Span count should be at least 1. Provided {value}");
                }

                spanCount = value;
                OnItemsChanged(RecyclerView);
                RecyclerView?.RequestLayout();
            }
        }

        internal override int Spans => spanCount;

        internal override int SpanSize(int position) => spanSizeLookup.GetSpanSize(position);

        public void SetSpanSizeLookup(SpanSizeLookup lookup)
        {
            spanSizeLookup = lookup ?? new DefaultSpanSizeLookup();
        }

        public abstract class SpanSizeLookup : Java.Lang.Object
        {
            /// <summary>
            /// The value is only stored and span indices are never cached here, whereas Android's
            /// lookup caches them when this is true.
            /// </summary>
            public bool SpanIndexCacheEnabled { get; set; }

            public abstract int GetSpanSize(int position);
        }

        sealed class DefaultSpanSizeLookup : SpanSizeLookup
        {
            public override int GetSpanSize(int position) => 1;
        }
    }
}
