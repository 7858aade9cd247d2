// Stand-in for Mono.Android's View enabled state, visibility, touch listener and Touch event (no Android here): a
// dispatched touch goes to the view's touch listener first (while the view is enabled), and to OnTouchEvent when the
// listener did not take it. A Touch handler is such a listener; it takes the touch unless it sets Handled to false.
using System;

namespace Android.Views
{
    public partial class View
    {
        IOnTouchListener touchListener;

        public bool Enabled { get; set; } = true;

        public ViewStates Visibility { get; set; }

        public event EventHandler<TouchEventArgs> Touch
        {
            add => touchListener = new TouchHandler(value);
            remove => touchListener = null;
        }

        public void SetOnTouchListener(IOnTouchListener l)
        {
            touchListener = l;
        }

        /// <summary>Whether the view's touch listener took the touch.</summary>
        internal bool ListenerTook(MotionEvent e)
        {
            return Enabled && touchListener != null && touchListener.OnTouch(this, e);
        }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }

        sealed class TouchHandler : Java.Lang.Object, IOnTouchListener
        {
            readonly EventHandler<TouchEventArgs> handler;

            public TouchHandler(EventHandler<TouchEventArgs> handler)
            {
                this.handler = handler;
            }

            public bool OnTouch(View v, MotionEvent e)
            {
                var args = new TouchEventArgs(true, e);
                handler(v, args);
                return args.Handled;
            }
        }
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public partial class ViewGroup
    {
        /// <summary>False: a plain group lets its children have the touches (the stand-in's dispatch does not ask).</summary>
        public virtual bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }
    }
}
