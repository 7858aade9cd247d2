/*
 * Turns Android gesture detector callbacks into calls on an IGestureController, each gated by
 * whether the controller has the matching named event. OnDown starts every gesture by clearing the
 * multi-finger flag and the accumulated pan distance. OnScroll then adds to that distance and
 * drives a pan that is Started, then Running. The pan is Completed either by OnFling, with the
 * lift velocity, or by OnUp, which the owner calls on each Up, with zero velocity. OnFling also
 * classifies a swipe from the raw start and end points.
 */
using Android.Content;
using Android.Views;
using Sybenia.Mobile.Core.Xaml.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Sybenia.Mobile.Droid.Xaml.Effects.Hitbox.Core
{
    public class HitboxEffecEventTracker : GestureDetector.SimpleOnGestureListener
    {
        private readonly IGestureController _gestureController;
        private readonly HitboxEffect _hitboxEffect;
        /// <summary>
        /// Application context, used only to turn pixel distances and velocities into
        /// density-independent units.
        /// </summary>
        private readonly Context _context;
        /// <summary>
        /// Both thresholds are compared with raw pixel distances and pixel-per-second velocities,
        /// not converted units.
        /// </summary>
        private static readonly int SWIPE_THRESHOLD = 100;
        private static readonly int SWIPE_VELOCITY_THRESHOLD = 100;
        /// <summary>
        /// True from the first Running pan until the Completed that ends it; OnUp uses it to tell
        /// whether a pan is still open.
        /// </summary>
        private bool _isScrolling;
        private bool _notOneFingerScrolls;
        /// <summary>
        /// Total finger movement since OnDown in density-independent units, positive to the right
        /// and downward.
        /// </summary>
        private double _distanceX;
        private double _distanceY;
        private double _velocityX;
        private double _velocityY;

        public HitboxEffecEventTracker(System.IntPtr intPtr, global::Android.Runtime.JniHandleOwnership jniHandle) : base(intPtr, jniHandle) { }

        public HitboxEffecEventTracker(IGestureController gestureController, HitboxEffect hitboxEffect)
        {
            _gestureController = gestureController;
            _hitboxEffect = hitboxEffect;
            _context = global::Android.App.Application.Context;
        }

        public override bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            if (e1 == null || e2 == null)
            {
                return false;
            }

            if (!_gestureController.HasEvent("_OnPan"))
            {
                // Not needed to check OnPan
                return false;
            }

            // Android reports distance as previous position minus current, so subtracting
            // accumulates displacement in the finger's direction. This runs before the
            // multi-finger check, so movement with extra fingers is still added.
            _distanceX -= _context.FromPixels(distanceX);
            _distanceY -= _context.FromPixels(distanceY);

            // Once set, this flag blocks every later pan until the next touch or a fling clears it.
            if (e1.PointerCount > 1 || e2.PointerCount > 1)
            {
                _notOneFingerScrolls = true;
                // If mre than one finger
                return false;
            }

            return Scrolling();
        }

        public override bool OnDown(MotionEvent e)
        {
            _notOneFingerScrolls = false;
            _distanceX = 0;
            _distanceY = 0;
            // Returning true here makes the detector keep sending the later callbacks of this
            // gesture, so with no registered events nothing else is delivered.
            return _gestureController?.HasAnyEvent() ?? false;
        }

        public override void OnLongPress(MotionEvent e)
        {
            _gestureController?.FireLongPressed();
        }

        public override bool OnDoubleTap(MotionEvent e)
        {
            if (_gestureController == null || _hitboxEffect == null)
            {
                return false;
            }

            if (!_gestureController.HasEvent("_DoubleTap"))
            {
                // Not needed to check OnDoubleTap
                return false;
            }

            _gestureController.FireOnDoubleTapped();

            return true;
        }

        public override bool OnSingleTapConfirmed(MotionEvent e)
        {
            if (_gestureController == null || _hitboxEffect == null)
            {
                return false;
            }

            if (!_gestureController.HasEvent("_Tap"))
            {
                // Not needed to check OnSingleTapConfirmed
                return false;
            }

            _gestureController.FireOnTapped();

            return true;
        }

        public override bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            if (e1 == null || e2 == null)
            {
                return false;
            }

            if (_gestureController.HasEvent("_OnPan"))
            {
                _velocityX = _context.FromPixels(velocityX);
                _velocityY = _context.FromPixels(velocityY);

                // A fling ends the pan with its lift velocity and clears _isScrolling, so the
                // following OnUp sends nothing more. In a multi-finger gesture no Completed is
                // sent and the flag is cleared instead.
                if (!EndScrolling())
                {
                    _notOneFingerScrolls = false;
                    return false;
                }
            }

            if (!_gestureController.HasEvent("_OnSwipped"))
            {
                return false;
            }

            var differenceY = e2.GetY() - e1.GetY();
            var differenceX = e2.GetX() - e1.GetX();

            // The enum's default marks no swipe; it stays when neither axis passes both
            // thresholds.
            var result = default(SwipeDirection);

            // The dominant axis decides. For dx 150, dy 40 and vx 300, the horizontal branch
            // passes both thresholds and gives Right; the same 150-pixel move at 80 pixels per
            // second gives nothing.
            if (System.Math.Abs(differenceX) > System.Math.Abs(differenceY))
            {
                if (System.Math.Abs(differenceX) > SWIPE_THRESHOLD && System.Math.Abs(velocityX) > SWIPE_VELOCITY_THRESHOLD)
                {
                    result = differenceX > 0 ? SwipeDirection.Right : SwipeDirection.Left;
                }
            }
            else if (System.Math.Abs(differenceY) > SWIPE_THRESHOLD && System.Math.Abs(velocityY) > SWIPE_VELOCITY_THRESHOLD)
            {
                result = differenceY > 0 ? SwipeDirection.Down : SwipeDirection.Up;
            }

            if (result != default(SwipeDirection))
            {
                _gestureController.FireOnSwipped(result);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called on each Up after the detector: a drag lifted too slowly for a fling completes
        /// its pan here, with no lift velocity.
        /// </summary>
        public void OnUp()
        {
            if (_isScrolling)
            {
                _velocityX = _velocityY = 0;
                EndScrolling();
            }
        }

        private bool Scrolling()
        {
            if (_notOneFingerScrolls)
            {
                return false;
            }

            if (!_isScrolling)
            {
                // Started is sent once per pan, without distance, before its first Running.
                _gestureController.FireOnPan(new PanEventArgs(GestureStatus.Started));
            }

            _isScrolling = true;

            FireOnPan(GestureStatus.Running);

            return true;
        }

        private bool EndScrolling()
        {
            if (_notOneFingerScrolls)
            {
                return false;
            }

            FireOnPan(GestureStatus.Completed);

            _isScrolling = false;

            return true;
        }

        private void FireOnPan(GestureStatus status)
        {
            var totalDistance = new Point(_distanceX, _distanceY);
            // Only Completed carries the lift velocity; Started and Running report Point.Zero.
            var liftVelocity = status == GestureStatus.Completed ? new Point(_velocityX, _velocityY) : Point.Zero;
            _gestureController.FireOnPan(new PanEventArgs(totalDistance, liftVelocity, status));
        }
    }
}
