// Stand-in for the support library's ViewDragHelper (no Android here): drags a child of its parent with the touches it
// is given, as its callback allows (capture, clamping, range) and tells it (moves, state, release with the lift
// velocity in px/s). A settle (asked for in OnViewReleased) ends at the next ContinueSettling: the child is put at its
// end place at once.
using System;
using Android.Views;

namespace Android.Support.V4.Widget
{
    public partial class ViewDragHelper : Java.Lang.Object
    {
        public const int StateIdle = 0;
        public const int StateDragging = 1;
        public const int StateSettling = 2;

        readonly ViewGroup parent;
        readonly Callback callback;
        Android.Views.View captured;
        bool releasing;
        float downX;
        float downY;
        float lastX;
        float lastY;
        long lastTime;
        float velocityX;
        float velocityY;
        int finalLeft;
        int finalTop;

        ViewDragHelper(ViewGroup parent, float sensitivity, Callback callback)
        {
            this.parent = parent;
            this.callback = callback;
            // A fixed 8 dp stands in for the touch slop. Android's helper starts from the scaled
            // touch slop that ViewConfiguration gives and divides that by sensitivity.
            TouchSlop = (int)(8 * parent.Context.Resources.DisplayMetrics.Density / sensitivity);
        }

        public static ViewDragHelper Create(ViewGroup forParent, float sensitivity, Callback cb) => new ViewDragHelper(forParent, sensitivity, cb);

        public int TouchSlop { get; }

        int ViewDragState { get; set; }

        /// <summary>True once a drag past the touch slop has captured a child.</summary>
        public bool ShouldInterceptTouchEvent(MotionEvent ev)
        {
            switch (ev.ActionMasked)
            {
                case MotionEventActions.Down:
                    Track(ev, true);
                    break;
                case MotionEventActions.Move:
                    // Any move past the slop on either axis may capture here. Android's helper
                    // also asks the callback's horizontal and vertical drag ranges, and with both
                    // at zero it never captures on a move.
                    if (ViewDragState != StateDragging && Math.Max(Math.Abs(ev.GetX() - downX), Math.Abs(ev.GetY() - downY)) > TouchSlop)
                    {
                        TryCapture(ev);
                    }

                    break;
                default:
                    Cancel();
                    break;
            }

            return ViewDragState == StateDragging;
        }

        public void ProcessTouchEvent(MotionEvent ev)
        {
            switch (ev.ActionMasked)
            {
                case MotionEventActions.Down:
                    Track(ev, true);
                    TryCapture(ev);
                    break;
                case MotionEventActions.Move:
                    if (ViewDragState == StateDragging)
                    {
                        DragBy((int)(ev.GetX() - lastX), (int)(ev.GetY() - lastY));
                    }
                    else
                    {
                        TryCapture(ev);
                    }

                    Track(ev, false);
                    break;
                case MotionEventActions.Up:
                    Track(ev, false);
                    if (ViewDragState == StateDragging)
                    {
                        // The velocity here comes only from the last two touches. Android's helper
                        // reads it from a VelocityTracker and clamps each axis to the system's
                        // fling velocity range.
                        Release(velocityX, velocityY);
                    }

                    Cancel();
                    break;
                default:
                    if (ViewDragState == StateDragging)
                    {
                        Release(0, 0);
                    }

                    Cancel();
                    break;
            }
        }

        public void Cancel()
        {
            velocityX = velocityY = 0;
        }

        /// <summary>Only from Callback.OnViewReleased. False: the child is there already.</summary>
        public bool SettleCapturedViewAt(int finalLeft, int finalTop)
        {
            if (!releasing)
            {
                throw new Java.Lang.IllegalStateException("Cannot settleCapturedViewAt outside of a call to Callback#onViewReleased");
            }

            if (captured.Left == finalLeft && captured.Top == finalTop)
            {
                SetState(StateIdle);
                return false;
            }

            (this.finalLeft, this.finalTop) = (finalLeft, finalTop);
            SetState(StateSettling);
            return true;
        }

        /// <summary>True while settling goes on; the stand-in's settle ends in this one frame.</summary>
        public bool ContinueSettling(bool deferCallbacks)
        {
            if (ViewDragState != StateSettling)
            {
                return false;
            }

            var (dx, dy) = (finalLeft - captured.Left, finalTop - captured.Top);
            captured.OffsetLeftAndRight(dx);
            captured.OffsetTopAndBottom(dy);
            callback.OnViewPositionChanged(captured, finalLeft, finalTop, dx, dy);
            // deferCallbacks is ignored here, so the idle state is set and reported at once.
            // Android posts that change to the parent when deferCallbacks is true.
            SetState(StateIdle);
            return false;
        }

        void Track(MotionEvent ev, bool down)
        {
            var seconds = Math.Max(ev.EventTime - lastTime, 1) / 1000f;
            (velocityX, velocityY) = down ? (0, 0) : ((ev.GetX() - lastX) / seconds, (ev.GetY() - lastY) / seconds);
            (lastX, lastY, lastTime) = (ev.GetX(), ev.GetY(), ev.EventTime);
            if (down)
            {
                (downX, downY) = (lastX, lastY);
            }
        }

        /// <summary>The topmost child under the touch, if the callback lets it be dragged.</summary>
        void TryCapture(MotionEvent ev)
        {
            for (var i = parent.ChildCount - 1; i >= 0; i--)
            {
                var child = parent.GetChildAt(i);
                if (ev.GetX() >= child.Left && ev.GetX() < child.Right && ev.GetY() >= child.Top && ev.GetY() < child.Bottom)
                {
                    if (callback.TryCaptureView(child, 0))
                    {
                        captured = child;
                        callback.OnViewCaptured(child, 0);
                        SetState(StateDragging);
                    }

                    return;
                }
            }
        }

        void DragBy(int dx, int dy)
        {
            var left = callback.ClampViewPositionHorizontal(captured, captured.Left + dx, dx);
            var top = callback.ClampViewPositionVertical(captured, captured.Top + dy, dy);
            var (movedX, movedY) = (left - captured.Left, top - captured.Top);
            captured.OffsetLeftAndRight(movedX);
            captured.OffsetTopAndBottom(movedY);
            if (movedX != 0 || movedY != 0)
            {
                callback.OnViewPositionChanged(captured, left, top, movedX, movedY);
            }
        }

        void Release(float xvel, float yvel)
        {
            releasing = true;
            callback.OnViewReleased(captured, xvel, yvel);
            releasing = false;
            if (ViewDragState == StateDragging)
            {
                SetState(StateIdle);
            }
        }

        void SetState(int state)
        {
            if (ViewDragState != state)
            {
                ViewDragState = state;
                callback.OnViewDragStateChanged(state);
            }
        }

        /// <summary>What a drag may do, and hears of it.</summary>
        public abstract partial class Callback : Java.Lang.Object
        {
            public abstract bool TryCaptureView(Android.Views.View child, int pointerId);

            public virtual void OnViewCaptured(Android.Views.View capturedChild, int activePointerId)
            {
            }

            public virtual int ClampViewPositionHorizontal(Android.Views.View child, int left, int dx) => 0;

            public virtual int ClampViewPositionVertical(Android.Views.View child, int top, int dy) => 0;

            public virtual int GetViewVerticalDragRange(Android.Views.View child) => 0;

            public virtual void OnViewPositionChanged(Android.Views.View changedView, int left, int top, int dx, int dy)
            {
            }

            public virtual void OnViewDragStateChanged(int state)
            {
            }

            public virtual void OnViewReleased(Android.Views.View releasedChild, float xvel, float yvel)
            {
            }
        }
    }
}
