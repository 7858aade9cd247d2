/*
 * Adds spacing around cells in a grid RecyclerView so that every column ends up the same width.
 * Each cell takes a share of the column spacing on its left and right. Rows after the first get
 * row spacing on top. Content padding goes on the first item's top, the last item's bottom and
 * every item's sides. Spacing and span count are read once at construction, while padding and
 * header height are read on every call.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Support.V7.Widget;
using Sybenia.Mobile.Core.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;


namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public class GridSpacingItemDecoration : RecyclerView.ItemDecoration
    {
        private readonly int _spanCount;
        private readonly int _columnSpacing;
        private readonly int _rowSpacing;

        private readonly Context _ctx;
        private readonly FabRecycleCollectionView _element;

        public GridSpacingItemDecoration(FabRecycleCollectionView element, Context ctx)
        {
            _element = element;
            _ctx = ctx;
            _spanCount = _element.SpanCount;
            _columnSpacing = GetPx(_element.ColumnSpacing);
            _rowSpacing = GetPx(_element.RowSpacing);
        }

        //https://stackoverflow.com/questions/28531996/android-recyclerview-gridlayoutmanager-column-spacing
        public override void GetItemOffsets(Rect outRect, Android.Views.View view, RecyclerView parent, RecyclerView.State state)
        {
            int position = parent.GetChildAdapterPosition(view);
            // The header row gets no offsets at all.
            if (HasHeader() && position == 0)
            {
                return;
            }

            int column = (position) % _spanCount;

            // Each column gives up spacing*(spanCount-1)/spanCount in total. With 3 spans and 30
            // px: column 0 gets 0/20, column 1 gets 10/10, column 2 gets 20/0.
            outRect.Left = column * _columnSpacing / _spanCount;
            outRect.Right = _columnSpacing - (column + 1) * _columnSpacing / _spanCount;
            if (position >= _spanCount)
            {
                outRect.Top = _rowSpacing;
            }

            // This top padding replaces the row spacing set above. Because of the else chain, the
            // bottom padding applies only when the item is not the first one.
            if (HasHeader() && position == 1)
            {
                outRect.Top = GetPx(_element.ContentPadding.Top);
            }
            else if (!HasHeader() && position == 0)
            {
                outRect.Top = GetPx(_element.ContentPadding.Top);
            }
            else if (state.ItemCount - 1 == position)
            {
                outRect.Bottom = GetPx(_element.ContentPadding.Bottom);
            }

            outRect.Left += GetPx(_element.ContentPadding.Left);
            outRect.Right += GetPx(_element.ContentPadding.Right);
        }

        private int GetPx(double value)
        {
            // Converts Forms device-independent units to pixels; the fraction is dropped by the
            // int cast.
            return (int)_ctx.ToPixels(value);
        }

        private bool HasHeader()
        {
            // Counts a header whenever HeaderHeight is positive; HeaderTemplate is not checked
            // here.
            return _element.HeaderHeight.HasValue && (_element.HeaderHeight.Value > 0);
        }
    }
}
