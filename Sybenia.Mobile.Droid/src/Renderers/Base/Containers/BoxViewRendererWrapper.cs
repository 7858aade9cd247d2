/*
 * Maps every Xamarin.Forms BoxView to this renderer through the assembly attribute, and the class
 * adds nothing to its generic base.
 */
using Android.Runtime;
using Android.Database;
using Android.Content;
using Xamarin.Forms;


[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.BoxView), typeof(Sybenia.Mobile.Droid.Renderers.Base.Containers.BoxViewRendererWrapper))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Containers
{
    /// <summary>
    /// BoxView renderer with the shared hitbox touch routing.
    /// </summary>
    public class BoxViewRendererWrapper : BaseContainerRendererWrapper<BoxView>
    {
        /// <summary>
        /// Passes the Context to the base unchanged and keeps no state of its own.
        /// </summary>
        public BoxViewRendererWrapper(Context context) : base(context)
        {
        }
    }
}
