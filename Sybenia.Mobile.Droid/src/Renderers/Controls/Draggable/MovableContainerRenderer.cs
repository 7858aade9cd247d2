/*
 * Gives a MovableContainer a native handle for sliding the renderer vertically. On a new element
 * the renderer registers itself as IMovableContainerNative, and Transale animates the view's
 * TranslationY with a decelerating curve.
 */
using Android.Content;
using Android.Views;
using Android.Views.Animations;
using Sybenia.Mobile.Core.Pages.VideoDetails.View;
using X.Forms.Droid.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using PointF = X.Forms.Core.Shared.PointF;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.Pages.VideoDetails.View.MovableContainer), typeof(Sybenia.Mobile.Droid.Renderers.Controls.Draggable.MovableContainerRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls.Draggable
{
    public class MovableContainerRenderer : ViewRenderer<MovableContainer, ViewGroup>, IMovableContainerNative
    {
        public MovableContainerRenderer(Context context) : base(context) { }

        public void Transale(double x, double y, double minValueX, double minValueY)
        {
            var minvalueYPixels = DeviceHelper.ConvertDpToPixels(minValueY);

            // Values at or below the minimum are raised to the minimum converted to pixels, while
            // larger y is converted to pixels as well.
            float yForTranslate = y <= minValueY ? minvalueYPixels : (float)DeviceHelper.ConvertDpToPixels(y);
            // For example, at density 2, a y of 30 with minValueY 50 animates to 100 pixels, while
            // a y of 80 animates to 160.
            ViewGroup.Animate().TranslationY(yForTranslate).SetInterpolator(new DecelerateInterpolator());
        }

        protected override void OnElementChanged(ElementChangedEventArgs<MovableContainer> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                Element.RegistrateNativeView(this);
            }
        }
    }
}
