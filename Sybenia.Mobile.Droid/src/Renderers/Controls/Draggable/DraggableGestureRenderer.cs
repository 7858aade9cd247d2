/*
 * Hosts a DraggableGesture and lets the user drag the native view of its DraggableView vertically,
 * using a ViewDragHelper with a DraggableCallBack. InitDraggableView builds the helper and
 * callback lazily, once that child has a renderer, and the renderer's height becomes the
 * callback's VerticalRange. Interception starts only for vertical moves beyond MIN_Y_TO_DRAG.
 * Touches that land on the draggable view, or that continue a drag, go to the helper, and
 * ComputeScroll advances settle animations frame by frame. Until the draggable view is found, all
 * touch handling falls to the base class.
 */
using X.Forms.Core.Framework;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Sybenia.Mobile.Core.Pages;
using System;
using X.Forms.Droid.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using RelativeLayout = Android.Widget.RelativeLayout;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.Pages.DraggableGesture), typeof(Sybenia.Mobile.Droid.Renderers.Controls.Draggable.DraggableGestureRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls.Draggable
{
    public class DraggableGestureRenderer : ViewRenderer<DraggableGesture, RelativeLayout>
    {
        /// <summary>
        /// Pixels of vertical travel from the down point before a touch is taken away from the
        /// children.
        /// </summary>
        const int MIN_Y_TO_DRAG = 50;

        private DraggableGesture draggableGesture;

        private DraggableCallBack draggableCallBack;

        private ViewDragHelper viewDragHelper;

        private View draggableView;

        /// <summary>
        /// Kept so that a callback created later starts with the size already seen.
        /// </summary>
        private int mVerticalRange;
        private float mInitialMotionX;
        private float mInitialMotionY;

        public DraggableGestureRenderer(Context context) : base(context)
        {
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (draggableView == null)
                return base.OnTouchEvent(e);

            var isHit = IsViewHit(draggableView, (int)e.GetX(), (int)e.GetY());
            draggableCallBack.TouchChanged(isHit);

            // A touch outside the view still goes to the helper while a drag or settle is running,
            // so a finger sliding off the view mid-drag keeps dragging.
            if (isHit || draggableCallBack.IsMoving())
            {
                viewDragHelper.ProcessTouchEvent(e);
                return true;
            }
            else
            {
                return base.OnTouchEvent(e);
            }
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (draggableView == null)
                return base.OnInterceptTouchEvent(ev);

            var isHit = IsViewHit(draggableView, (int)ev.GetX(), (int)ev.GetY());
            draggableCallBack.TouchChanged(isHit);
            // Called on every event, whether or not the view was hit, so the helper tracks the
            // gesture from its down event.
            var shouldIntercept = viewDragHelper.ShouldInterceptTouchEvent(ev);
            var action = ev.ActionMasked;
            var x = ev.GetX();
            var y = ev.GetY();
            if (isHit | shouldIntercept)
            {
                switch (action)
                {
                    case MotionEventActions.Down:
                        // Down is recorded but not intercepted, so children still receive the
                        // press.
                        mInitialMotionX = x;
                        mInitialMotionY = y;
                        break;
                    case MotionEventActions.Move:
                        float adx = Math.Abs(x - mInitialMotionX);
                        float ady = Math.Abs(y - mInitialMotionY);
                        int slop = viewDragHelper.TouchSlop;
                        // A mostly horizontal move past the slop cancels the helper and leaves the
                        // gesture to the children. For example, with slop 16, dx 40 and dy 20
                        // cancel, while dx 10 and dy 60 intercept because 60 exceeds 50.
                        if ((ady > slop) && (adx > ady))
                        {
                            viewDragHelper.Cancel();
                            return false;
                        }
                        return ady > MIN_Y_TO_DRAG;
                }
            }
            // Other actions, and events that neither hit the view nor satisfy the helper, are not
            // intercepted.
            return false;
        }

        public override void ComputeScroll()
        {
            // With no helper yet, or no settle in progress, the base scroll handling runs.
            if (viewDragHelper?.ContinueSettling(true) ?? false)
            {
                ViewCompat.PostInvalidateOnAnimation(this);
            }
            else
            {
                base.ComputeScroll();
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<DraggableGesture> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                draggableGesture = e.NewElement;
                InitDraggableView();
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Retried on every property change until DraggableView has a renderer; after that it
            // returns at once.
            InitDraggableView();
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            // Stored even before the callback exists, so InitDraggableView can pass it on later.
            mVerticalRange = h;

            if (draggableCallBack != null)
                draggableCallBack.VerticalRange = h;
        }

        /**
     * Check if the given point is on the draggableView.
     */
        private bool IsViewHit(View view, int x, int y)
        {
            var viewLocation = new int[2];
            view.GetLocationOnScreen(viewLocation);

            var thisLocation = new int[2];
            GetLocationOnScreen(thisLocation);

            // Event coordinates are relative to this renderer, so they are shifted to screen
            // coordinates. For example, a renderer at (0,100) with a touch at (20,30) gives
            // (20,130), which lies inside a view at (0,120) sized 300 by 50.
            int screenX = thisLocation[0] + x;
            int screenY = thisLocation[1] + y;

            return screenX >= viewLocation[0]
                && screenX < viewLocation[0] + view.Width
                && screenY >= viewLocation[1]
                && screenY < viewLocation[1] + view.Height;
        }

        private void InitDraggableView()
        {
            if (draggableView != null)
                return;

            // If DraggableView or its renderer is missing, draggableView stays null and a later
            // call tries again.
            var draggableNativeView = draggableGesture.DraggableView?.GetRenderer();
            draggableView = draggableNativeView?.View;

            if (draggableNativeView != null)
            {
                draggableCallBack = new DraggableCallBack(this.ViewGroup, draggableView, draggableGesture as IDraggableView);
                viewDragHelper = ViewDragHelper.Create(this, 1.0f, draggableCallBack);
                draggableCallBack.DragHelper = viewDragHelper;
                draggableCallBack.VerticalRange = mVerticalRange;
                // OffsetY is converted from dp to pixels and becomes the settle target for
                // releases that do not go to VerticalRange.
                draggableCallBack.OffsetY = draggableGesture.OffsetY.ConvertDpToPixels();
            }
        }
    }
}
