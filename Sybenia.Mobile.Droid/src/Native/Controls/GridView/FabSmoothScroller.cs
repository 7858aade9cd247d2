/*
 * Scrolls about 1.5 times faster than the stock linear scroller by dividing its
 * milliseconds-per-pixel; FabSnapHelper uses it when snapping.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Util;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public class FabSmoothScroller : LinearSmoothScroller
    {
        public FabSmoothScroller(Context context) : base(context)
        {
        }

        protected override float CalculateSpeedPerPixel(DisplayMetrics displayMetrics)
        {
            return base.CalculateSpeedPerPixel(displayMetrics) / 1.5f;
        }
    }
}
