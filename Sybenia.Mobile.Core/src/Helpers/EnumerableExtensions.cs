using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Sybenia.Mobile.Core.Helpers
{
    /// <summary>
    /// Non-generic collections (items sources) as lists.
    /// </summary>
    public static partial class EnumerableExtensions
    {
        /// <summary>A copy of the items, or null for no collection.</summary>
        public static IList ToList(this IEnumerable source)
        {
            return source == null ? null : new ArrayList(source.Cast<object>().ToArray());
        }

        public static IEnumerable<object> GetList(this IEnumerable source)
        {
            return source.Cast<object>();
        }

        /// <summary>The item at that index, or null outside the list.</summary>
        public static object ElementAtOrDefault(this IList source, int index)
        {
            return index >= 0 && index < source.Count ? source[index] : null;
        }

        /// <summary>Whether both hold the same items in the same order.</summary>
        public static bool IsSequenceEqual(this IEnumerable source, IEnumerable other)
        {
            return source != null && other != null && source.Cast<object>().SequenceEqual(other.Cast<object>());
        }
    }
}
