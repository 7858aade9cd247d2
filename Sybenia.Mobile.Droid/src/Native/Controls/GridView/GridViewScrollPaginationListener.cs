/*
 * Adds paging to a FabGridView. A page holds itemsPerPage items, the page index comes from the
 * first visible position, and MaxPages comes from the item count. When auto snap is off, it
 * listens for page changes and smooth-scrolls to the new page. After a drag ends, it settles the
 * page and advances one page when the last delta was positive. Start and stop scroll events are
 * raised in both modes.
 */
using System;
using Android.Support.V7.Widget;
using Android.Widget;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public class GridViewScrollPaginationListener : RecyclerView.OnScrollListener
    {
        readonly FabGridView _fabGridView;
        readonly FabRecyclerView currentRecyclerView;
        readonly LinearLayoutManager currentLayoutManager;

        /// <summary>
        /// Recomputed from the view's bounds, item width and MaxItemsPerRow before every use.
        /// </summary>
        private int itemsPerPage;
        /// <summary>
        /// Raised while the page is set silently, so the CurrentPageChanged handler skips its
        /// scroll.
        /// </summary>
        private bool avoidScrollToItem;
        private int lastContentDx;
        /// <summary>
        /// The page the last scroll request went to; it decides whether the next scroll targets a
        /// page's last item or its first.
        /// </summary>
        private int previousPage;
        /// <summary>
        /// Latched once a touch scroll starts, and cleared only when that gesture comes to rest
        /// with auto snap off.
        /// </summary>
        private bool wasDragging;
        private bool wasFling;

        public GridViewScrollPaginationListener(FabGridView gridView, FabRecyclerView recyclerView, RecyclerView.LayoutManager layoutManager)
        {
            _fabGridView = gridView;
            currentRecyclerView = recyclerView;

            currentLayoutManager = layoutManager as LinearLayoutManager;

            if (!_fabGridView._AutoSnap)
            {
                _fabGridView._CurrentPageChanged += CurrentPageChanged;
            }
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);
            // Only the latest delta is kept; its sign decides the page direction when the gesture
            // ends.
            lastContentDx = dx;
        }

        public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
        {
            base.OnScrollStateChanged(recyclerView, newState);
            var state = (ScrollState)newState;

            ProccessState(state);

            if (!wasDragging)
            {
                wasDragging = state == ScrollState.TouchScroll;
            }

            if (_fabGridView._AutoSnap)
            {
                return;
            }

            // A finished drag first syncs CurrentPage silently from the first visible item. It
            // then either moves one page ahead, bounded by MaxPages, or runs the page scroll again
            // for the current page.
            if (wasDragging && state == ScrollState.Idle)
            {
                CalculateCurrentPage(widhoutNotify: true);
                if (lastContentDx > 0)
                {
                    //scroll to left
                    if (_fabGridView.MaxPages > _fabGridView.CurrentPage + 1)
                    {
                        _fabGridView.CurrentPage++;
                    }
                }
                else
                {
                    CurrentPageChanged(null, _fabGridView.CurrentPage);
                }

                wasDragging = false;
            }
        }

        private void ProccessState(ScrollState state)
        {
            switch (state)
            {
                case ScrollState.Idle:
                    // A stop event is raised only after a start event has been seen.
                    if (wasFling)
                    {
                        _fabGridView.RaiseOnStopScroll();
                    }

                    break;
                case ScrollState.TouchScroll:
                case ScrollState.Fling:
                    _fabGridView.RaiseOnStartScroll();
                    wasFling = true;
                    break;
                default:
                    return;
            }
        }

        public void CalculateCurrentPage(bool widhoutNotify = true)
        {
            CalcPageItemsCount();
            if (itemsPerPage < 1) return;

            // With 6 items per page and first visible position 13, the page is 2.
            var newPage = currentLayoutManager.FindFirstVisibleItemPosition() / itemsPerPage;

            if (widhoutNotify)
            {
                SetCurrentPageWidhoutNotify(newPage);
            }
            else
            {

                _fabGridView.CurrentPage = newPage;
            }

            CalcMaxPages();
        }

        private void CurrentPageChanged(object sender, int newPage)
        {
            if (avoidScrollToItem) return;
            var itemsCount = _fabGridView.ItemsSource.Count();

            CalcPageItemsCount();
            var scrollTo = 0;

            // Moving forward, or staying on the same page, targets the page's last item, clamped
            // to the last existing item. Moving back targets the page's first item. With 6 per
            // page and 20 items, page 3 targets min(23, 19) = 19, and going back to page 1 targets
            // 6.
            if (newPage >= previousPage)
            {
                //scroll to left
                scrollTo = (newPage + 1) * itemsPerPage - 1;
                if (newPage * itemsPerPage < itemsCount) scrollTo = Math.Min(scrollTo, itemsCount - 1);
            }
            else
            {
                //scroll to right
                scrollTo = newPage * itemsPerPage;
            }

            // A target outside the items, as on an empty list, scrolls nothing and only resyncs
            // the page silently.
            if (scrollTo > -1 && itemsCount > 0 && scrollTo < itemsCount)
            {
                currentRecyclerView.SmoothScrollToPosition(scrollTo);
            }
            else
            {
                CalculateCurrentPage(widhoutNotify: true);
            }

            previousPage = newPage;
        }

        private void SetCurrentPageWidhoutNotify(int newPage)
        {
            avoidScrollToItem = true;
            _fabGridView.CurrentPage = newPage;

            avoidScrollToItem = false;
        }

        private void CalcMaxPages()
        {
            CalcPageItemsCount();
            if (itemsPerPage > 0)
            {
                var itemsCount = _fabGridView.ItemsSource.Count();
                // Pages round up: 20 items at 6 per page give 3 full pages plus a partial one, so
                // 4.
                var pages = itemsCount / itemsPerPage;

                if (itemsCount % itemsPerPage != 0) pages++;
                _fabGridView.MaxPages = pages;
            }
            else
            {
                _fabGridView.MaxPages = 0;
            }
        }

        private void CalcPageItemsCount()
        {
            // A width of 360 over an item width of 100 gives 3.6, which truncates to 3; times
            // MaxItemsPerRow of 2, that gives 6 items per page.
            var itemsPerRow = _fabGridView.Bounds.Width / _fabGridView.ItemWidth;
            itemsPerPage = (int)itemsPerRow * _fabGridView.MaxItemsPerRow;
        }
    }
}
