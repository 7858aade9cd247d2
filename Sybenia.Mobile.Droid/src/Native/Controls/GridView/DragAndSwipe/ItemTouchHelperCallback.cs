/*
 * A drag-only callback for ItemTouchHelper that lets a RecyclerView reorder its items by
 * long-press. It works only when the reorder listener, the adapter and the can-move predicate are
 * all non-null. Otherwise it reports no movement and rejects every move. On each accepted move the
 * listener hears the positions first, then the adapter moves its own list.
 */
using System;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView.DragAndSwipe
{
    public class ItemTouchHelperCallback : ItemTouchHelper.Callback
    {
        private readonly ICollectionReorderedListener _reorderedListener;
        private readonly IItemTouchHelperAdapter _itemTouchHelperAdapter;
        private readonly Func<RecyclerView.ViewHolder, bool> _canMoveHolder;
        private readonly bool _inited;

        public ItemTouchHelperCallback(ICollectionReorderedListener reorderedListener, IItemTouchHelperAdapter itemTouchHelperAdapter, Func<RecyclerView.ViewHolder, bool> canMoveHolder)
        {
            _itemTouchHelperAdapter = itemTouchHelperAdapter;
            _reorderedListener = reorderedListener;
            _canMoveHolder = canMoveHolder;

            // Computed once. Every override checks this flag before touching a dependency, so a
            // callback built with any null argument stays inert.
            _inited = _itemTouchHelperAdapter != null && _reorderedListener != null && _canMoveHolder != null;
        }

        public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder,
                                    RecyclerView.ViewHolder target)
        {
            if (!_inited)
            {
                return false;
            }
            // Items of different view types never swap: the drag passes over such a target without
            // moving.
            if (viewHolder.ItemViewType != target.ItemViewType)
            {
                return false;
            }
            // Both calls read AdapterPosition before the adapter moves anything. Listener and
            // adapter therefore get the same from/to pair.
            _reorderedListener.OnReorderCollection(viewHolder.AdapterPosition, target.AdapterPosition);
            return _itemTouchHelperAdapter.OnItemMove(viewHolder.AdapterPosition, target.AdapterPosition);
        }

        public override int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            // A zero flags value disables both drag and swipe for this holder, so the predicate
            // decides per item what can be picked up.
            if (!_inited || !_canMoveHolder.Invoke(viewHolder))
            {
                return 0;
            }

            // flags for Drag&Drop
            const int dragFlags = ItemTouchHelper.Up | ItemTouchHelper.Left | ItemTouchHelper.Right | ItemTouchHelper.Down;
            
            // flags for Swipe
            const int swipeFlags = 0;

            // Drag is allowed in all four directions and swipe in none. That matches
            // IsItemViewSwipeEnabled being false, which makes OnSwiped unreachable through
            // swiping.
            return MakeMovementFlags(dragFlags, swipeFlags);
        }

        public override void ClearView(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            // The base call runs even when uninitialised, so the helper's own view reset after a
            // drag still happens.
            base.ClearView(recyclerView, viewHolder);
            if (!_inited)
            {
                return;
            }

            if (viewHolder is IItemTouchHelperViewHolder itemTouchHelperViewHolder)
            {
                itemTouchHelperViewHolder.OnItemUnSelected();
            }
        }

        public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction)
        {
            
        }
        /// <summary>
        /// Dragging starts from a long press on any item whose movement flags allow it, with no
        /// separate drag handle needed.
        /// </summary>
        public override bool IsLongPressDragEnabled => true;

        public override bool IsItemViewSwipeEnabled => false;

    }
}
