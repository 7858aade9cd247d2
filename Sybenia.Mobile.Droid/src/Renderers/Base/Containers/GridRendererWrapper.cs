/*
 * Maps every Xamarin.Forms Grid to this renderer through the assembly attribute, and the class
 * adds nothing to its generic base.
 */
using Android.Runtime;
using Android.Database;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Content;


[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Grid), typeof(Sybenia.Mobile.Droid.Renderers.Base.Containers.GridRendererWrapper))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Containers
{
    /// <summary>
    /// Grid renderer with the shared hitbox touch routing.
    /// </summary>
    public class GridRendererWrapper : BaseContainerRendererWrapper<Grid>
    {
        /// <summary>
        /// Passes the Context to the base unchanged and keeps no state of its own.
        /// </summary>
        public GridRendererWrapper(Context context) : base(context)
        {
        }
    }
}
