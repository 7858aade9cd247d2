// Stand-in for the support library's ItemTouchHelper (no Android here): on a list it is attached to, a press held
// still for 500 ms (seen at the next touch) on an item its Callback gives drag flags takes the item up
// (OnSelectedChanged, drag); moving over another item asks OnMove to move it there; the release puts it down
// (ClearView, then OnSelectedChanged idle). A move past the touch slop before that is the list's scroll. Swipes don't
// happen in the stand-in.
using Android.Views;

namespace Android.Support.V7.Widget.Helper
{
    public class ItemTouchHelper : RecyclerView.ItemDecoration, RecyclerView.IOnItemTouchListener
    {
        public const int Up = 1;
        public const int Down = 2;
        public const int Left = 4;
        public const int Right = 8;
        public const int ActionStateIdle = 0;
        public const int ActionStateSwipe = 1;
        public const int ActionStateDrag = 2;

        const long LongPressTimeout = 500;

        readonly Callback callback;
        RecyclerView recyclerView;
        MotionEvent down;
        RecyclerView.ViewHolder pressed;
        RecyclerView.ViewHolder selected;

        public ItemTouchHelper(Callback callback)
        {
            this.callback = callback;
        }

        public void AttachToRecyclerView(RecyclerView recyclerView)
        {
            if (this.recyclerView != null)
            {
                this.recyclerView.RemoveItemDecoration(this);
                this.recyclerView.RemoveOnItemTouchListener(this);
            }

            this.recyclerView = recyclerView;
            if (recyclerView != null)
            {
                recyclerView.AddItemDecoration(this);
                recyclerView.AddOnItemTouchListener(this);
            }
        }

        bool RecyclerView.IOnItemTouchListener.OnInterceptTouchEvent(RecyclerView rv, MotionEvent e)
        {
            var slop = 8 * rv.Resources.DisplayMetrics.Density;
            if (e.Action == MotionEventActions.Down)
            {
                down = MotionEvent.Obtain(e);
                var child = rv.FindChildViewUnder(e.GetX(), e.GetY());
                pressed = child == null ? null : rv.GetChildViewHolder(child);
                return false;
            }

            if (pressed == null || e.Action != MotionEventActions.Move)
            {
                pressed = null;
                return false;
            }

            if (System.Math.Abs(e.GetX() - down.GetX()) > slop || System.Math.Abs(e.GetY() - down.GetY()) > slop)
            {
                pressed = null;
                return false;
            }

            var dragFlags = (callback.GetMovementFlags(rv, pressed) >> (ActionStateDrag * 8)) & 0xff;
            if (e.EventTime - down.EventTime < LongPressTimeout || !callback.IsLongPressDragEnabled || dragFlags == 0)
            {
                return false;
            }

            selected = pressed;
            pressed = null;
            callback.OnSelectedChanged(selected, ActionStateDrag);
            return true;
        }

        void RecyclerView.IOnItemTouchListener.OnTouchEvent(RecyclerView rv, MotionEvent e)
        {
            if (selected == null)
            {
                return;
            }

            if (e.Action == MotionEventActions.Move)
            {
                var child = rv.FindChildViewUnder(e.GetX(), e.GetY());
                var target = child == null ? null : rv.GetChildViewHolder(child);
                if (target != null && target != selected)
                {
                    callback.OnMove(rv, selected, target);
                }
            }
            else if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
            {
                callback.ClearView(rv, selected);
                selected = null;
                callback.OnSelectedChanged(null, ActionStateIdle);
            }
        }

        public abstract class Callback : Java.Lang.Object
        {
            public virtual bool IsLongPressDragEnabled => true;

            public virtual bool IsItemViewSwipeEnabled => true;

            public abstract int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);

            public abstract bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);

            public abstract void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction);

            public virtual void OnSelectedChanged(RecyclerView.ViewHolder viewHolder, int actionState)
            {
            }

            public virtual void ClearView(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
            {
            }

            /// <summary>The directions an item may be dragged and swiped, per action state (8 bits each).</summary>
            public static int MakeMovementFlags(int dragFlags, int swipeFlags)
            {
                return (swipeFlags | dragFlags) | (swipeFlags << (ActionStateSwipe * 8)) | (dragFlags << (ActionStateDrag * 8));
            }
        }
    }
}
