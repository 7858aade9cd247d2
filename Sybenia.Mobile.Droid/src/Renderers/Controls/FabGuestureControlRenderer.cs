/*
 * Turns raw touches on a native view into pan events for the shared control. Touch and generic
 * motion events feed a GestureDetector, whose listener reports each scroll step as a Running pan
 * and a fling that ends on finger up as a Completed pan. The detector and listener are created per
 * element and released when the element is replaced or the renderer is disposed.
 */
using Android.Content;
using Android.Runtime;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Resources;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Label = Xamarin.Forms.Label;
using Sybenia.Mobile.Core.Xaml.Effects;
using Android.Views;
using Sybenia.Mobile.Core.Helpers;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.Controls.FabGuestureControl), typeof(Sybenia.Mobile.Droid.Renderers.Controls.FabGuestureControlRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls
{
    public class FabGuestureControlRenderer : ViewRenderer
    {
        private MyGestureListener _listener;
        private GestureDetector _detector;

        private bool _disposed;

        public FabGuestureControlRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> args)
        {
            base.OnElementChanged(args);

            if (args.OldElement != null)
            {
                // Replacing the element releases the gesture objects of the old element only.
                GenericMotion -= OnGenericMotion;
                Touch -= OnTouch;
                _listener?.Dispose();
                _detector?.Dispose();
                _listener = null;
                _detector = null;
            }

            // Element is cast with as, so a view that is not a FabGuestureControl gives the
            // listener null and it sends no events.
            if (args.NewElement != null)
            {
                _listener = new MyGestureListener(Element as FabGuestureControl);
                _detector = new GestureDetector(Context, _listener);
                GenericMotion += OnGenericMotion;
                Touch += OnTouch;
            }
        }

        /// <summary>
        /// The _disposed flag makes repeated calls no-ops. Handlers are detached before the
        /// detector is disposed so that no later event reaches a disposed detector.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                GenericMotion -= OnGenericMotion;
                Touch -= OnTouch;

                _listener?.Dispose();
                _detector?.Dispose();

                _listener = null;
                _detector = null;
            }

            _disposed = true;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both event sources go through the same detector, so scroll and fling detection sees one
        /// stream of motion events.
        /// </summary>
        private void OnTouch(object sender, TouchEventArgs args)
        {
            _detector.OnTouchEvent(args.Event);
        }

        private void OnGenericMotion(object sender, GenericMotionEventArgs args)
        {
            _detector.OnTouchEvent(args.Event);
        }
    }

    /// <summary>
    /// Listens to the detector and forwards gestures to the control. After disposal every callback
    /// returns false and the control reference is cleared.
    /// </summary>
    class MyGestureListener : GestureDetector.SimpleOnGestureListener
    {
        FabGuestureControl _fabGuesture;

        bool isDisposed = false;
        internal MyGestureListener(FabGuestureControl fabGuesture)
        {
            _fabGuesture = fabGuesture;
        }

        public override bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            if (isDisposed) return false;
            // A fling is reported only when its last event is the finger lifting. The completed
            // pan carries zero points, so consumers must not read a total offset from it.
            if (e2.Action == MotionEventActions.Up && _fabGuesture != null)
            {

                _fabGuesture._OnComplitedActivated(this, true);
                _fabGuesture.SendPanGesture(new Sybenia.Mobile.Core.Xaml.Effects.PanEventArgs(new Point(0,0),new Point(0,0),GestureStatus.Completed));
            }
            return base.OnFling(e1, e2, velocityX, velocityY);
        }

        public override bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            if (isDisposed) return false;
            // in distance y, UP is POSITIVE, in xamarin CoordinateType.Absolute, UP is NEGETIVE
            // in distance y, DOWN is NEGETIVE, in xamarin CoordinateType.Absolute, DOWN is POSITIVE
            // in distance x, Left is POSITIVE, in xamarin CoordinateType.Absolute, Left is NEGETIVE
            // in distance x, Right is NEGETIVE, in xamarin CoordinateType.Absolute, Right is POSITIVE
            if (_fabGuesture != null)
            {
                // distanceX and distanceY are the previous position minus the current one, so they
                // are negated to match the Forms direction and divided by the scaling factor to
                // turn pixels into units. A finger moving 30 px right at factor 3 gives distanceX
                // -30 and a pan X of 10.
                _fabGuesture.SendPanGesture(new Sybenia.Mobile.Core.Xaml.Effects.PanEventArgs(new Point(-distanceX / Device.Info.ScalingFactor, -distanceY / Device.Info.ScalingFactor), new Point(0, 0), GestureStatus.Running));
                // This is the same negated delta as above, but it is divided by LayNew.Dencity
                // rather than the device scaling factor.
                _fabGuesture._OnPanActivated(this, new Sybenia.Mobile.Core.Xaml.Effects.PanEventArgs(new Point(-distanceX / LayNew.Dencity, -distanceY / LayNew.Dencity), new Point(0, 0), GestureStatus.Running));
           
            }


            return base.OnScroll(e1, e2, distanceX, distanceY);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            isDisposed = true;
            _fabGuesture = null;
        }
    }
}
