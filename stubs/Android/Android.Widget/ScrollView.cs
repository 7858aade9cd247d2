// Stand-in for Mono.Android's Android.Widget.ScrollView (no Android here): its one child as wide as the view and as
// high as it wants (at least the view's height with FillViewport), laid out from the top.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context)
            : base(context)
        {
        }

        public bool FillViewport { get; set; }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            var child = GetChildAt(0);
            if (child == null)
            {
                return;
            }

            child.Measure(MeasureSpec.MakeMeasureSpec(MeasuredWidth, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
            if (FillViewport && child.MeasuredHeight < MeasuredHeight)
            {
                child.Measure(MeasureSpec.MakeMeasureSpec(MeasuredWidth, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(MeasuredHeight, MeasureSpecMode.Exactly));
            }
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            GetChildAt(0)?.Layout(0, 0, right - left, GetChildAt(0).MeasuredHeight);
        }
    }
}
