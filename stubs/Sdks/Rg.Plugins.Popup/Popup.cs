// Stand-in for Rg.Plugins.Popup's Android start (Popup.Init of 1.x): it keeps the activity popups are shown over.
using Android.Content;
using Android.OS;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static Context Context { get; private set; }

        public static void Init(Context context, Bundle bundle)
        {
            Context = context;
        }
    }
}
