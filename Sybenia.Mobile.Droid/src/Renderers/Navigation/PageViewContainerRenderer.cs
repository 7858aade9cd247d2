/*
 * Renders a PageViewContainer by hosting the native renderer of its Content page as this view's
 * native control. When the element is set, the renderer registers itself with it and inserts the
 * current page. It inserts the page again whenever Content changes. Measuring asks the Forms
 * content to measure at the given width, then lays it out at the element's height, and finally
 * sizes the native view exactly to that box in pixels.
 */
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Sybenia.Mobile.Core.Navigation.Containers;
using Sybenia.Mobile.Droid.Native.Extensions;
using Platform = Xamarin.Forms.Platform.Android.Platform;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.Navigation.Containers.PageViewContainer), typeof(Sybenia.Mobile.Droid.Renderers.Navigation.PageViewContainerRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Navigation
{
    public class PageViewContainerRenderer : ViewRenderer<PageViewContainer, View>, INativePageViewContainer
    {
        private IVisualElementRenderer childPage;

        public PageViewContainerRenderer(Context context) : base(context)
        {
        }

        public void OnPageRemoved(Xamarin.Forms.Page page)
        {
            // Detaches the page's native view from its parent. The renderer reference is kept
            // until the view leaves the window.
            View child = childPage?.View;
            child?.RemoveFromParent();
        }

        protected override void OnElementChanged(ElementChangedEventArgs<PageViewContainer> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                // Registration comes before insertion, so the element can call OnPageRemoved on
                // this renderer for the page about to be shown.
                Element.SetNativePageViewContainer(this);
                InsertCurrentPage();
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == PageViewContainer.ContentProperty.PropertyName)
            {
                InsertCurrentPage();
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            // The Forms page renderer lays out its own children after the Android layout pass.
            childPage?.UpdateLayout();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            Context c = Context;
            // The measure spec's pixel size is converted to Forms units, because the Forms Measure
            // and Layout calls below work in those units.
            int width = (int)c.FromPixels(widthMeasureSpec.GetSize());

            Element.Content.Measure(width, double.PositiveInfinity, MeasureFlags.IncludeMargins);
            // The height comes from the element's current Height, not from the Measure result just
            // computed.
            double height = Element.Height;

            Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(Element.Content, new Xamarin.Forms.Rectangle(0, 0, width, height));

            // Both specs are exact, so the native control gets exactly the laid-out box converted
            // back to pixels.
            int w = MeasureSpecFactory.MakeMeasureSpec((int)c.ToPixels(width), MeasureSpecMode.Exactly);
            int h = MeasureSpecFactory.MakeMeasureSpec((int)c.ToPixels(height), MeasureSpecMode.Exactly);

            Control.Measure(w, h);
            SetMeasuredDimension(w, h);
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
            childPage = null;
        }

        void InsertCurrentPage()
        {
            if (Element.Content != null)
            {
                IVisualElementRenderer childPage = Element.Content.CreatePageRenderer(Context);
                if (childPage != null)
                {
                    // -1 by -1 is MATCH_PARENT in both directions, so the page fills this
                    // container.
                    childPage.View.LayoutParameters = new ViewGroup.LayoutParams(-1, -1);
                    this.childPage = childPage;
                    // An Android view can have only one parent, so a view still attached elsewhere
                    // is removed before it becomes this control.
                    if (this.childPage.View.Parent != null)
                    {
                        this.childPage.View.RemoveFromParent();
                    }
                    SetNativeControl(this.childPage.View);
                }
            }
        }
    }
}
