// Stand-in for Mono.Android's Activity.RequestedOrientation (no Android here): kept as set.
using Android.Content.PM;

namespace Android.App
{
    public partial class Activity
    {
        public virtual ScreenOrientation RequestedOrientation { get; set; }
    }
}
