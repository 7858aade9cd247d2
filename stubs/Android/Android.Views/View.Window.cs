// Stand-in for Mono.Android's View window attachment and configuration (no Android here): a view is in a window while
// its tree hangs from a window's decor view; it hears when it comes in (OnAttachedToWindow, its parent first) and
// goes out (OnDetachedFromWindow, its children first), then its attach-state listeners do; it has the window's Handler
// only while in it.
using System.Collections.Generic;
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

        readonly List<IOnAttachStateChangeListener> attachStateListeners = new List<IOnAttachStateChangeListener>();

        public void AddOnAttachStateChangeListener(IOnAttachStateChangeListener listener)
        {
            attachStateListeners.Add(listener);
        }

        internal virtual void DispatchAttachedToWindow()
        {
            IsAttachedToWindow = true;
            OnAttachedToWindow();
            foreach (var listener in attachStateListeners.ToArray())
            {
                listener.OnViewAttachedToWindow(this);
            }
        }

        internal virtual void DispatchDetachedFromWindow()
        {
            OnDetachedFromWindow();
            foreach (var listener in attachStateListeners.ToArray())
            {
                listener.OnViewDetachedFromWindow(this);
            }

            IsAttachedToWindow = false;
        }

        public virtual void DispatchConfigurationChanged(Configuration newConfig)
        {
            OnConfigurationChanged(newConfig);
        }

        protected virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }

        /// <summary>Hears a view come into its window and leave it, after the view itself has.</summary>
        public interface IOnAttachStateChangeListener
        {
            void OnViewAttachedToWindow(View attachedView);

            void OnViewDetachedFromWindow(View detachedView);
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
