// Stand-in for Mono.Android's Android.Views.GestureDetector (no Android here): turns the touches it is given into
// gestures by their places and times: a press and release is a tap (confirmed at once, as no second tap is awaited),
// two taps within 300 ms a double tap, a press held 500 ms a long press (told on release), a drag beyond the touch
// slop scrolls, and a drag released faster than 50 dp/s flings.
using System;
using Android.Content;

namespace Android.Views
{
    public partial class GestureDetector : Java.Lang.Object
    {
        const long DoubleTapTimeout = 300;
        const long LongPressTimeout = 500;

        readonly IOnGestureListener listener;
        readonly IOnDoubleTapListener doubleTapListener;
        readonly float touchSlop;
        readonly float minimumFlingVelocity;
        MotionEvent down;
        MotionEvent last;
        MotionEvent previousUp;
        bool scrolling;
        bool inDoubleTap;

        public GestureDetector(Context context, IOnGestureListener listener)
        {
            var density = context?.Resources.DisplayMetrics.Density ?? 1f;
            this.listener = listener;
            doubleTapListener = listener as IOnDoubleTapListener;
            touchSlop = 8 * density;
            minimumFlingVelocity = 50 * density;
        }

        public bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    inDoubleTap = doubleTapListener != null && previousUp != null && e.EventTime - previousUp.EventTime <= DoubleTapTimeout;
                    down = last = MotionEvent.Obtain(e);
                    scrolling = false;
                    // Android calls OnShowPress when a press is held briefly without moving; this
                    // stub never calls it.
                    var handled = listener.OnDown(e);
                    // Unlike Android, which also passes this down to OnDoubleTapEvent, the stub
                    // calls only OnDoubleTap, and OnDoubleTapEvent is never called here.
                    return inDoubleTap ? doubleTapListener.OnDoubleTap(e) | handled : handled;

                case MotionEventActions.Move:
                    if (down == null || (!scrolling && Math.Abs(e.RawX - down.RawX) <= touchSlop && Math.Abs(e.RawY - down.RawY) <= touchSlop))
                    {
                        return false;
                    }

                    scrolling = true;
                    var scrolled = listener.OnScroll(down, e, last.RawX - e.RawX, last.RawY - e.RawY);
                    last = e;
                    return scrolled;

                case MotionEventActions.Up:
                    return down != null && Release(e);

                default:
                    down = null;
                    return false;
            }
        }

        bool Release(MotionEvent up)
        {
            var pressed = down;
            down = null;
            previousUp = null;

            if (scrolling)
            {
                // Velocity comes from the last move and the release alone, whereas Android's
                // VelocityTracker weighs the recent movement samples.
                var seconds = Math.Max(up.EventTime - last.EventTime, 1) / 1000f;
                var velocityX = (up.RawX - last.RawX) / seconds;
                var velocityY = (up.RawY - last.RawY) / seconds;
                var fast = Math.Abs(velocityX) > minimumFlingVelocity || Math.Abs(velocityY) > minimumFlingVelocity;
                return fast && listener.OnFling(pressed, up, velocityX, velocityY);
            }

            if (inDoubleTap)
            {
                // Android calls OnDoubleTapEvent with the second tap's release; this stub takes
                // the release without calling any listener method.
                return true;
            }

            if (up.EventTime - pressed.EventTime >= LongPressTimeout)
            {
                listener.OnLongPress(pressed);
                return true;
            }

            previousUp = up;
            var tapped = listener.OnSingleTapUp(up);
            return (doubleTapListener?.OnSingleTapConfirmed(pressed) ?? false) | tapped;
        }

        public interface IOnGestureListener
        {
            bool OnDown(MotionEvent e);

            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);

            void OnLongPress(MotionEvent e);

            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);

            void OnShowPress(MotionEvent e);

            bool OnSingleTapUp(MotionEvent e);
        }

        public interface IOnDoubleTapListener
        {
            bool OnDoubleTap(MotionEvent e);

            bool OnDoubleTapEvent(MotionEvent e);

            bool OnSingleTapConfirmed(MotionEvent e);
        }

        /// <summary>A listener that takes no gesture unless a subclass says otherwise.</summary>
        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener, IOnDoubleTapListener
        {
            public SimpleOnGestureListener()
            {
            }

            protected SimpleOnGestureListener(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            public virtual bool OnDown(MotionEvent e) => false;

            public virtual bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) => false;

            public virtual void OnLongPress(MotionEvent e)
            {
            }

            public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;

            public virtual void OnShowPress(MotionEvent e)
            {
            }

            public virtual bool OnSingleTapUp(MotionEvent e) => false;

            public virtual bool OnDoubleTap(MotionEvent e) => false;

            public virtual bool OnDoubleTapEvent(MotionEvent e) => false;

            public virtual bool OnSingleTapConfirmed(MotionEvent e) => false;
        }
    }
}
