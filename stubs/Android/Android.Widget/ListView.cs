// Stand-in for Mono.Android's AbsListView and ListView (no Android here): a list shows its adapter's rows, one under
// the other, those in sight as its children; ScrollListBy (or a finger dragged over it) moves them and tells the Scroll
// handlers which row is the first in sight.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public abstract partial class AbsListView : ViewGroup
    {
        int scrolled;
        float lastY;

        protected AbsListView(Context context)
            : base(context)
        {
        }

        public event EventHandler<ScrollEventArgs> Scroll;

        public IListAdapter Adapter { get; set; }

        public int FirstVisiblePosition { get; private set; }

        /// <summary>Scrolls the rows up by y pixels (down for a negative y), not beyond the first row.</summary>
        public void ScrollListBy(int y)
        {
            scrolled = Math.Max(0, scrolled + y);
            LayoutRows();
            Scroll?.Invoke(this, new ScrollEventArgs(this, FirstVisiblePosition, ChildCount, Adapter?.Count ?? 0));
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Move)
            {
                ScrollListBy((int)(lastY - e.GetY()));
            }

            lastY = e.GetY();
            return true;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            LayoutRows();
        }

        void LayoutRows()
        {
            while (ChildCount > 0)
            {
                RemoveView(GetChildAt(0));
            }

            var top = -scrolled;
            FirstVisiblePosition = 0;
            for (var i = 0; i < (Adapter?.Count ?? 0) && top < Height; i++)
            {
                var row = Adapter.GetView(i, null, this);
                row.Measure(MeasureSpec.MakeMeasureSpec(Width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                var bottom = top + row.MeasuredHeight;
                if (bottom <= 0)
                {
                    FirstVisiblePosition = i + 1;
                }
                else
                {
                    AddView(row);
                    row.Layout(0, top, Width, bottom);
                }

                top = bottom;
            }
        }

        public class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            {
                View = view;
                FirstVisibleItem = firstVisibleItem;
            }

            public AbsListView View { get; }

            public int FirstVisibleItem { get; }
        }
    }

    public partial class ListView : AbsListView
    {
        public ListView(Context context)
            : base(context)
        {
        }
    }

    /// <summary>What gives a list its rows.</summary>
    public partial interface IListAdapter
    {
        int Count { get; }

        View GetView(int position, View convertView, ViewGroup parent);
    }
}
