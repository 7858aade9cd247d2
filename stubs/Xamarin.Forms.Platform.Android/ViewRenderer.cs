// Stand-in for Xamarin.Forms.Platform.Android's ViewRenderer and PageRenderer (the real assembly needs Android): a view
// renderer holds one native control, laid out to the renderer's whole size, which its effects get as their Control;
// its element's children get their renderers as any renderer's do (as Forms' AutoPackage). A page renderer tells its
// page when it appears and disappears.
using System;
using Android.Content;
using AView = Android.Views.View;
using MeasureSpecMode = Android.Views.MeasureSpecMode;

namespace Xamarin.Forms.Platform.Android
{
    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : View
        where TNativeView : AView
    {
        protected ViewRenderer(Context context)
            : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        protected ViewRenderer()
        {
        }

        public TNativeView Control { get; private set; }

        protected virtual TNativeView CreateNativeControl()
        {
            return default;
        }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
            {
                RemoveView(Control);
            }

            Control = control;
            AddView(control);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            if (Control != null)
            {
                Control.Measure(AView.MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly), AView.MeasureSpec.MakeMeasureSpec(b - t, MeasureSpecMode.Exactly));
                Control.Layout(0, 0, r - l, b - t);
            }
        }

        protected override void OnRegisterEffect(PlatformEffect effect)
        {
            base.OnRegisterEffect(effect);
            effect.SetControl(Control);
        }
    }

    /// <summary>
    /// A page appears once its view has come into the window (after the renderer's own OnAttachedToWindow, as the
    /// platform's page containers tell it) and disappears when the view has left it.
    /// </summary>
    public class PageRenderer : VisualElementRenderer<Page>, AView.IOnAttachStateChangeListener
    {
        public PageRenderer(Context context)
            : base(context)
        {
            AddOnAttachStateChangeListener(this);
        }

        void AView.IOnAttachStateChangeListener.OnViewAttachedToWindow(AView attachedView)
        {
            Element?.SendAppearing();
        }

        void AView.IOnAttachStateChangeListener.OnViewDetachedFromWindow(AView detachedView)
        {
            Element?.SendDisappearing();
        }
    }

    /// <summary>The effect a renderer's view group and control are handed to.</summary>
    public abstract class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, AView>
    {
    }
}
