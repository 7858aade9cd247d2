/*
 * Drives vertical dragging of one inner view for a ViewDragHelper. It keeps the view between the
 * inner view's top padding and VerticalRange and reports progress to an IDraggableView. The owning
 * renderer sets VerticalRange, OffsetY and DragHelper after construction, and calls TouchChanged
 * before each touch, which decides whether TryCaptureView allows a capture. Each position change
 * records the top edge in draggingBorder. On release the view either reports the end it sits at or
 * is settled toward VerticalRange or OffsetY, and when the helper then goes idle an end position
 * is reported again.
 */
using X.Forms.Core.Framework;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Sybenia.Mobile.Core.Pages;
using System;

namespace Sybenia.Mobile.Droid.Renderers.Controls.Draggable
{
    public class DraggableCallBack : ViewDragHelper.Callback
    {
        /// <summary>
        /// Fling speed, in pixels per second as ViewDragHelper reports velocity, beyond which the
        /// release direction alone chooses the settle target.
        /// </summary>
        private const double AUTO_OPEN_SPEED_LIMIT = 800.0;
        /// <summary>
        /// The per-callback dy must exceed this many pixels before OnMoving is reported, so upward
        /// moves, which have negative dy, never report.
        /// </summary>
        private const int MIN_Y_TO_START_DRAGGING = 2;

        public int VerticalRange { get; set; }

        public int OffsetY { get; set; }

        public ViewDragHelper DragHelper { get; set; }

        private readonly IDraggableView draggableView;

        private readonly View innerView;

        private readonly View container;

        private int draggingState;

        private int draggingBorder;

        private bool isHitToDraggableView;

        //Constructor
        public DraggableCallBack(View parent, View view, IDraggableView draggableView)
        {
            this.container = parent;
            this.innerView = view;
            this.draggableView = draggableView;
            // Starts true so a drag can be captured before TouchChanged is first called.
            this.isHitToDraggableView = true;
        }

        public override bool TryCaptureView(View child, int pointerId)
        {
            return this.isHitToDraggableView;
        }

        public override int ClampViewPositionVertical(View child, int top, int dy)
        {
            //prevent to scroll top of container
            var topBound = this.innerView.PaddingTop;
            //prevent to scroll bottom of container
            var bottomBound = this.VerticalRange;

            // For example, with top padding 0 and VerticalRange 900, a proposed top of -40 becomes
            // 0 and 1000 becomes 900.
            return Math.Min(Math.Max(top, topBound), bottomBound);
        }

        public override void OnViewPositionChanged(View changedView, int left, int top, int dx, int dy)
        {
            this.draggingBorder = top;

            if (dy > MIN_Y_TO_START_DRAGGING)
            {
                // True in the lower half of the range: with VerticalRange 900, integer division
                // gives 450, so a border of 451 or more passes true.
                var isTop = this.draggingBorder > this.VerticalRange / 2;
                this.draggableView.OnMoving(isTop);
                Logger.DebugLogAsync("==================OnViewPositionChanged=>OnMoving",false);
            }
        }

        public override int GetViewVerticalDragRange(View child)
        {
            return this.VerticalRange;
        }

        public override void OnViewDragStateChanged(int state)
        {

            // Repeated states are ignored so each transition is compared against the previous
            // distinct state.
            if (state == draggingState) return;

            // Only a change from dragging or settling to idle counts as a stop. The ends need an
            // exact match, so a view resting at a non-zero OffsetY reports neither.
            if ((draggingState == ViewDragHelper.StateDragging || draggingState == ViewDragHelper.StateSettling) && state == ViewDragHelper.StateIdle)
            {
                // the view stopped from moving.
                if (draggingBorder == 0)
                {
                    draggableView.OnReachedToTop();
                    Logger.DebugLogAsync("==================OnViewDragStateChanged=>OnReachedToTop",false);
                }
                else if (draggingBorder == VerticalRange)
                {
                    draggableView.OnReachedToBottom();
                    Logger.DebugLogAsync("==================OnViewDragStateChanged=>OnReachedToBottom",false);
                }
            }
            draggingState = state;
        }

        public override void OnViewReleased(View releasedChild, float xvel, float yvel)
        {
            //Fully opened or closed
            if (draggingBorder == 0)
            {
                draggableView.OnReachedToTop();
                Logger.DebugLogAsync("==================OnViewReleased=>OnReachedToTop",false);
                return;
            }
            if (draggingBorder == VerticalRange)
            {
                draggableView.OnReachedToBottom();
                Logger.DebugLogAsync("==================OnViewReleased=>OnReachedToBottom", false);
                return;
            }
            bool settleToOpen = false;
            // With VerticalRange 900: yvel 1000 settles to VerticalRange; yvel between -800 and
            // 800 settles to VerticalRange at border 500 and to OffsetY at border 400; yvel -1000
            // settles to OffsetY. A slow release at exactly 450 also goes to OffsetY, since
            // settleToOpen starts false.
            if (yvel > AUTO_OPEN_SPEED_LIMIT || (yvel >= -AUTO_OPEN_SPEED_LIMIT && draggingBorder > VerticalRange / 2))
                settleToOpen = true;
            else if (yvel < -AUTO_OPEN_SPEED_LIMIT || draggingBorder < VerticalRange / 2)
                settleToOpen = false;

            draggableView.OnMoving(settleToOpen);
            Logger.DebugLogAsync("==================OnViewReleased=>OnMoving", false);

            float settleDestY = settleToOpen ? VerticalRange : OffsetY;

            // SettleCapturedViewAt returns true while the view still has to move, and the
            // container is then invalidated on the next animation frame so the settle can be
            // advanced.
            if (DragHelper.SettleCapturedViewAt(0, (int)settleDestY))
            {
                //start animating
                ViewCompat.PostInvalidateOnAnimation(container);
            }
        }

        public void TouchChanged(bool isHit)
        {
            this.isHitToDraggableView = isHit;
        }

        public bool IsMoving()
        {
            // Settling counts as moving, so touches outside the view keep reaching the helper
            // during the animation.
            return draggingState == ViewDragHelper.StateDragging || draggingState == ViewDragHelper.StateSettling;
        }
    }
}
