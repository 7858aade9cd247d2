// Stand-in for Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer (the real assembly needs Android): the AppCompat
// flavour of the view renderer, the same here.
using System;
using Android.Content;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    public abstract class ViewRenderer<TView, TNativeView> : Xamarin.Forms.Platform.Android.ViewRenderer<TView, TNativeView>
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
    }
}
