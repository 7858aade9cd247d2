// Stand-in for Mono.Android's View padding, minimum size, background, scroll bars, drawing cache, nested scrolling,
// scrolling, size changes and configuration changes (no Android here): plain, a view keeps what is set; nothing is drawn.
using Android.Content.Res;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public partial class View
    {
        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        public int MinimumWidth { get; private set; }

        public int MinimumHeight { get; private set; }

        public Drawable Background { get; private set; }

        public GravityFlags ForegroundGravity { get; private set; }

        public bool HorizontalScrollBarEnabled { get; set; }

        public bool DrawingCacheEnabled { get; set; }

        public DrawingCacheQuality DrawingCacheQuality { get; set; }

        public bool NestedScrollingEnabled { get; set; }

        public Resources Resources => Context.Resources;

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            (PaddingLeft, PaddingTop, PaddingRight, PaddingBottom) = (left, top, right, bottom);
        }

        public void SetMinimumWidth(int minWidth)
        {
            MinimumWidth = minWidth;
        }

        public void SetMinimumHeight(int minHeight)
        {
            MinimumHeight = minHeight;
        }

        public void SetBackground(Drawable background)
        {
            Background = background;
        }

        public virtual void SetForegroundGravity(GravityFlags foregroundGravity)
        {
            ForegroundGravity = foregroundGravity;
        }

        /// <summary>Whether the view's content goes on above (direction &lt; 0) or below what it shows: a plain view
        /// doesn't scroll.</summary>
        public virtual bool CanScrollVertically(int direction)
        {
            return false;
        }

        /// <summary>Nothing is drawn, so there is nothing to draw again.</summary>
        public void Invalidate()
        {
        }

        /// <summary>Layout calls it when the view's size has changed.</summary>
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        protected virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }
    }

    public enum DrawingCacheQuality
    {
        Auto = 0,
        Low = 524288,
        High = 1048576,
    }

    public enum GravityFlags
    {
        Center = 17,
    }
}
