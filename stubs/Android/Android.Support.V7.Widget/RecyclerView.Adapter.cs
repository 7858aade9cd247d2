// Stand-in for the support library's RecyclerView.Adapter, AdapterDataObserver and ViewHolder (no Android here): an
// adapter makes and binds item views and tells its list and its observers of changes (Notify*); a holder keeps an item
// view, its position and view type.
using System;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public partial class RecyclerView
    {
        public abstract class Adapter : Java.Lang.Object
        {
            protected Adapter()
            {
            }

            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            public abstract int ItemCount { get; }

            /// <summary>
            /// Setting this never throws here. Android's adapter throws an IllegalStateException
            /// when this is changed while observers are registered.
            /// </summary>
            public bool HasStableIds { get; set; }

            readonly System.Collections.Generic.List<AdapterDataObserver> observers = new System.Collections.Generic.List<AdapterDataObserver>();

            internal RecyclerView Observer { get; set; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual int GetItemViewType(int position) => 0;

            public virtual long GetItemId(int position) => NoPosition;

            /// <summary>The holder's view left the list and waits in the pool for reuse.</summary>
            public virtual void OnViewRecycled(Java.Lang.Object holder)
            {
            }

            /// <summary>
            /// Null and duplicate observers are added without complaint here. Android throws for a
            /// null observer or one already registered, and when unregistering one that is not
            /// registered.
            /// </summary>
            public void RegisterAdapterDataObserver(AdapterDataObserver observer) => observers.Add(observer);

            public void UnregisterAdapterDataObserver(AdapterDataObserver observer) => observers.Remove(observer);

            public void NotifyDataSetChanged()
            {
                Observer?.ItemsChanged(p => p, p => true);
                observers.ForEach(o => o.OnChanged());
            }

            public void NotifyItemChanged(int position) => NotifyItemRangeChanged(position, 1);

            public void NotifyItemRangeChanged(int positionStart, int itemCount)
            {
                Observer?.ItemsChanged(p => p, p => p >= positionStart && p < positionStart + itemCount);
                observers.ForEach(o => o.OnItemRangeChanged(positionStart, itemCount));
            }

            public void NotifyItemInserted(int position) => NotifyItemRangeInserted(position, 1);

            public void NotifyItemRangeInserted(int positionStart, int itemCount)
            {
                Observer?.ItemsChanged(p => p >= positionStart ? p + itemCount : p, p => false);
                observers.ForEach(o => o.OnItemRangeInserted(positionStart, itemCount));
            }

            public void NotifyItemRemoved(int position) => NotifyItemRangeRemoved(position, 1);

            public void NotifyItemRangeRemoved(int positionStart, int itemCount)
            {
                Observer?.ItemsChanged(p => p < positionStart ? p : p < positionStart + itemCount ? NoPosition : p - itemCount, p => false);
                observers.ForEach(o => o.OnItemRangeRemoved(positionStart, itemCount));
            }

            /// <summary>The item's view goes with it; the items between shift by one.</summary>
            public void NotifyItemMoved(int fromPosition, int toPosition)
            {
                Observer?.ItemsChanged(
                    p => p == fromPosition ? toPosition
                        : fromPosition < toPosition && p > fromPosition && p <= toPosition ? p - 1
                        : fromPosition > toPosition && p >= toPosition && p < fromPosition ? p + 1 : p,
                    p => false);
                observers.ForEach(o => o.OnItemRangeMoved(fromPosition, toPosition, 1));
            }
        }

        /// <summary>Told of an adapter's changes, as its list is.</summary>
        public abstract class AdapterDataObserver : Java.Lang.Object
        {
            public virtual void OnChanged()
            {
            }

            public virtual void OnItemRangeChanged(int positionStart, int itemCount)
            {
            }

            public virtual void OnItemRangeInserted(int positionStart, int itemCount)
            {
            }

            public virtual void OnItemRangeRemoved(int positionStart, int itemCount)
            {
            }

            public virtual void OnItemRangeMoved(int fromPosition, int toPosition, int itemCount)
            {
            }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView ?? throw new ArgumentException("itemView may not be null");
            }

            public View ItemView { get; }

            /// <summary>
            /// Both positions are the one Notify* sets at once. On Android, the layout position
            /// keeps its value from the last layout until the next layout, and the adapter position
            /// is NoPosition after NotifyDataSetChanged until then.
            /// </summary>
            public int AdapterPosition => Position;

            public int LayoutPosition => Position;

            public int ItemViewType { get; internal set; }

            public long ItemId { get; internal set; } = NoPosition;

            internal int Position { get; set; } = NoPosition;

            internal bool Bound { get; set; }

            internal Adapter OwnerAdapter { get; set; }
        }
    }
}
