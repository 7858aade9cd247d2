/*
 * Paints a two-color gradient mask as a view's background, or gives a native list view fading
 * edges instead. On attach, a list view gets its fading edges at once, while any other view is
 * left alone until a property change comes after the element has a positive width and height. The
 * isDrawn flag lets that happen only once, so later size changes do not rebuild the mask. The
 * views found on attach are kept in fields for the property-change path to use.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Views;
using Android.Widget;
using Sybenia.Mobile.Core.Xaml.Effects;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Sybenia.Mobile.Droid.Native.Views;
using X.Forms.Core.Framework;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.GradientMask.GradientMaskEffectImp), "GradientMaskEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.GradientMask
{
    public class GradientMaskEffectImp : AbstractEffect<GradientMaskEffect, VisualElement, Android.Views.View>
    {
        Android.Views.View nativeView;
        Android.Widget.ListView nativeListView;
        bool isDrawn;

        protected override void OnAttached()
        {
            base.OnAttached();
            // Uses the container when there is no native control, so there is still a view to put
            // the background on.
            nativeView = Control ?? Container;
            // Only the list view case does anything at attach; other views wait for their size.
            switch (nativeView) {
                case Android.Widget.ListView listView:
                    nativeListView = listView;
                    ApplyListViewGradient(listView);
                    break;
            }
        }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);
            // Waits for a first layout with a width and height above zero, because the gradient
            // points are scaled by the element's size; isDrawn then keeps it from running again.
            if (!(element.Bounds.Width > 0) || !(element.Bounds.Height > 0) || isDrawn) {
                return;
            }
            isDrawn = true;

            if (nativeListView != null) {
                // A list view has its fading edges set a second time here rather than getting a
                // mask.
                ApplyListViewGradient(nativeListView);
            } else {
                ApplyMask();
            }
        }

        protected override void OnDetached()
        {
            base.OnDetached();
            nativeView = null;
        }

        void ApplyListViewGradient(Android.Widget.ListView listView)
        {
            // List views get a 100 px fading edge instead of a shader mask.
            listView.SetFadingEdgeLength(100);
            listView.HorizontalFadingEdgeEnabled = true;
            listView.VerticalFadingEdgeEnabled = true;
        }

        void ApplyMask()
        {
            try {
                var colorFrom = effect._ColorFrom.ToAndroid();
                var colorTo = effect._ColorTo.ToAndroid();

                var mask = new PaintDrawable();
                // A rectangle shape fills the view's whole bounds, so the gradient covers the
                // entire background.
                mask.Shape = new RectShape();
                // Start and end are fractions of the element's size in pixels; for example a
                // StartX of 0.5 on a 200 wide element at density 2 gives 200 px.
                mask.SetShaderFactory(new GradientFactory(effect._UseWidthAsX,
                                                    effect._UseHeightAsY,
                                                    (float)(effect._StartX * (element.Bounds.Width * Lay.Dencity)),
                                                    (float)(effect._StartY * (element.Bounds.Height * Lay.Dencity)),
                                                    (float)(effect._EndX * (element.Bounds.Width * Lay.Dencity)),
                                                    (float)(effect._EndY * (element.Bounds.Height * Lay.Dencity)),
                                                    colorFrom,
                                                    colorTo));
                // The mask replaces whatever background the view had before.
                nativeView.Background = mask;
            } catch (System.Exception ex) {
                // The background is assigned last, so a failure before it leaves the previous
                // background in place and is only logged.
                Logger.DebugLogAsync($"{nameof(GradientMaskEffectImp)}.{nameof(ApplyMask)}: {ex}");
            }
        }
    }
}
