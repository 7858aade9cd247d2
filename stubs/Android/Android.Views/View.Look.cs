// Stand-in for Mono.Android's View motion (no Android here): a view keeps its translation; ComputeScroll is a frame's
// chance to move on an animation.
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public partial class View
    {
        public float TranslationY { get; set; }

        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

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
