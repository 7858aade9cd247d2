using System;
using System.Collections;
using System.Collections.Generic;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    /// <summary>
    /// The items an adapter shows, by position (XF4's internal shape, which XF5's public type of this name lacks).
    /// </summary>
    public interface IItemsViewSource : IDisposable
    {
        int Count { get; }

        object this[int index] { get; }
    }

    /// <summary>
    /// No items.
    /// </summary>
    public class EmptySource : IItemsViewSource
    {
        public int Count => 0;

        public object this[int index] => throw new IndexOutOfRangeException("IItemsViewSource is empty");

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A copy of the items, taken when made.
    /// </summary>
    public class ListSource : List<object>, IItemsViewSource
    {
        public ListSource(IEnumerable<object> items)
            : base(items)
        {
        }

        public ListSource(IEnumerable items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        public void Dispose()
        {
        }
    }
}
