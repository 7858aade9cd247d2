// Stand-in for Mono.Android's FrameLayout.LayoutParams (no Android here).
using Android.Views;

namespace Android.Widget
{
    public partial class FrameLayout
    {
        public new partial class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }
        }
    }
}
