/*
 * Renders CustomScrollView as an Android ScrollView with its scroll bars hidden, hosting the
 * native view of the element's Content. CreateNativeView moves that native view into the scroll
 * view lazily. It is retried on each property change and each layout until the content has a
 * positive height and a renderer, and isInited then stops further attempts. Once the content is
 * attached, OnMeasure sizes it to the available width and its own requested height and reports
 * that size for the renderer.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Sybenia.Mobile.Core.Pages.Shop.ProductScreen.Views;
using Sybenia.Mobile.Droid.Native.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using X.Forms.Droid.Helpers;
using System.ComponentModel;
using ScrollView = Android.Widget.ScrollView;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.Pages.Shop.ProductScreen.Views.CustomScrollView), typeof(Sybenia.Mobile.Droid.Renderers.Controls.CustomScrollViewRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls
{
	public class CustomScrollViewRenderer : ViewRenderer<CustomScrollView, ScrollView>
	{
		ScrollView nativeScrollView;
        View contentNativeView;
        Xamarin.Forms.View contentView;
        IVisualElementRenderer contentRenderer;
		bool isInited;


		public CustomScrollViewRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<CustomScrollView> e)
		{
            base.OnElementChanged(e);

			if (e.NewElement != null)
			{
				nativeScrollView = new ScrollView(Context);
                nativeScrollView.HorizontalScrollBarEnabled = false;
                nativeScrollView.VerticalScrollBarEnabled = false;
                // Wrap-content in both directions; OnMeasure later sets exact sizes.
                nativeScrollView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                SetNativeControl(nativeScrollView);
			}
		}

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Each property change retries attaching the content until it succeeds.
            CreateNativeView();
        }


		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
            base.OnLayout(changed, l, t, r, b);
            CreateNativeView();
            // Lets the content renderer lay out its native children after every layout pass.
            contentRenderer?.UpdateLayout();
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            // Until the content is attached there is no contentNativeView to measure, so the base
            // measurement stands.
            if (!isInited) return;
            var context = Context;

            var width = (int) context.FromPixels(MeasureSpecFactory.GetSize(widthMeasureSpec));
            // The height is unbounded so the content reports its full natural height. For example,
            // a 300-unit-wide view whose children need 1200 units gets 1200, which is what gives
            // the scroll view room to scroll.
            var result = contentView.Measure(width, double.PositiveInfinity, MeasureFlags.IncludeMargins);
            Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(
                contentView,
                new Rectangle(
                    contentView.X,
                    contentView.Y,
                    width,
                    result.Request.Height));

            // Both specs use Exactly, so the content gets the full width and its requested height
            // rather than the size the parent offered.
            var w = MeasureSpecFactory.MakeMeasureSpec((int) context.ToPixels(width), MeasureSpecMode.Exactly);
            var h = MeasureSpecFactory.MakeMeasureSpec((int) context.ToPixels(result.Request.Height),
                MeasureSpecMode.Exactly);
            contentNativeView.Measure(w, h);
			SetMeasuredDimension(w, h);
		}

        private void CreateNativeView()
        {
            if (isInited) return;
            // contentView and contentRenderer are cached on first lookup; later calls reuse them.
            if (contentView == null)
            {
                contentView = Element.Content;
            }

            if (contentRenderer == null)
            {
                contentRenderer = contentView.GetRenderer();
            }

            // Until the content has been laid out with a positive height and has a renderer, the
            // method returns without setting isInited, so the next call tries again.
            if (contentView.Height > 0 && contentRenderer != null)
            {
                isInited = true;
                contentNativeView = contentRenderer.View;
                contentNativeView.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                // Detached first, because Android lets a view have only one parent at a time.
                contentNativeView.RemoveFromParent();
                // The element's padding in dp becomes pixel padding on the content view.
                contentNativeView.SetPadding(Element.Padding.Left.ConvertDpToPixels(), Element.Padding.Top.ConvertDpToPixels(), Element.Padding.Right.ConvertDpToPixels(), Element.Padding.Bottom.ConvertDpToPixels());
                // FillViewport stretches the content to at least the scroll view's height.
                nativeScrollView.FillViewport = true;
                nativeScrollView.AddView(contentNativeView);
            }
        }
	}
}
