/*
 * Pairs an area name with a value. Both fields are set once in the constructor and cannot be
 * reassigned afterwards.
 */
using System.Diagnostics.Contracts;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Banner
{
    public class AreaFilter
    {
        /* === value === */

        public readonly string areaName;
        public readonly string areaValue;

        /* === constructor === */

        public AreaFilter(string areaName, string areaValue)
        {
            this.areaName = areaName;
            this.areaValue = areaValue;
        }

        /// <summary>
        /// Shared instance with both fields null.
        /// </summary>
        public static AreaFilter Empty = new AreaFilter(null, null);
    }
}
