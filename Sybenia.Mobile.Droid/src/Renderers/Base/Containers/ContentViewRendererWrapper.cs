/*
 * Registers the shared container renderer for every Xamarin.Forms ContentView, so content views
 * get its touch routing and hitbox effect handling.
 */
using Android.Runtime;
using Android.Database;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Content;
using Android.Views;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.ContentView), typeof(Sybenia.Mobile.Droid.Renderers.Base.Containers.ContentViewRendererWrapper))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Containers
{
    public class ContentViewRendererWrapper : BaseContainerRendererWrapper<ContentView>
    {
        public ContentViewRendererWrapper(Context context) : base(context)
        {
        }
    }
}
