/*
 * Renders a ParallaxView as a CoordinatorLayout produced by a ParallaxViewBuilder made for the
 * current element. A builder and coordinator are created on first use and replaced on element
 * swaps, and padding from the element is applied whenever one is attached. Later property changes
 * are routed to the builder: new Content rebuilds the scrollable part, a positive height triggers
 * a full Build, and padding or ClipToPadding changes reapply the padding. _disposed stops property
 * handling after disposal.
 */
using X.Forms.Core.Framework;
using X.Forms.Droid.Helpers;
using Android.Content;
using Android.Support.Design.Widget;
using Sybenia.Mobile.Core.Pages.VideoDetails.Tabs;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.Pages.VideoDetails.Tabs.ParallaxView), typeof(Sybenia.Mobile.Droid.Renderers.Controls.Parallax.ParallaxViewRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls.Parallax
{
    public class ParallaxViewRenderer : ViewRenderer<ParallaxView, CoordinatorLayout>
    {
        private bool _disposed;

        private ParallaxViewBuilder _builder;

        public ParallaxViewRenderer(Context context) : base(context) { }

        public ParallaxViewRenderer(IntPtr a, Android.Runtime.JniHandleOwnership b) : base() { }

        protected override void OnElementChanged(ElementChangedEventArgs<ParallaxView> args)
        {
            base.OnElementChanged(args);

            // The builder has to exist before CreateNativeControl runs, since that method
            // delegates to it.
            if (Control == null)
            {
                // Element already refers to the new element here, because the base call has set
                // it.
                _builder = new ParallaxViewBuilder(Element, Context);
                SetNativeControl(CreateNativeControl());
            }

            // An element swap replaces the builder and coordinator with ones made for the new
            // element.
            if (args.OldElement != null && args.NewElement != null)
            {
                _builder.Dispose();
                _builder = new ParallaxViewBuilder(Element, Context);
                SetNativeControl(CreateNativeControl());
            }
            
            if (args.NewElement != null)
            {
                UpdatePadding();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                _builder.Dispose();
                _builder = null;
            }
            // The flag is set after the builder is released, and the base is still disposed on
            // both paths.
            _disposed = true;

            base.Dispose(disposing);
        }

        protected override CoordinatorLayout CreateNativeControl()
        {
            return _builder.CreateCoordinator();
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Checked before the base call, so a disposed renderer ignores property changes
            // entirely.
            if (_disposed)
                return;

            base.OnElementPropertyChanged(sender, args);

            if (args.PropertyName == Xamarin.Forms.Layout.PaddingProperty.PropertyName ||
                args.PropertyName == ParallaxView.ClipToPaddingProperty.PropertyName)
                UpdatePadding();

            if (args.PropertyName == ContentView.ContentProperty.PropertyName)
                _builder.BuildScrollableView();

            if (args.PropertyName == VisualElement.HeightProperty.PropertyName)
            {
                // Heights of zero or less, as reported before layout, skip the build.
                if (Element.Height <= 0)
                    return;
                _builder.Build();
            }
        }

        private void UpdatePadding()
        {
            // Padding goes on the renderer itself, converted from Forms units to pixels and
            // truncated; for example, 8 at density 3 becomes 24.
            this.SetClipToPadding(Element.ClipToPadding);
            Context nativeContext = Context;
            Thickness padding = Element.Padding;
            this.SetPadding(
                (int)nativeContext.ToPixels(padding.Left),
                (int)nativeContext.ToPixels(padding.Top),
                (int)nativeContext.ToPixels(padding.Right),
                (int)nativeContext.ToPixels(padding.Bottom));
        }
    }
}
