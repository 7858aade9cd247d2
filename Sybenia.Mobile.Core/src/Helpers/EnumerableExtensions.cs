using System.Collections;
using System.Collections.Generic;

namespace Sybenia.Mobile.Core.Helpers
{
    /// <summary>
    /// LINQ's counting, indexing and copying for untyped sequences (the items sources of the grids).
    /// </summary>
    public static class EnumerableExtensions
    {
        public static int Count(this IEnumerable source)
        {
            if (source is ICollection collection)
            {
                return collection.Count;
            }

            var count = 0;
            var enumerator = source.GetEnumerator();
            while (enumerator.MoveNext())
            {
                count++;
            }

            return count;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException past the end, as LINQ does.
        /// </summary>
        public static object ElementAt(this IEnumerable source, int index)
        {
            if (source is IList list)
            {
                return list[index];
            }

            var position = 0;
            foreach (var item in source)
            {
                if (position++ == index)
                {
                    return item;
                }
            }

            throw new System.ArgumentOutOfRangeException(nameof(index));
        }

        public static object ElementAtOrDefault(this IEnumerable source, int index)
        {
            return index >= 0 && index < source.Count() ? source.ElementAt(index) : null;
        }

        /// <summary>
        /// A new list of the items, which the caller may change without touching the source; null for no source.
        /// </summary>
        public static IList ToList(this IEnumerable source)
        {
            if (source == null)
            {
                return null;
            }

            var list = new ArrayList();
            foreach (var item in source)
            {
                list.Add(item);
            }

            return list;
        }

        public static IEnumerable<object> GetList(this IEnumerable source)
        {
            foreach (var item in source)
            {
                yield return item;
            }
        }

        /// <summary>
        /// The same items (by Equals) in the same order.
        /// </summary>
        public static bool IsSequenceEqual(this IEnumerable first, IEnumerable second)
        {
            var left = first.GetEnumerator();
            var right = second.GetEnumerator();
            while (left.MoveNext())
            {
                if (!right.MoveNext() || !Equals(left.Current, right.Current))
                {
                    return false;
                }
            }

            return !right.MoveNext();
        }
    }
}
