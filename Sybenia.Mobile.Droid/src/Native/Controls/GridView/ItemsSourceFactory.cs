/*
 * Adapts an items collection to IItemsViewSource for a RecyclerView adapter. Create picks the
 * wrapper: an empty source for null, a live ObservableItemsSource for a list that raises change
 * events, and a ListSource otherwise. ObservableItemsSource reads the list directly and turns each
 * collection change into the narrowest adapter notification it can. It shifts positions by one
 * when the adapter reports a header, and it stays subscribed until Dispose.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Android.Support.V7.Widget;
using Sybenia.Mobile.Core.Controls.GridView;
using IDisposable = System.IDisposable;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    internal static class ItemsSourceFactory
    {
        public static IItemsViewSource Create(IEnumerable itemsSource, RecyclerView.Adapter adapter)
        {
            if (itemsSource == null)
            {
				return new EmptySource();
            }
			// Both interfaces are needed: IList for indexed reads, and change events for
			// notifications.
			if (itemsSource is IList && itemsSource is INotifyCollectionChanged)
			{
				return new ObservableItemsSource(itemsSource, adapter);
			}

			// Typed sequences go to the typed ListSource constructor; anything else uses the
			// untyped one.
			if (itemsSource is IEnumerable<object> eto)
			{
				return new ListSource(eto);
			}

			return new ListSource(itemsSource);
        }
    }

    internal class ObservableItemsSource : IItemsViewSource, IDisposable
    {
        readonly RecyclerView.Adapter _adapter;
        readonly IList _itemsSource;

        public ObservableItemsSource(IEnumerable itemSource, RecyclerView.Adapter adapter)
        {
            _itemsSource = (IList)itemSource;
            _adapter = adapter;

			if (_itemsSource != null)
			{
                ((INotifyCollectionChanged)_itemsSource).CollectionChanged -= CollectionChanged;
            }

            ((INotifyCollectionChanged)itemSource).CollectionChanged += CollectionChanged;
        }

        /// <summary>
        /// Count and the indexer read the live list, so they reflect each change as soon as it is
        /// made.
        /// </summary>
        public int Count => _itemsSource.Count;

        public object this[int index] => _itemsSource[index];

        public void Dispose()
        {
            ((INotifyCollectionChanged)_itemsSource).CollectionChanged -= CollectionChanged;
        }

        /// <summary>
        /// An action outside the five handled ones throws ArgumentOutOfRangeException.
        /// </summary>
        void CollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    Add(args);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    Remove(args);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    Replace(args);
                    break;
                case NotifyCollectionChangedAction.Move:
                    Move(args);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    _adapter.NotifyDataSetChanged();
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        void Move(NotifyCollectionChangedEventArgs args)
        {
            var count = args.NewItems.Count;

            // A single moved item maps to one move notification, with both indexes shifted past
            // any header.
            if (count == 1)
            {
                var oldStart = args.OldStartingIndex;
                var newStart = args.NewStartingIndex;
                if (HasHeader())
                {
                    oldStart++;
                    newStart++;
                }

                _adapter.NotifyItemMoved(oldStart, newStart);

                return;
            }

            // Several moved items are reported as changes over the span from the lower index to
            // the higher index plus the count. Old index 2, new index 5 and 2 items without a
            // header give start 2, end 7 and 5 changed positions.
            var start = System.Math.Min(args.OldStartingIndex, args.NewStartingIndex);
            var end = System.Math.Max(args.OldStartingIndex, args.NewStartingIndex) + count;

            if (HasHeader())
			{
                start++;
			}

            _adapter.NotifyItemRangeChanged(start, end - start + (HasHeader() ? 1 : 0));
        }

        void Add(NotifyCollectionChangedEventArgs args)
        {
            // A missing index (-1) is recovered by looking up the first new item in the list.
            var start = args.NewStartingIndex > -1
                ? args.NewStartingIndex
                : _itemsSource.IndexOf(args.NewItems[0]);

            var count = args.NewItems.Count;

			if (HasHeader())
			{
                start++;
			}

			if (count == 1)
            {
                _adapter.NotifyItemInserted(start);
            }
            else
            {
                // A multi-item insert at position 0 refreshes everything. With a header, start is
                // at least 1, so this happens only without one.
                if (start == 0)
                {
                    _adapter.NotifyDataSetChanged();
                }
                else
                {
                    _adapter.NotifyItemRangeInserted(start, count);
                }
            }
        }

		void Remove(NotifyCollectionChangedEventArgs args)
		{
			var start = args.OldStartingIndex;
			// A removal without an index cannot be located, so the whole list is refreshed.
			if (start < 0)
			{
				_adapter.NotifyDataSetChanged();
				return;
			}

			if (HasHeader())
			{
				start++;
			}

			var count = args.OldItems.Count;
			if (count == 1)
			{
				_adapter.NotifyItemRemoved(start);
			}
			else
			{
				_adapter.NotifyItemRangeRemoved(start, count);
			}
		}

		void Replace(NotifyCollectionChangedEventArgs args)
		{
			var start = args.NewStartingIndex > -1
				? args.NewStartingIndex
				: _itemsSource.IndexOf(args.NewItems[0]);

			var count = args.NewItems.Count;

            // Equal old and new counts keep every other position in place, so only those rows are
            // redrawn. A size change shifts later rows and refreshes everything. With a header,
            // replacing 2 items at index 3 redraws positions 4 and 5.
            if (count == args.OldItems.Count)
			{
				if (HasHeader())
				{
					start++;
				}

				if (count == 1)
                {
                    _adapter.NotifyItemChanged(start);
                }
                else
                {
                    _adapter.NotifyItemRangeChanged(start, count);
                }
            }
            else
            {
                _adapter.NotifyDataSetChanged();
            }
		}

		/// <summary>
		/// True only when the adapter implements IHeaderAdapter and reports a header; list index i
		/// then maps to adapter position i + 1.
		/// </summary>
		private bool HasHeader()
		{
			if (_adapter is IHeaderAdapter headerAdapter && headerAdapter.HasHeader())
			{
				return true;
			}
			return false;
		}
	}
}
