// Stand-in for Mono.Android's Intent flags and ClipData property (no Android here): the URI permissions an intent grants.
using System;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        GrantWriteUriPermission = 2,
    }

    public partial class Intent
    {
        public ActivityFlags Flags { get; private set; }

        public ClipData ClipData { get; set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }
    }
}
