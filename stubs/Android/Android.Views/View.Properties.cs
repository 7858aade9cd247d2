// Stand-in for Mono.Android's View minimum size, background, drawing cache, nested scrolling and scrolling (no Android
// here): plain, a view keeps what is set; nothing is drawn.
using Android.Graphics.Drawables;

namespace Android.Views
{
    public partial class View
    {
        public int MinimumWidth { get; private set; }

        public int MinimumHeight { get; private set; }

        public GravityFlags ForegroundGravity { get; private set; }

        public bool DrawingCacheEnabled { get; set; }

        public DrawingCacheQuality DrawingCacheQuality { get; set; }

        public void SetMinimumWidth(int minWidth)
        {
            MinimumWidth = minWidth;
        }

        public void SetMinimumHeight(int minHeight)
        {
            MinimumHeight = minHeight;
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
    }

    public enum DrawingCacheQuality
    {
        Auto = 0,
        Low = 524288,
        High = 1048576,
    }
}
