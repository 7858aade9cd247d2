/*
 * Registers this renderer for every Xamarin.Forms StackLayout in the app through the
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


[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.StackLayout), typeof(Sybenia.Mobile.Droid.Renderers.Base.Containers.StackLayoutRendererWrapper))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Containers
{
    /// <summary>
    /// StackLayout renderer with the shared hitbox touch routing.
    /// </summary>
    public class StackLayoutRendererWrapper : BaseContainerRendererWrapper<StackLayout>
    {
        /// <summary>
        /// Forms creates the renderer through this Context constructor, which only forwards the
        /// Context to the base.
        /// </summary>
        public StackLayoutRendererWrapper(Context context) : base(context)
        {
        }
    }
}
