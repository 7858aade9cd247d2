/*
 * Hosts a Xamarin.Forms view inside a native Android ViewGroup. The constructor gets or creates
 * the view's renderer, detaches its native view from any earlier parent and adds it as the only
 * child. OnMeasure asks the Forms element for its height at the offered width, and OnLayout fits
 * the element into the full bounds, converted from pixels to device-independent units. Dispose
 * runs once: it removes the child and disposes the renderer, after which measuring and layout do
 * nothing.
 */
using System;
using Android.Content;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Droid.Native.Extensions;
using Sybenia.Mobile.Droid.Xaml.Effects.Hitbox;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Math = System.Math;

namespace Sybenia.Mobile.Droid.Renderers.Base
{
    public class AViewWrapper : Android.Views.ViewGroup
    {
        /// <summary>
        /// Renderer of the wrapped Forms view; it becomes null after disposal, which OnLayout and
        /// OnMeasure check.
        /// </summary>
        protected IVisualElementRenderer _content;
        protected bool _disposed;

        public AViewWrapper(Context context, View view, Element parent) :
            this(context, view)
        {
            SetParent(parent);  
        }

        private AViewWrapper(Context context, View view) : base(context)
        {
            _content = view.GetOrCreateRendererWithContext(context);

            // An Android view can have only one parent, so AddView would throw if the renderer's
            // view were still attached elsewhere.
            if (_content.View.Parent != null)
            {
                _content.View.RemoveFromParent();
            }

            AddView(_content.View);
        }

        protected override void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            _disposed = true;

            if (disposing)
            {
                RemoveAllViews();
                _content.Dispose();
                _content = null;
            }

            base.Dispose(disposing);
        }

        protected override void
            OnLayout(bool changed, int l, int t
                , int r, int b)
        {
            if (_content == null)
                return;

            var context = Context;

            // Example: r - l of 1080 pixels at density 3 gives a region 360 units wide.
            var pageWidth = context.FromPixels(r - l);
            var pageHeight = context.FromPixels(b - t);

            Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(_content.Element
                , new Rectangle(0, 0, pageWidth, pageHeight));

            _content.UpdateLayout();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (_disposed)
                return;

            if (_content == null)
            {
                SetMeasuredDimension(0, 0);
                return;
            }

            var visualElement = _content.Element;
            var context = Context;

            // This control cannot have height defined
            // if width is not available, so use the current width as our constraint.
            var size = MeasureSpecFactory.GetSize(widthMeasureSpec);
            var sizeRequest = visualElement.Measure(
                    context.FromPixels(size), double.PositiveInfinity, MeasureFlags.IncludeMargins)
                ;

            // FindHeight works in units; the result is converted back to pixels and truncated to
            // int.
            var height = (int) context.ToPixels(FindHeight(sizeRequest, visualElement));

            SetMeasuredDimension(size, height);
        }

        private double FindHeight(SizeRequest sizeRequest, VisualElement element)
        {
            // Height is chosen in this order: an explicit HeightRequest, then the larger of the
            // parent Carousel's height and height request, then the measured request, and finally
            // 50 units.
            if (element.HeightRequest > 0)
                return element.HeightRequest;
            if (element.Parent is Carousel carousel)
            {
                if (Math.Max(carousel.Height, carousel.HeightRequest) > 0)
                    return Math.Max(carousel.Height, carousel.HeightRequest);
            }

            if (sizeRequest.Request.Height > 0)
                return sizeRequest.Request.Height;

            // it is too small when image with relative width
            return 50;
        }

        private void SetParent(Element parent)
        {
            // An element that already has a parent keeps it.
            if (_content.Element.Parent == null)
                _content.Element.Parent = parent;
        }
    }
}
