// Stand-in for Mono.Android's View touch listeners and ViewGroup interception (no Android here): a touch reaching a
// view goes to its Touch handlers first (handled unless a handler says otherwise), then to OnTouchEvent; a group that
// intercepts a touch takes it from its children; a generic motion goes to the GenericMotion handlers.
using System;

namespace Android.Views
{
    public partial class View
    {
        public event EventHandler<TouchEventArgs> Touch;

        public event EventHandler<GenericMotionEventArgs> GenericMotion;

        internal bool DispatchToSelf(MotionEvent e)
        {
            if (Touch != null)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }

            return OnTouchEvent(e);
        }

        public bool DispatchGenericMotionEvent(MotionEvent e)
        {
            var args = new GenericMotionEventArgs(true, e);
            GenericMotion?.Invoke(this, args);
            return GenericMotion != null && args.Handled;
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

        public class GenericMotionEventArgs : EventArgs
        {
            public GenericMotionEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }
    }

    public partial class ViewGroup
    {
        /// <summary>True takes the touch (and the rest of its gesture) from the children.</summary>
        public virtual bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }
    }

    public sealed partial class MotionEvent
    {
        public MotionEventActions ActionMasked => Action;
    }
}
