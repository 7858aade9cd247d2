/*
 * Abstract RecyclerView adapter that puts an optional header at position 0 and an optional footer
 * at the last position around a non-generic item collection. It sends holder creation and
 * recycling to subclass hooks according to the kind of row. Header and footer use view types 0 and
 * 1. All items share one view type, assigned from 2 upward for each runtime type name of the
 * collection's first element, and registered again when an observable collection raises
 * CollectionChanged. GetItemViewType stores the position it was asked about, and
 * OnCreateViewHolder passes that stored position to the create hooks, so the two rely on being
 * called in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Sybenia.Mobile.Core.Helpers;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public abstract class BaseRecyclerViewAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Next item view type to hand out. It starts at 2 so it never collides with HEADER_TYPE or
        /// FOOTER_TYPE, and it is incremented after each new registration.
        /// </summary>
        private int currentItemType = 2;
        /// <summary>
        /// Maps a runtime type name, without namespace, to the view type assigned to it.
        /// </summary>
        private Dictionary<string, int> itemsType;

        public const int HEADER_TYPE = 0;
        public const int FOOTER_TYPE = 1;

        private IEnumerable items;

        protected bool hasHeader;
        protected bool hasFooter;

        private int currentItemPosition;

        protected abstract RecyclerView.ViewHolder OnCreateHeaderViewHolder(ViewGroup parent, int position);
        protected abstract RecyclerView.ViewHolder OnCreateItemViewHolder(ViewGroup parent, int position);
        protected abstract RecyclerView.ViewHolder OnCreateFooterViewHolder(ViewGroup parent, int position);

        public IEnumerable Items
        {
            get { return items; }

            set
            {
                // Unsubscribe from the old collection first, so its later changes stop registering
                // types on this adapter.
                if (items is INotifyCollectionChanged observable)
                {
                    observable.CollectionChanged -= OnCollectionChanged;
                }

                items = value;

                // For example, assigning a collection of Foo items first records Foo as 2 and
                // advances the counter to 3; a later collection of Bar items then gets 3.
                GenerateNewItemTypeIfNotExisted();

                if (items is INotifyCollectionChanged observable2)
                {
                    observable2.CollectionChanged += OnCollectionChanged;
                }
            }
        }

        public BaseRecyclerViewAdapter(bool withHeader = false, bool withFooter = false)
        {
            hasHeader = withHeader;
            hasFooter = withFooter;

            itemsType = new Dictionary<string, int>();
        }

        public sealed override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == HEADER_TYPE)
            {
                return OnCreateHeaderViewHolder(parent, currentItemPosition);
            }
            // Header is tested before the item type, and the item type before the footer. The item
            // type comes from a counter starting at 2, so it cannot match 0 or 1.
            if (viewType == GetCurrentItemType())
            {
                return OnCreateItemViewHolder(parent, currentItemPosition);
            }
            if (viewType == FOOTER_TYPE)
            {
                return OnCreateFooterViewHolder(parent, currentItemPosition);
            }
            // Any view type other than header, footer or the current item type ends here.
            throw new NotSupportedException($"There is no type that matches the type {viewType} make sure your using types correctly");

        }

        public sealed override void OnViewRecycled(Java.Lang.Object holder)
        {
            var currentHolder = holder as BaseRecyclerViewHolder;

            // The holder's adapter position picks which recycle hook runs. The footer test
            // compares it with the current ItemCount.
            var position = currentHolder.AdapterPosition;

            if (hasHeader && IsPositionHeader(position))
            {
                OnHeaderViewRecycled(currentHolder, position);
                return;
            }

            if (hasFooter && IsPositionFooter(position))
            {
                OnFooterViewRecycled(currentHolder, position);
                return;
            }

            OnItemViewRecycled(currentHolder, position);
        }

        public override int ItemCount
        {
            get { return GetItemsCount(); }
        }

        public override int GetItemViewType(int position)
        {
            currentItemPosition = position;

            if (hasHeader && IsPositionHeader(position))
                return HEADER_TYPE;

            if (hasFooter && IsPositionFooter(position))
                return FOOTER_TYPE;

            var viewType = GetCurrentItemType();

            return viewType;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Unsubscribing stops the collection's event from keeping a reference to this disposed
            // adapter.
            if (Items != null)
            {
                if (Items is INotifyCollectionChanged observable)
                {
                    observable.CollectionChanged -= OnCollectionChanged;
                }
            }

            itemsType.Clear();
        }

        /// <summary>
        /// Returns the view type registered for the first element's type name. An empty collection
        /// or an unregistered name yields the next unassigned counter value instead.
        /// </summary>
        public int GetCurrentItemType()
        {
            if (Items.Count() > 0)
            {
                var element = Items.ElementAt(0);

                if (itemsType.TryGetValue(element.GetType().Name, out var value))
                {
                    return value;
                }
            }

            return currentItemType;
        }

        /// <summary>
        /// Maps an adapter position to a collection element: with a header, position 1 maps to
        /// element 0, position 2 to element 1, and so on. An empty collection returns null.
        /// </summary>
        protected object GetItem(int position)
        {
            if (Items.Count() == 0) return null;

            if (hasHeader && position > 0)
            {
                return Items.ElementAt(position - 1);
            }

            return Items.ElementAt(position);
        }

        protected virtual void OnHeaderViewRecycled(BaseRecyclerViewHolder holder, int position)
        {
        }

        protected virtual void OnItemViewRecycled(BaseRecyclerViewHolder holder, int position)
        {
        }

        protected virtual void OnFooterViewRecycled(BaseRecyclerViewHolder holder,int position)
        {
        }

        /// <summary>
        /// Casts GetItem's result to T; an element of another type throws InvalidCastException.
        /// </summary>
        protected T GetItem<T>(int position) => (T)GetItem(position);

        private bool IsPositionHeader(int position) => position == 0;

        /// <summary>
        /// ItemCount includes header and footer, so with 3 items and both enabled the footer is at
        /// position 4 and the items at 1 to 3.
        /// </summary>
        private bool IsPositionFooter(int position) => position == ItemCount - 1;

        private int GetItemsCount()
        {
            var count = Items.Count();

            if (hasHeader)
                count++;

            if (hasFooter)
                count++;

            return count;
        }

        /// <summary>
        /// Keeps the type map current when an edit changes the type of the first element.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            GenerateNewItemTypeIfNotExisted();
        }

        private void GenerateNewItemTypeIfNotExisted()
        {
            if (Items.Count() > 0)
            {
                var element = Items.ElementAt(0);

                var elementName = element.GetType().Name;

                if (!itemsType.ContainsKey(elementName))
                {
                    itemsType.Add(elementName, currentItemType++);
                }
            }
        }
    }

    /// <summary>
    /// Holder whose ViewHolderContainer records which Android view acts as its parent; the
    /// adapter's click handling reads that parent to find the row position.
    /// </summary>
    public class BaseRecyclerViewHolder : RecyclerView.ViewHolder
    {
        public ViewHolderContainer ViewHolderContainer { get; private set; }

        public BaseRecyclerViewHolder(ViewHolderContainer viewHolderContainer) : base(viewHolderContainer)
        {
            ViewHolderContainer = viewHolderContainer;

            // The container is both the item view and the recorded parent.
            viewHolderContainer.SetParent(viewHolderContainer);
        }

        public BaseRecyclerViewHolder(ViewHolderContainer viewHolderContainer, ViewGroup parent) : base(parent)
        {
            ViewHolderContainer = viewHolderContainer;

            // Here the given parent, not the container, becomes both the item view and the
            // recorded parent.
            viewHolderContainer.SetParent(parent);
        }
    }
}
