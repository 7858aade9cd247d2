using System;

namespace Sybenia.Mobile.Core.Helpers
{
    public static class DoubleEx
    {
        /// <summary>
        /// Seconds as a player shows a length, whole seconds only: 90.5 gives "1:30", 3725 gives "1:02:05".
        /// </summary>
        public static string ToVideoDuration(this double seconds)
        {
            var time = TimeSpan.FromSeconds(Math.Floor(seconds));
            return time.ToString(time.TotalHours >= 1 ? @"h\:mm\:ss" : @"m\:ss");
        }
    }
}
