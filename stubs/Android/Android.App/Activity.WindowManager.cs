// Stand-in for Mono.Android's Activity.WindowManager (no Android here): each activity keeps one.
using Android.Views;

namespace Android.App
{
    public partial class Activity
    {
        IWindowManager windowManager;

        public virtual IWindowManager WindowManager => windowManager ?? (windowManager = new ActivityWindowManager());
    }
}
