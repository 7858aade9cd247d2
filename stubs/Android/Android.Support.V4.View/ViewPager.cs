// Stand-in for the support library's ViewPager and PagerAdapter (no Android here): pages that its adapter makes, side by
// side, each as wide as the pager (plus PageMargin between them). It keeps the current page and those next to it (as
// Android's default offscreen limit of one), and raises the page events: SetCurrentItem selects a page at once (a
// smooth turn settles first); a horizontal drag (touches a host or test dispatches) scrolls the pages, then, lifted,
// settles on the page most of the view shows.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.View
{
    public partial class ViewPager : ViewGroup
    {
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        readonly List<(Java.Lang.Object Item, int Position)> items = new List<(Java.Lang.Object, int)>();
        PagerAdapter adapter;
        int scrollX;
        int scrollState;
        bool dragging;
        float downX;
        int downScrollX;
        MotionEvent tracked;

        public ViewPager(Context context)
            : base(context)
        {
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public event EventHandler<PageScrolledEventArgs> PageScrolled;

        public event EventHandler<PageScrollStateChangedEventArgs> PageScrollStateChanged;

        public int PageMargin { get; set; }

        public int CurrentItem { get; private set; }

        int PageWidth => Width + PageMargin;

        /// <summary>A new adapter replaces the old one's pages with its own, from the first page.</summary>
        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null)
                {
                    adapter.Pager = null;
                    foreach (var (item, position) in items.ToArray())
                    {
                        adapter.DestroyItem(this, position, item);
                    }

                    items.Clear();
                    CurrentItem = 0;
                    scrollX = 0;
                }

                adapter = value;
                if (adapter != null)
                {
                    adapter.Pager = this;
                    Populate();
                }
            }
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            SetCurrentItem(item, smoothScroll, false);
        }

        /// <summary>The adapter's items changed: pages whose item is gone are destroyed, the others move.</summary>
        internal void DataSetChanged()
        {
            for (var i = items.Count - 1; i >= 0; i--)
            {
                var position = adapter.GetItemPosition(items[i].Item);
                if (position == PagerAdapter.PositionNone)
                {
                    adapter.DestroyItem(this, items[i].Position, items[i].Item);
                    items.RemoveAt(i);
                }
                else if (position != PagerAdapter.PositionUnchanged)
                {
                    // Only the page moves here: CurrentItem keeps its index, while Android's
                    // ViewPager follows the current page's item to its new position.
                    items[i] = (items[i].Item, position);
                }
            }

            CurrentItem = Math.Max(0, Math.Min(CurrentItem, adapter.Count - 1));
            Populate();
        }

        void SetCurrentItem(int item, bool smoothScroll, bool always)
        {
            if (adapter == null || adapter.Count <= 0)
            {
                return;
            }

            item = Math.Max(0, Math.Min(item, adapter.Count - 1));
            if (item == CurrentItem && items.Count > 0 && !always)
            {
                return;
            }

            var selected = item != CurrentItem;
            CurrentItem = item;
            Populate();
            // Android's smooth scroll animates over later frames, but this settling state lasts
            // only until the jump below.
            if (smoothScroll)
            {
                SetScrollState(ScrollStateSettling);
            }

            if (selected)
            {
                PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
            }

            ScrollTo(item * PageWidth);
            SetScrollState(ScrollStateIdle);
        }

        /// <summary>Makes the pages next to the current one, and destroys the others.</summary>
        void Populate()
        {
            // Android's ViewPager wraps this work in the adapter's StartUpdate, SetPrimaryItem and
            // FinishUpdate calls; these pages are made and destroyed without those calls.
            var first = Math.Max(0, CurrentItem - 1);
            var last = Math.Min(adapter.Count - 1, CurrentItem + 1);
            foreach (var (item, position) in items.Where(i => i.Position < first || i.Position > last).ToArray())
            {
                adapter.DestroyItem(this, position, item);
                items.Remove((item, position));
            }

            for (var position = first; position <= last; position++)
            {
                if (items.All(i => i.Position != position))
                {
                    items.Add((adapter.InstantiateItem(this, position), position));
                }
            }

            PositionPages();
        }

        void ScrollTo(int x)
        {
            scrollX = x;
            PositionPages();
            var position = PageWidth > 0 ? x / PageWidth : CurrentItem;
            var offsetPixels = PageWidth > 0 ? x % PageWidth : 0;
            PageScrolled?.Invoke(this, new PageScrolledEventArgs(position, PageWidth > 0 ? offsetPixels / (float)PageWidth : 0, offsetPixels));
        }

        void SetScrollState(int state)
        {
            if (scrollState != state)
            {
                scrollState = state;
                PageScrollStateChanged?.Invoke(this, new PageScrollStateChangedEventArgs(state));
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            scrollX = CurrentItem * PageWidth;
            PositionPages();
        }

        void PositionPages()
        {
            if (Width <= 0 || adapter == null)
            {
                return;
            }

            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var page = items.FirstOrDefault(item => adapter.IsViewFromObject(child, item.Item));
                if (page.Item != null)
                {
                    var left = page.Position * PageWidth - scrollX;
                    child.Measure(MeasureSpec.MakeMeasureSpec(Width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(Height, MeasureSpecMode.Exactly));
                    child.Layout(left, 0, left + Width, Height);
                }
            }
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            Track(ev);
            return dragging;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            Track(e);
            return adapter != null;
        }

        /// <summary>
        /// A drag starts past the touch slop (8 dp); lifted, the pager settles as Android's does. A touch the pager
        /// intercepted and then takes is tracked once.
        /// </summary>
        void Track(MotionEvent e)
        {
            if (adapter == null || adapter.Count == 0 || e == tracked)
            {
                return;
            }

            tracked = e;
            var dx = e.GetX() - downX;
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    downX = e.GetX();
                    downScrollX = scrollX;
                    break;
                case MotionEventActions.Move:
                    if (!dragging && Math.Abs(dx) > 8 * Context.Resources.DisplayMetrics.Density)
                    {
                        dragging = true;
                        SetScrollState(ScrollStateDragging);
                    }

                    if (dragging)
                    {
                        ScrollTo(Math.Max(0, Math.Min((int)(downScrollX - dx), (adapter.Count - 1) * PageWidth)));
                    }

                    break;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    if (dragging)
                    {
                        dragging = false;
                        var page = scrollX / PageWidth;
                        var offset = scrollX % PageWidth / (float)PageWidth;
                        // Only the resting position picks the page: the 0.4 and 0.6 thresholds
                        // match Android's, but Android also turns the page on a fast fling, and
                        // lift velocity and fling distance are not used here.
                        SetCurrentItem(page + (int)(offset + (page >= CurrentItem ? 0.4f : 0.6f)), true, true);
                    }

                    break;
            }
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }

        public class PageScrolledEventArgs : EventArgs
        {
            public PageScrolledEventArgs(int position, float positionOffset, int positionOffsetPixels)
            {
                Position = position;
                PositionOffset = positionOffset;
                PositionOffsetPixels = positionOffsetPixels;
            }

            public int Position { get; }

            public float PositionOffset { get; }

            public int PositionOffsetPixels { get; }
        }

        public class PageScrollStateChangedEventArgs : EventArgs
        {
            public PageScrollStateChangedEventArgs(int state)
            {
                State = state;
            }

            public int State { get; }
        }
    }

    /// <summary>Makes and destroys a pager's pages; NotifyDataSetChanged has the pager ask where each page's item went.</summary>
    public abstract partial class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        protected PagerAdapter()
        {
        }

        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        internal ViewPager Pager { get; set; }

        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);

        public abstract void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object);

        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;

        public void NotifyDataSetChanged()
        {
            Pager?.DataSetChanged();
        }
    }

    public static partial class ViewCompat
    {
        /// <summary>The view's next animation frame, at once: its ComputeScroll runs.</summary>
        public static void PostInvalidateOnAnimation(Android.Views.View view)
        {
            // Runs ComputeScroll at once, inside this call, while Android only schedules an
            // invalidate for the next animation frame and returns.
            view.ComputeScroll();
        }
    }
}
