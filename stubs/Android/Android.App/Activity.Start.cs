// Stand-in for Mono.Android's Activity.StartActivity and Finish (no Android here): what the activity asks the system
// to start is kept, in order, for the host (example/Host) or a test to act on, as Android's system would.
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public partial class Activity
    {
        readonly List<(Intent Intent, int RequestCode)> started = new List<(Intent, int)>();

        public virtual Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        /// <summary>Each intent this activity started, with its request code (-1 when no result is asked for).</summary>
        public IReadOnlyList<(Intent Intent, int RequestCode)> StartedActivities => started;

        public override void StartActivity(Intent intent)
        {
            started.Add((intent, -1));
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            started.Add((intent, requestCode));
        }

        public virtual void Finish()
        {
            IsFinishing = true;
        }
    }
}
