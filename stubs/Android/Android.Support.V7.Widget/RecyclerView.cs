// Stand-in for the support library's Android.Support.V7.Widget.RecyclerView (no Android here): a list view that, each
// time it is laid out, has its layout manager place the views of the adapter's items that fall in its bounds (made by
// OnCreateViewHolder per view type, bound by OnBindViewHolder per position, reused from a pool by view type); items
// that leave the bounds are recycled (OnViewRecycled). Adapter changes (Notify*) move, rebind or drop the views they
// touch; they, a new adapter or new decorations lay the list out again before it is next looked at, scrolled or
// touched (on Android: at the next frame, after the code that made them has run on). Its decorations' offsets surround each item. It scrolls by ScrollBy, by
// (Smooth)ScrollToPosition (in one step: nothing animates) and by a drag past the touch slop, telling its scroll
// listeners; an item touch listener (ItemTouchHelper) may take a gesture first.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;

namespace Android.Support.V7.Widget
{
    public partial class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        readonly List<ViewHolder> attached = new List<ViewHolder>();
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
        readonly List<IOnItemTouchListener> itemTouchListeners = new List<IOnItemTouchListener>();
        readonly RecycledViewPool pool = new RecycledViewPool();
        readonly List<ViewHolder> scrap = new List<ViewHolder>();
        readonly Queue<(int Dx, int Dy)> settling = new Queue<(int, int)>();
        Adapter adapter;
        LayoutManager layout;
        IOnItemTouchListener touchListener;
        bool laidOut;
        bool layoutRequested;
        bool inLayout;
        bool layoutAgain;
        bool dragging;
        int dispatchingState;
        float lastX;
        float lastY;
        float downX;
        float downY;

