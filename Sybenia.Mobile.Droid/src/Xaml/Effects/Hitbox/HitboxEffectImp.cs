/*
 * Turns touches on an element into gestures for the effect, which must implement
 * IGestureController. A GestureDetector fed by HitboxEffecEventTracker interprets the events.
 * TouchEvent takes raw motion events and hit-tests them against the view's window rectangle in dp,
 * which the effect's AddBorder may adjust. Once a touch is caught, later Move and Up events keep
 * going to the detector even outside that rectangle. Detaching disposes the detector and tracker,
 * after which TouchEvent returns false.
 */
using Android.Content;
using Android.Views;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Droid.Native.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using HitboxEffect = Sybenia.Mobile.Core.Xaml.Effects.HitboxEffect;

[assembly: ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Hitbox.HitboxEffectImp), "HitboxEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Hitbox
{
    public class HitboxEffectImp : AbstractEffect<HitboxEffect, VisualElement, Android.Views.View>
    {
        IGestureController _gestureController;
        Core.HitboxEffecEventTracker _eventTracker;
        GestureDetector _detector;
        Context _context;
        /// <summary>
        /// True while the current gesture is held by the detector; this lets Move and Up events
        /// follow a touch that drifts out of the hitbox.
        /// </summary>
        bool _touchCatched;

        protected override void OnAttached()
        {
            base.OnAttached();
            _gestureController = effect as IGestureController;
            if (_gestureController == null) {
                // The effect must supply gesture handling; without it the effect fails to attach.
                throw new System.Exception($"{nameof(HitboxEffectImp)}: XF Effect is not IGestureProvider!");
            }

            // The application context is used both for the detector and for the pixel-to-dp
            // conversions in HitTest.
            _context = Android.App.Application.Context;
            SetElement();
            // Falls back to the Container when there is no separate control, so HitTest always has
            // a view to measure.
            control = control ?? Container;
            AttachGesure();
        }

        protected override void OnDetached()
        {
            DetachGesture();
        }

        void SetElement()
        {
            _gestureController.SetElement(Element);
        }

        public bool TouchEvent(MotionEvent evnt)
        {
            try {
                // A null detector means the effect is not attached or is already detached, so the
                // touch is refused.
                if (_detector == null) {
                    _touchCatched = false;
                    return false;
                }
                // For example, a Move event after a caught Down is forwarded even when HitTest
                // fails.
                var shouldProceed = _touchCatched
                    && (evnt.Action == MotionEventActions.Move || evnt.Action == MotionEventActions.Up);
                var shouldProceedHitTest = HitTest(evnt);
                var shouldCatchTouch = shouldProceed || shouldProceedHitTest;
                if (shouldCatchTouch) {
                    // A disabled effect drops the touch and ends any caught gesture.
                    if (effect.IsDisabled()) {
                        _touchCatched = false;
                        return _touchCatched;
                    } else {
                        _touchCatched = _detector.OnTouchEvent(evnt);
                        // The tracker is told about Up separately, after the detector has handled
                        // the event.
                        if (evnt.Action == MotionEventActions.Up)
                            _eventTracker.OnUp();
                        return _touchCatched;
                    }
                } else {
                    _touchCatched = false;
                }
            } catch (System.ObjectDisposedException) {
                //Ignore this.
            }
            return _touchCatched;
        }

        private bool HitTest(MotionEvent evnt)
        {
            var rawX = (int)evnt.RawX;
            var rawY = (int)evnt.RawY;

            var location = new int[2];
            int nWidth = 0;
            int nHeight = 0;
            // For an ImageRendererWrapper the wrapper's bounds are used instead of the inner
            // control's.
            if (Container is Renderers.Base.Controls.ImageRendererWrapper) {
                Container.GetLocationInWindow(location);
                nWidth = Container.Width;
                nHeight = Container.Height;
            } else {
                control.GetLocationInWindow(location);
                nWidth = control.Width;
                nHeight = control.Height;
            }

            // Both points are converted from pixels to dp so they share units with the rectangle.
            var clickedPoint = new Point(_context.FromPixels(rawX), _context.FromPixels(rawY));
            var elementPoint = new Point(_context.FromPixels(location[0]), _context.FromPixels(location[1]));
            var rect = new Xamarin.Forms.Rectangle(elementPoint.X, elementPoint.Y, _context.FromPixels(nWidth), _context.FromPixels(nHeight));
            // Lets the effect adjust the rectangle before the containment test.
            rect = effect.AddBorder(rect);
            var contains = rect.Contains(clickedPoint);
            return contains;
        }

        private void AttachGesure()
        {
            _eventTracker = new Core.HitboxEffecEventTracker(_gestureController, effect);
            _detector = new GestureDetector(_context, _eventTracker);
        }

        private void DetachGesture()
        {
            // Nulling the detector after disposal makes TouchEvent return false from then on.
            _detector?.Dispose();
            _detector = null;
            _eventTracker?.Dispose();
            _eventTracker = null;
            _gestureController = null;
        }
    }
}
