/*
 * Sets per-item spacing for a horizontally laid out grid, based on adapter position. The first
 * maxItemsPerRow positions get the left padding and the last maxItemsPerRow positions get the
 * right padding, while other positions get half the row spacing on those sides.
 */
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public class HorizontalSpacesItemDecoration : RecyclerView.ItemDecoration
    {
        private int _columnSpacing;
        private int _paddingLeft;
        private int _rowSpacing;
        private int _paddingBottom;
        private int _paddingRight;
        private int _maxItemsPerRow;
        private int _totalCount;

        public HorizontalSpacesItemDecoration(int columnSpacing, int rowSpacing, int paddingLeft, int paddingRight, int maxItemsPerRow, int totalCount)
        {
            _rowSpacing = rowSpacing;
            _columnSpacing = columnSpacing;
            _paddingLeft = paddingLeft;
            _paddingRight = paddingRight;
            _maxItemsPerRow = maxItemsPerRow;
            _totalCount = totalCount;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            base.GetItemOffsets(outRect, view, parent, state);

            var position = ((RecyclerView.LayoutParams)view.LayoutParameters).ViewAdapterPosition;

            // For example, with maxItemsPerRow 2 and totalCount 6, positions 0 and 1 take
            // paddingLeft and positions 4 and 5 take paddingRight; with rowSpacing 10 the other
            // sides get 5.
            if((position - (_maxItemsPerRow - 1)) <= 0)
            {
                outRect.Left =_paddingLeft;
            }
            else
            {
                outRect.Left = _rowSpacing / 2;
            }

            if(position >= (_totalCount - _maxItemsPerRow))
            {
                outRect.Right =_paddingRight;
            }
            else
            {
                outRect.Right = _rowSpacing / 2;
            }

            // With more than one item per row, top and bottom get half the row spacing. With one
            // item per row, Top is set to Bottom's current value instead.
            outRect.Top = outRect.Bottom = _maxItemsPerRow > 1 ? _rowSpacing / 2 : outRect.Bottom;
        }

        public override void OnDraw(Canvas c, RecyclerView parent, RecyclerView.State state)
        {
            base.OnDraw(c, parent, state);
        }
    }
}
