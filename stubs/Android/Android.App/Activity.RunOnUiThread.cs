// Stand-in for Mono.Android's Activity.RunOnUiThread (no Android here): the action runs at once on the calling
// thread, as Android does when called on the UI thread.
using System;

namespace Android.App
{
    public partial class Activity
    {
        public void RunOnUiThread(Action action)
        {
            action();
        }
    }
}
