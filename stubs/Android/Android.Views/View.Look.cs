// Stand-in for Mono.Android's View look, padding, motion and drawing (no Android here): a view keeps its background,
// padding, translation and outline clip; Draw runs OnDraw on the canvas given (the stand-in draws a view only when a
// host or test asks: Invalidate asks for nothing); ComputeScroll is a frame's chance to move on an animation.
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public partial class View
    {
        public Drawable Background { get; set; }

        public bool ClipToOutline { get; set; }

        public bool HorizontalScrollBarEnabled { get; set; }

        public float TranslationY { get; set; }

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            (PaddingLeft, PaddingTop, PaddingRight, PaddingBottom) = (left, top, right, bottom);
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

        public void Invalidate()
        {
        }

        public void Draw(Canvas canvas)
        {
            OnDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        public virtual void ComputeScroll()
        {
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        /// <summary>The window fills the screen: as GetLocationInWindow.</summary>
        public void GetLocationOnScreen(int[] location)
        {
            GetLocationInWindow(location);
        }

        /// <summary>Moves the view down (or up) in its parent by that many pixels.</summary>
        public void OffsetTopAndBottom(int offset)
        {
            Top += offset;
            Bottom += offset;
        }

        public void OffsetLeftAndRight(int offset)
        {
            Left += offset;
            Right += offset;
        }
    }

    public partial class ViewGroup
    {
        public bool ClipToPadding { get; private set; } = true;

        public void SetClipToPadding(bool clipToPadding)
        {
            ClipToPadding = clipToPadding;
        }
    }

    /// <summary>Animates a view's properties; the stand-in's animations end at once, the values set.</summary>
    public partial class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;

        internal ViewPropertyAnimator(View view)
        {
            this.view = view;
        }

        public ViewPropertyAnimator TranslationY(float value)
        {
            view.TranslationY = value;
            return this;
        }

        /// <summary>How the animation runs; the stand-in's run to their end at once.</summary>
        public ViewPropertyAnimator SetInterpolator(Animation.ITimeInterpolator value)
        {
            return this;
        }
    }
}

namespace Android.Views.Animations
{
    /// <summary>Starts fast and slows down; the stand-in's animations end at once.</summary>
    public class DecelerateInterpolator : Java.Lang.Object, Android.Animation.ITimeInterpolator
    {
    }
}

namespace Android.Animation
{
    public interface ITimeInterpolator
    {
    }
}
