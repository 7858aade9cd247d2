/*
 * Registers this renderer for every Xamarin.Forms AbsoluteLayout in the app through the
 * assembly-level ExportRenderer attribute. The class adds no members, so all of its behaviour
 * comes from the generic container base.
 */
using Android.Runtime;
using Android.Database;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Content;
using Android.Views;
using Sybenia.Mobile.Droid.Native.Extensions;
using Sybenia.Mobile.Droid.Xaml.Effects.Hitbox;


[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.AbsoluteLayout), typeof(Sybenia.Mobile.Droid.Renderers.Base.Containers.AbsoluteLayoutRendererWrapper))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Containers
{
    /// <summary>
    /// AbsoluteLayout renderer with the shared hitbox touch routing.
    /// </summary>
    public class AbsoluteLayoutRendererWrapper : BaseContainerRendererWrapper<AbsoluteLayout>
    {
        /// <summary>
        /// Forms creates the renderer through this Context constructor, which only forwards the
        /// Context to the base.
        /// </summary>
        public AbsoluteLayoutRendererWrapper(Context context) : base(context)
        {
        }
    }
}
