// Stand-in for Xamarin.Forms.Platform.Android's Platform.GetNativeSize (the real one needs Android): what an element
// with no size of its own (a page, a box, a renderer's view) measures natively, as Forms asks it.
using AView = Android.Views.View;
using MeasureSpecMode = Android.Views.MeasureSpecMode;

namespace Xamarin.Forms.Platform.Android
{
    public static partial class Platform
    {
        /// <summary>
        /// The element's view measured within the constraints (Forms units; infinite or -1: as it likes), back in Forms
        /// units; nothing without a renderer.
        /// </summary>
        internal static SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var renderer = GetRenderer(view);
            if (renderer == null)
            {
                return new SizeRequest(Size.Zero);
            }

            var context = renderer.View.Context;
            int Spec(double constraint) => double.IsPositiveInfinity(constraint) || constraint <= -1
                ? AView.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified)
                : AView.MeasureSpec.MakeMeasureSpec((int)context.ToPixels(constraint), MeasureSpecMode.AtMost);
            renderer.View.Measure(Spec(widthConstraint), Spec(heightConstraint));
            return new SizeRequest(new Size(context.FromPixels(renderer.View.MeasuredWidth), context.FromPixels(renderer.View.MeasuredHeight)));
        }
    }
}