        public RecyclerView(Context context)
            : base(context)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs)
            : this(context)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs, int defStyle)
            : this(context)
        {
        }

        public RecyclerView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public bool HasFixedSize { get; set; }

        public int ScrollState { get; private set; }

        ItemAnimator itemAnimator;

        /// <summary>Kept; nothing animates in the stand-in.</summary>
        public void SetItemAnimator(ItemAnimator animator)
        {
            itemAnimator = animator;
        }

        public RecycledViewPool GetRecycledViewPool() => pool;

        public Adapter GetAdapter() => adapter;

        public LayoutManager GetLayoutManager() => layout;

        public void SetAdapter(Adapter adapter)
        {
            SwapAdapter(adapter, true);
        }

        /// <summary>The old adapter's views are recycled; the new adapter starts with none.</summary>
        public void SwapAdapter(Adapter adapter, bool removeAndRecycleExistingViews)
        {
            scrap.AddRange(attached);
            attached.Clear();
            RecycleScrap();
            pool.Clear();
            if (this.adapter != null)
            {
                this.adapter.Observer = null;
            }

            this.adapter = adapter;
            if (adapter != null)
            {
                adapter.Observer = this;
            }

            ItemsChanged();
        }

        public void SetLayoutManager(LayoutManager layout)
        {
            this.layout = layout;
            layout.RecyclerView = this;
            RequestLayout();
        }

        public void AddItemDecoration(ItemDecoration decor)
        {
            decorations.Add(decor);
            RequestLayout();
        }

        public void RemoveItemDecoration(ItemDecoration decor)
        {
            decorations.Remove(decor);
            RequestLayout();
        }

        public void InvalidateItemDecorations()
        {
            RequestLayout();
        }

        public void AddOnScrollListener(OnScrollListener listener)
        {
            scrollListeners.Add(listener);
        }

        public void RemoveOnScrollListener(OnScrollListener listener)
        {
            scrollListeners.Remove(listener);
        }

        public void AddOnItemTouchListener(IOnItemTouchListener listener)
        {
            itemTouchListeners.Add(listener);
        }

        public void RemoveOnItemTouchListener(IOnItemTouchListener listener)
        {
            itemTouchListeners.Remove(listener);
        }

        public ViewHolder GetChildViewHolder(View child) => Attached.FirstOrDefault(h => h.ItemView == child);

        public int GetChildLayoutPosition(View child) => GetChildViewHolder(child)?.LayoutPosition ?? NoPosition;

        public int GetChildAdapterPosition(View child) => GetChildViewHolder(child)?.AdapterPosition ?? NoPosition;

        public ViewHolder FindViewHolderForAdapterPosition(int position) => Attached.FirstOrDefault(h => h.Position == position);

        /// <summary>The topmost item view at the point (in the list's pixels), or null.</summary>
        public View FindChildViewUnder(float x, float y)
        {
            return Attached.Select(h => h.ItemView).LastOrDefault(v => x >= v.Left && x < v.Right && y >= v.Top && y < v.Bottom);
        }

        public int ComputeVerticalScrollOffset()
        {
            LayoutIfRequested();
            return layout?.ComputeVerticalScrollOffset(new State(this)) ?? 0;
        }

        public int ComputeHorizontalScrollOffset()
        {
            LayoutIfRequested();
            return layout?.ComputeHorizontalScrollOffset(new State(this)) ?? 0;
        }

        public override bool CanScrollVertically(int direction)
        {
            LayoutIfRequested();
            return layout?.CanScrollVertically() == true && layout.CanScrollFurther(direction);
        }

        /// <summary>Scrolls the items by up to x and y pixels (as far as they go) and tells the scroll listeners.</summary>
        public void ScrollBy(int x, int y)
        {
            if (layout == null || adapter == null)
            {
                return;
            }

            LayoutIfRequested();
            var state = new State(this);
            var dx = x != 0 && layout.CanScrollHorizontally() ? layout.ScrollHorizontallyBy(x, new Recycler(this), state) : 0;
            var dy = y != 0 && layout.CanScrollVertically() ? layout.ScrollVerticallyBy(y, new Recycler(this), state) : 0;
            LayoutChildren();
            if (dx != 0 || dy != 0)
            {
                DispatchOnScrolled(dx, dy);
            }
        }

        public void ScrollToPosition(int position)
        {
            LayoutIfRequested();
            layout?.ScrollToPosition(position);
            LayoutChildren();
            DispatchOnScrolled(0, 0);
        }

        public void SmoothScrollToPosition(int position)
        {
            LayoutIfRequested();
            layout?.SmoothScrollToPosition(this, new State(this), position);
        }

        public void SmoothScrollBy(int dx, int dy)
        {
            SmoothScrollBy(dx, dy, null);
        }

        /// <summary>The scroll settles in one step, whatever the interpolator; asked for while the scroll listeners
        /// hear of a state change, it waits until they have all heard (as on Android, it starts on a later frame).</summary>
        public void SmoothScrollBy(int dx, int dy, IInterpolator interpolator)
        {
            if (dx != 0 || dy != 0)
            {
                settling.Enqueue((dx, dy));
                Settle();
            }
        }

        void Settle()
        {
            while (dispatchingState == 0 && settling.Count > 0)
            {
                var (dx, dy) = settling.Dequeue();
                SetScrollState(ScrollStateSettling);
                ScrollBy(dx, dy);
                SetScrollState(ScrollStateIdle);
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            laidOut = true;
            LayoutChildren();
        }

        /// <summary>An item touch listener that intercepts takes the rest of the gesture; else a drag past the touch
        /// slop is the list's own (its Touch handlers see it) and scrolls it; else the touch goes to the items.</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            LayoutIfRequested();
            touchListener = touchListener ?? itemTouchListeners.FirstOrDefault(l => l.OnInterceptTouchEvent(this, e));
            if (touchListener != null)
            {
                touchListener.OnTouchEvent(this, e);
                if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
                {
                    touchListener = null;
                }

                return true;
            }

            var slop = 8 * Resources.DisplayMetrics.Density;
            if (e.Action == MotionEventActions.Down)
            {
                (downX, downY, lastX, lastY, dragging) = (e.GetX(), e.GetY(), e.GetX(), e.GetY(), false);
            }
            else if (e.Action == MotionEventActions.Move && !dragging && Enabled && layout != null
                     && (layout.CanScrollVertically() && Math.Abs(e.GetY() - downY) > slop || layout.CanScrollHorizontally() && Math.Abs(e.GetX() - downX) > slop))
            {
                dragging = true;
                SetScrollState(ScrollStateDragging);
            }

            // As Android's, a list with a layout manager takes the gesture its items don't.
            if (!dragging)
            {
                return base.DispatchTouchEvent(e) || layout != null;
            }

            DispatchTouchToSelf(e);
            if (e.Action == MotionEventActions.Move)
            {
                ScrollBy((int)(lastX - e.GetX()), (int)(lastY - e.GetY()));
                (lastX, lastY) = (e.GetX(), e.GetY());
            }
            else if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
            {
                dragging = false;
                SetScrollState(ScrollStateIdle);
            }

            return true;
        }

        void SetScrollState(int state)
        {
            if (ScrollState != state)
            {
                ScrollState = state;
                dispatchingState++;
                foreach (var listener in scrollListeners.ToList())
                {
                    listener.OnScrollStateChanged(this, state);
                }

                dispatchingState--;
                Settle();
            }
        }

        void DispatchOnScrolled(int dx, int dy)
        {
            foreach (var listener in scrollListeners.ToList())
            {
                listener.OnScrolled(this, dx, dy);
            }
        }

        /// <summary>The items are to be laid out again, if the list has been laid out.</summary>
        internal void RequestLayout()
        {
            layoutRequested = laidOut;
        }

        void LayoutIfRequested()
        {
            if (layoutRequested && !inLayout)
            {
                LayoutChildren();
            }
        }

        internal void ItemsChanged()
        {
            layout?.OnItemsChanged(this);
            RequestLayout();
        }

        void LayoutChildren()
        {
            if (inLayout)
            {
                layoutAgain = true;
                return;
            }

            inLayout = true;
            try
            {
                do
                {
                    layoutAgain = layoutRequested = false;
                    scrap.AddRange(attached);
                    attached.Clear();
                    if (adapter != null && layout != null)
                    {
                        layout.OnLayoutChildren(new Recycler(this), new State(this));
                    }

                    RecycleScrap();
                }
                while (layoutAgain);
            }
            finally
            {
                inLayout = false;
            }
        }

        /// <summary>The holders left out of the layout go to the pool, their views out of the list.</summary>
        void RecycleScrap()
        {
            foreach (var holder in scrap)
            {
                if (holder.ItemView.Parent == this)
                {
                    RemoveView(holder.ItemView);
                }

                holder.OwnerAdapter?.OnViewRecycled(holder);
                pool.PutRecycledView(holder);
            }

            scrap.Clear();
        }

        /// <summary>The view of the item at the position: its holder from the last layout (bound again if its item
        /// changed), else one of its view type from the pool, else a new one; bound holders get the position.</summary>
        internal View ViewForPosition(int position)
        {
            var placed = attached.FirstOrDefault(h => h.Position == position);
            if (placed != null)
            {
                return placed.ItemView;
            }

            var type = adapter.GetItemViewType(position);
            var holder = scrap.FirstOrDefault(h => h.Position == position && h.ItemViewType == type);
            if (holder == null)
            {
                holder = pool.GetRecycledView(type) ?? adapter.OnCreateViewHolder(this, type);
                holder.ItemViewType = type;
                holder.OwnerAdapter = adapter;
                holder.Bound = false;
            }
            else
            {
                scrap.Remove(holder);
            }

            if (!holder.Bound)
            {
                holder.Position = position;
                holder.ItemId = adapter.HasStableIds ? adapter.GetItemId(position) : NoPosition;
                adapter.OnBindViewHolder(holder, position);
                holder.Bound = true;
            }

            var lp = holder.ItemView.LayoutParameters as LayoutParams;
            if (lp == null)
            {
                var given = holder.ItemView.LayoutParameters;
                lp = given == null ? layout.GenerateDefaultLayoutParams() : new LayoutParams(given);
                holder.ItemView.LayoutParameters = lp;
            }

            lp.Holder = holder;
            scrap.Add(holder);
            return holder.ItemView;
        }

        /// <summary>A layout manager places the view: it is an item of this layout.</summary>
        internal void Attach(View view)
        {
            var holder = scrap.First(h => h.ItemView == view);
            scrap.Remove(holder);
            attached.Add(holder);
            if (view.Parent != this)
            {
                AddView(view);
            }
        }

        /// <summary>The holders of the items shown, in layout order (laid out first if asked for).</summary>
        internal IReadOnlyList<ViewHolder> Attached
        {
            get
            {
                LayoutIfRequested();
                return attached;
            }
        }

        /// <summary>The decorations' offsets around the item view, added up.</summary>
        internal Rect DecorInsets(View child)
        {
            var sum = new Rect();
            foreach (var decoration in decorations)
            {
                var rect = new Rect();
                decoration.GetItemOffsets(rect, child, this, new State(this));
                sum.Left += rect.Left;
                sum.Top += rect.Top;
                sum.Right += rect.Right;
                sum.Bottom += rect.Bottom;
            }

            return sum;
        }

        /// <summary>How Notify* changes the holders in place: each gets its new position, or NoPosition when its item
        /// is gone, and is bound again when its item changed.</summary>
        internal void ItemsChanged(Func<int, int> newPosition, Func<int, bool> changed)
        {
            foreach (var holder in attached.Concat(scrap))
            {
                var old = holder.Position;
                holder.Position = newPosition(old);
                holder.Bound &= !changed(old) && holder.Position != NoPosition;
            }

            ItemsChanged();
        }
    }
}
