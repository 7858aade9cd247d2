/*
 * Reports each scroll step to the FabGridView and drives infinite loading. Whenever the list moves
 * and no load is running, it asks for more items once the last visible position is within a set
 * number of rows from the end.
 */
using Android.Support.V7.Widget;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Helpers;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public class GridViewScrollListener : RecyclerView.OnScrollListener
    {
        readonly FabGridView currentGridView;
        readonly FabRecyclerView currentRecyclerView;
        readonly LinearLayoutManager currentLayoutManager;

        readonly int minItemsBeforeNextLoad = 5;

        public GridViewScrollListener(FabGridView gridView, FabRecyclerView recyclerView, RecyclerView.LayoutManager layoutManager)
        {
            if (layoutManager is GridLayoutManager)
            {
                currentLayoutManager = layoutManager as GridLayoutManager;
            }
            else if (layoutManager is LinearLayoutManager)
            {
                currentLayoutManager = layoutManager as LinearLayoutManager;
            }

            currentGridView = gridView;
            currentRecyclerView = recyclerView;

        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);

            // RecyclerView also calls this with zero deltas after a layout pass; those are not
            // real scrolls and are skipped.
            if (dy == 0 && dx == 0)
            {
                return;
            }

            currentGridView.RaiseOnScroll(dy, currentRecyclerView.GetVerticalScrollOffset());

            int lastVisiblePosition = currentLayoutManager.FindLastVisibleItemPosition();
            int totalItemCount = currentGridView.ItemsSource?.Count() ?? 0;

            if (!currentGridView._IsLoading)
            {
                // Rows left times items per row, with 0 items per row treated as 1. For 2 rows and
                // 3 items per row the limit is 6, so a list of 40 items loads more once position
                // 34 is visible.
                var loadLimit = currentGridView._RowLeftsToLoadMore * (currentGridView.MaxItemsPerRow == 0 ? 1 : currentGridView.MaxItemsPerRow);

                // Fires once the last visible position reaches or passes that value, so scrolling
                // past it still triggers a load.
                if (lastVisiblePosition >= totalItemCount - loadLimit)
                {
                    currentGridView.OnLoadMore();
                }
            }
        }
    }
}
