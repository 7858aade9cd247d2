// Stand-in for Mono.Android's FrameLayout(Context) (no Android here).
using Android.Content;

namespace Android.Widget
{
    public partial class FrameLayout
    {
        public FrameLayout(Context context)
            : base(context)
        {
        }
    }
}
