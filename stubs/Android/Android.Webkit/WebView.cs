// Stand-in for Mono.Android's Android.Webkit.WebView (no Android here): it shows no page; a finger dragged over it
// scrolls it.
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public partial class WebView : ViewGroup
    {
        float lastY;

        public WebView(Context context)
            : base(context)
        {
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Move)
            {
                ScrollBy(0, (int)(lastY - e.GetY()));
            }

            lastY = e.GetY();
            return true;
        }
    }
}
