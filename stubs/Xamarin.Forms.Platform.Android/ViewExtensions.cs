// Stand-in for Xamarin.Forms.Platform.Android's ViewExtensions, VisualElementExtensions, the plain ViewRenderer and
// AppCompat's ViewRenderer (the real assembly needs Android).
using System;
using Android.Content;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public static class ViewExtensions
    {
        public static void RemoveFromParent(this AView view)
        {
            (view?.Parent as AViewGroup)?.RemoveView(view);
        }
    }

    public static class VisualElementExtensions
    {
        public static IVisualElementRenderer GetRenderer(this VisualElement self)
        {
            return Platform.GetRenderer(self);
        }
    }

    /// <summary>A renderer for any view, its control a plain Android view.</summary>
    public class ViewRenderer : ViewRenderer<View, AView>
    {
        public ViewRenderer(Context context)
            : base(context)
        {
        }

        [Obsolete("Use the constructor that takes a Context.")]
        public ViewRenderer()
        {
        }
    }
}
