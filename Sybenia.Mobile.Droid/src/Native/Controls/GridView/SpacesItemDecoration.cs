/*
 * Works out each grid cell's offsets from its adapter position. An optional header at position 0
 * gets none. The first and last column of a row get the side padding, scaled by density, on their
 * outer edge. Every other edge gets half the column or row spacing. With no header, the first
 * row's top edge takes the top padding instead.
 */
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Sybenia.Mobile.Core.Xaml.Extensions;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    /// <summary>
    /// Spacing for a vertical grid: the outer columns get the side padding and inner edges get half
    /// a spacing each, so adjacent cells add up to one full spacing.
    /// </summary>
    public class SpacesItemDecoration : RecyclerView.ItemDecoration
    {
        /// <summary>
        /// Spacings are halved by integer division, so an odd spacing loses a pixel: 9 gives 4 on
        /// each side, 8 between cells.
        /// </summary>
        private int _columnSpacing;
        private int _topPadding;
        private int _rightPadding;
        private int _rowSpacing;
        private int _leftPadding;
        private int _bottomPadding;
        private int _maxItemsPerRow;
        private bool hasHeader;

        public SpacesItemDecoration(int columnSpacing, int rowSpacing, int leftPadding, int topPadding, int rightPadding, int bottomPadding, int maxItemsPerRow, bool recyclerHasHader)
        {
            _columnSpacing = columnSpacing;
            _rowSpacing = rowSpacing;
            _leftPadding = leftPadding;
            _topPadding = topPadding;
            _rightPadding = rightPadding;
            _bottomPadding = bottomPadding;
            _maxItemsPerRow = maxItemsPerRow;

            hasHeader = recyclerHasHader;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);

            var position = ((RecyclerView.LayoutParams)view.LayoutParameters).ViewAdapterPosition;

            // The header spans the row and gets no offsets.
            if (position == 0 && hasHeader)
            {
                outRect.Right = outRect.Left = outRect.Bottom = outRect.Top = 0;
            }
            else if (((hasHeader ? position - 1 : position + _maxItemsPerRow) % _maxItemsPerRow) == 0)
            {
                outRect.Right = _columnSpacing / 2;
                // Side paddings are scaled by density, unlike the spacing values.
                outRect.Left = (int)(_leftPadding * Lay.Dencity);
                outRect.Bottom = outRect.Top = _rowSpacing / 2;
            }
            else if (((hasHeader ? position - 1 : position + _maxItemsPerRow) % _maxItemsPerRow) == (_maxItemsPerRow - 1))
            {
                outRect.Left = _columnSpacing / 2;
                outRect.Right = (int)(_rightPadding * Lay.Dencity);
                outRect.Bottom = outRect.Top = _rowSpacing / 2;
            }
            else
            {
                outRect.Right = outRect.Left = _columnSpacing / 2;
                outRect.Bottom = outRect.Top = _rowSpacing / 2;

            }

            // Positions 0 to maxItemsPerRow - 1 get the top padding in raw pixels, not scaled like
            // the sides.
            if (position >= 0 && position < System.Math.Max(1, _maxItemsPerRow) && !hasHeader)
            {
                outRect.Top = _topPadding;
            }
        }
    }
}
