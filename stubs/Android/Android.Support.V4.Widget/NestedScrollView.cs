// Stand-in for the support library's NestedScrollView (no Android here): as the stand-in's ScrollView; nested
// scrolling with its coordinator is not played.
using Android.Content;

namespace Android.Support.V4.Widget
{
    public partial class NestedScrollView : Android.Widget.ScrollView
    {
        public NestedScrollView(Context context)
            : base(context)
        {
        }
    }
}
