/*
 * Replaces the default Xamarin.Forms ScrollView renderer with one that hides both scroll bars once
 * an element is attached and stops intercepting touches while the element is disabled.
 */
using Android.Runtime;
using Android.Database;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Content;
using Android.Views;
using Sybenia.Mobile.Core.XControls;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.ScrollView), typeof(Sybenia.Mobile.Droid.Renderers.Base.Containers.ScrollViewRendererWrapper))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Containers
{
    public class ScrollViewRendererWrapper : Xamarin.Forms.Platform.Android.ScrollViewRenderer
    {
        public ScrollViewRendererWrapper(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                HorizontalScrollBarEnabled = false;
                VerticalScrollBarEnabled = false;
            }
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // While IsEnabled is false the scroll view never intercepts, so touches go on to its
            // children instead of starting a scroll.
            return Element.IsEnabled && base.OnInterceptTouchEvent(ev);
        }
    }
}
