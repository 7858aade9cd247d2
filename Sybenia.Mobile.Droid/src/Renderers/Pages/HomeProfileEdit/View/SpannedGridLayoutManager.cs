/*
 * Places items on a grid of square cells and scrolls it vertically by one stored offset. Each
 * cell's side is the width inside the padding divided by the column count. On every layout and
 * every scroll, Tiles works out all tile places again from position 0, and the offset is clamped
 * to MaxScroll. OnLayoutChildren then binds, measures and places only the tiles that overlap the
 * band between the top and bottom padding. ScrollVerticallyBy only changes the stored offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;

namespace Sybenia.Mobile.Droid.Renderers.Pages.HomeProfileEdit.View
{
    /// <summary>
    /// Lays items out as tiles on a grid of columnCount square cells across (after the SpannedGridLayoutManager of
    /// Nick Butcher's Plaid app): each item takes the columns and rows its span lookup gives, at the first place they
    /// are free (top row first, left to right), measured exactly to them. The grid scrolls vertically; only the tiles
    /// within its bounds are shown.
    /// </summary>
    public class SpannedGridLayoutManager : RecyclerView.LayoutManager
    {
        private readonly IGridSpanLookup _spanLookup;
        private readonly int _columnCount;
        private int _scroll;

        public SpannedGridLayoutManager(IGridSpanLookup spanLookup, int columnCount)
        {
            _spanLookup = spanLookup;
            // Keeping at least one column means CellSize and the place arithmetic in Tiles never
            // divide by zero.
            _columnCount = Math.Max(1, columnCount);
        }

        public interface IGridSpanLookup
        {
            SpanInfo GetSpanInfo(int position);
        }

        public class SpanInfo
        {
            public SpanInfo(int columnSpan, int rowSpan)
            {
                ColumnSpan = columnSpan;
                RowSpan = rowSpan;
            }

            public int ColumnSpan { get; }

            public int RowSpan { get; }
        }

        /// <summary>
        /// Integer division drops leftover pixels: 1000 wide with no padding over 3 columns gives
        /// 333, leaving 1 pixel at the right.
        /// </summary>
        private int CellSize => (Width - PaddingLeft - PaddingRight) / _columnCount;

        public override RecyclerView.LayoutParams GenerateDefaultLayoutParams()
        {
            return new RecyclerView.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        }

        public override bool CanScrollVertically() => true;

        public override int ComputeVerticalScrollOffset(RecyclerView.State state) => _scroll;

        public override void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
        {
            var tiles = Tiles(state.ItemCount);
            // The offset is clamped again here, so a smaller item count or height than at the last
            // scroll can't leave it past the end.
            _scroll = Math.Max(0, Math.Min(_scroll, MaxScroll(tiles)));
            for (var position = 0; position < tiles.Count; position++)
            {
                var (column, row, span) = tiles[position];
                var top = PaddingTop + row * CellSize - _scroll;
                // For example, with no top padding and 100-pixel cells, a tile spanning 2 rows
                // with its top at -150 ends at 50 and is kept.
                if (top + span.RowSpan * CellSize <= PaddingTop || top >= Height - PaddingBottom)
                {
                    continue;
                }

                var view = recycler.GetViewForPosition(position);
                AddView(view);
                // Exact specs give each tile its span times the cell size in each direction.
                view.Measure(
                    Android.Views.View.MeasureSpec.MakeMeasureSpec(span.ColumnSpan * CellSize, MeasureSpecMode.Exactly),
                    Android.Views.View.MeasureSpec.MakeMeasureSpec(span.RowSpan * CellSize, MeasureSpecMode.Exactly));
                var left = PaddingLeft + column * CellSize;
                LayoutDecorated(view, left, top, left + view.MeasuredWidth, top + view.MeasuredHeight);
            }
        }

        public override int ScrollVerticallyBy(int dy, RecyclerView.Recycler recycler, RecyclerView.State state)
        {
            // At either end the clamp uses less than dy: with _scroll at 30 and dy at -50, scroll
            // becomes 0 and -30 is returned as the distance moved.
            var scroll = Math.Max(0, Math.Min(_scroll + dy, MaxScroll(Tiles(state.ItemCount))));
            var consumed = scroll - _scroll;
            _scroll = scroll;
            return consumed;
        }

        private int MaxScroll(List<(int Column, int Row, SpanInfo Span)> tiles)
        {
            // MaxScroll is the grid's height beyond the visible band, or 0 when it fits: 5 rows of
            // 100 with 300 visible gives 200.
            var rows = tiles.Count == 0 ? 0 : tiles.Max(t => t.Row + t.Span.RowSpan);
            return Math.Max(0, rows * CellSize - (Height - PaddingTop - PaddingBottom));
        }

        /// <summary>
        /// Each item's first column and row: the first free place its spans fit, e.g. with 3 columns a 2x2 first item
        /// and 1x1 others give (0,0), (2,0), (2,1), (0,2), (1,2), (2,2).
        /// </summary>
        private List<(int Column, int Row, SpanInfo Span)> Tiles(int count)
        {
            var taken = new HashSet<(int, int)>();
            var tiles = new List<(int, int, SpanInfo)>();
            for (var position = 0; position < count; position++)
            {
                var span = _spanLookup.GetSpanInfo(position);
                // Capping the column span keeps column 0 always wide enough, so the search ends
                // once it reaches rows past every taken cell. A span of 0 takes no cells, so that
                // item is placed at (0,0).
                var columns = Math.Min(span.ColumnSpan, _columnCount);
                for (var place = 0; ; place++)
                {
                    // Places run row by row, left to right: with 3 columns, place 4 is row 1,
                    // column 1. Each item searches from place 0, so a later small item fills gaps
                    // left by earlier ones.
                    var (row, column) = (place / _columnCount, place % _columnCount);
                    // Cells are built before the width test, so a place near the right edge can
                    // list cells past it. The test below then refuses it.
                    var cells = (from c in Enumerable.Range(column, columns) from r in Enumerable.Range(row, span.RowSpan) select (c, r)).ToList();
                    if (column + columns <= _columnCount && !cells.Any(taken.Contains))
                    {
                        cells.ForEach(c => taken.Add(c));
                        tiles.Add((column, row, span));
                        break;
                    }
                }
            }

            return tiles;
        }
    }
}
