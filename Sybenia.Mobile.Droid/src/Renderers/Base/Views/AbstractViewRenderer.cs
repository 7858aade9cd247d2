/*
 * Android renderer for AbstractView that turns the native view's window attach and detach into
 * OnAppearing and OnDisappearing calls on the view and on its view model. The view and model are
 * captured in OnElementChanged, which must run with a non-null element before the view is
 * attached.
 */
using System;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using Sybenia.Mobile.Core.Pages;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.Pages.AbstractView), typeof(Sybenia.Mobile.Droid.Renderers.Base.Views.AbstractViewRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Views
{
    public class AbstractViewRenderer : ViewRenderer<AbstractView, Android.Views.View>
    {
        private AbstractView currentAbstractView;

        private AbstractViewModel currentAbstractViewModel;

        public AbstractViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<AbstractView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null && !e.NewElement.Equals(e.OldElement))
            {
                currentAbstractView      = Element;
                // The model is taken once from the current BindingContext. It stays null when
                // DoNotNotifyModel is set or the context is not an AbstractViewModel, and a later
                // BindingContext change is not picked up.
                currentAbstractViewModel = currentAbstractView.DoNotNotifyModel ? null : currentAbstractView?.BindingContext as AbstractViewModel;
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            currentAbstractView.OnAppearing();
            currentAbstractViewModel?.OnAppearing();
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
            currentAbstractView.OnDisappearing();
            currentAbstractViewModel?.OnDisappearing();
        }
    }
}
