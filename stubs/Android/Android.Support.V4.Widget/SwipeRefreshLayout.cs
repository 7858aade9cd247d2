// Stand-in for the support library's SwipeRefreshLayout (no Android here): a layout filled by its child; pulling down
// while the child is at its top (a drag that starts downwards past the touch slop) is the layout's, and a release
// after pulling the spinner past 64 dp (half the drag, as Android's drag rate) starts a refresh: Refreshing turns
// true and the refresh listener is told. Disabled or already refreshing, it takes no pull.
using Android.Content;
using Android.Views;

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        IOnRefreshListener listener;
        float downY;
        bool pulling;

        public SwipeRefreshLayout(Context context)
            : base(context)
        {
        }

        public bool Refreshing { get; set; }

        public void SetOnRefreshListener(IOnRefreshListener listener)
        {
            this.listener = listener;
        }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            var density = Resources.DisplayMetrics.Density;
            var target = GetChildAt(0);
            if (e.Action == MotionEventActions.Down)
            {
                downY = e.GetY();
                pulling = false;
            }
            else if (e.Action == MotionEventActions.Move && !pulling && Enabled && !Refreshing
                     && e.GetY() - downY > 8 * density && target?.CanScrollVertically(-1) != true)
            {
                pulling = true;
            }

            if (!pulling)
            {
                return base.DispatchTouchEvent(e);
            }

            if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
            {
                pulling = false;
                if (e.Action == MotionEventActions.Up && (e.GetY() - downY) / 2 > 64 * density)
                {
                    Refreshing = true;
                    listener?.OnRefresh();
                }
            }

            return true;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            GetChildAt(0)?.Measure(
                MeasureSpec.MakeMeasureSpec(MeasuredWidth - PaddingLeft - PaddingRight, MeasureSpecMode.Exactly),
                MeasureSpec.MakeMeasureSpec(MeasuredHeight - PaddingTop - PaddingBottom, MeasureSpecMode.Exactly));
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            GetChildAt(0)?.Layout(PaddingLeft, PaddingTop, r - l - PaddingRight, b - t - PaddingBottom);
        }

        public interface IOnRefreshListener
        {
            void OnRefresh();
        }
    }
}
