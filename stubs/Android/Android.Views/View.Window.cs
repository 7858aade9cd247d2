// Stand-in for Mono.Android's View window attachment and configuration (no Android here): a view is in a window while
// its tree hangs from a window's decor view; it hears when it comes in (OnAttachedToWindow, its parent first) and
// goes out (OnDetachedFromWindow, its children first), and only then has the window's Handler.
using Android.Content.Res;
using Android.OS;

namespace Android.Views
{
    public partial class View
    {
        static Handler windowHandler;

        public bool IsAttachedToWindow { get; private set; }

        /// <summary>The window's (main thread's) handler; null while not in a window.</summary>
        public Handler Handler => IsAttachedToWindow ? windowHandler ?? (windowHandler = new Handler()) : null;

        internal virtual void DispatchAttachedToWindow()
        {
            IsAttachedToWindow = true;
            OnAttachedToWindow();
        }

        internal virtual void DispatchDetachedFromWindow()
        {
            OnDetachedFromWindow();
            IsAttachedToWindow = false;
        }

        public virtual void DispatchConfigurationChanged(Configuration newConfig)
        {
            OnConfigurationChanged(newConfig);
        }

        protected virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }
    }

    public partial class ViewGroup
    {
        internal override void DispatchAttachedToWindow()
        {
            base.DispatchAttachedToWindow();
            foreach (var child in children.ToArray())
            {
                child.DispatchAttachedToWindow();
            }
        }

        internal override void DispatchDetachedFromWindow()
        {
            foreach (var child in children.ToArray())
            {
                child.DispatchDetachedFromWindow();
            }

            base.DispatchDetachedFromWindow();
        }
    }
}
