// Stand-in for Mono.Android's LinearLayout(Context) and LinearLayout.LayoutParams (no Android here).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public partial class LinearLayout
    {
        public LinearLayout(Context context)
            : base(context)
        {
        }

        public new partial class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }
        }
    }
}
