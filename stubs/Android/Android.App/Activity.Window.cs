// Stand-in for Mono.Android's Activity window, content, focus and touch dispatch (no Android here): the activity's
// content sits in its window's decor view; touches a host or test dispatches go down that view tree.
using Android.Views;

namespace Android.App
{
    public partial class Activity
    {
        Window window;

        public virtual Window Window => window ?? (window = new Window(this));

        /// <summary>The view in the activity's window that has focus, or null.</summary>
        public virtual View CurrentFocus => Window.CurrentFocus;

        public virtual void SetContentView(View view)
        {
            var decor = (ViewGroup)Window.DecorView;
            while (decor.ChildCount > 0)
            {
                decor.RemoveView(decor.GetChildAt(0));
            }

            decor.AddView(view);
        }

        public virtual bool DispatchTouchEvent(MotionEvent ev)
        {
            return Window.DecorView.DispatchTouchEvent(ev) || OnTouchEvent(ev);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }
    }
}
