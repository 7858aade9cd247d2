// Stand-in for Mono.Android's View touch listener, clicks, enabled state and visibility (no Android here): a touch the
// view itself gets goes to its touch listener, then its Touch handlers (unless disabled), then to OnTouchEvent; a clickable view takes all its
// touches and, when enabled, a release is a click that reaches its click listener. A group that intercepts a touch
// takes it from its children. No generic motion (mouse, joystick) happens here, so GenericMotion is never raised.
using System;

namespace Android.Views
{
    public partial class View
    {
        IOnClickListener clickListener;
        IOnTouchListener touchListener;

        public event EventHandler<TouchEventArgs> Touch;

        public event EventHandler<GenericMotionEventArgs> GenericMotion;

        public bool Enabled { get; set; } = true;

        public bool Clickable { get; set; }

        public ViewStates Visibility { get; set; }

        public void SetOnTouchListener(IOnTouchListener l)
        {
            touchListener = l;
        }

        public void SetOnClickListener(IOnClickListener l)
        {
            if (l != null)
            {
                Clickable = true;
            }

            clickListener = l;
        }

        public bool PerformClick()
        {
            clickListener?.OnClick(this);
            return clickListener != null;
        }

        /// <summary>What View.dispatchTouchEvent does with a touch for this view itself.</summary>
        internal bool DispatchTouchToSelf(MotionEvent e)
        {
            if (Enabled && touchListener != null && touchListener.OnTouch(this, e))
            {
                return true;
            }

            if (Touch != null && Enabled)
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

        /// <summary>View.onTouchEvent's part for clickable views.</summary>
        bool ClickOnTouch(MotionEvent e)
        {
            if (!Clickable)
            {
                return false;
            }

            if (Enabled && e.Action == MotionEventActions.Up)
            {
                PerformClick();
            }

            return true;
        }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public interface IOnClickListener
        {
            void OnClick(View v);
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

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public sealed partial class MotionEvent
    {
        public MotionEventActions ActionMasked => Action;
    }
}
