// Stand-in for Xamarin.Forms.Platform.Android's ResourcesProvider (the real one needs Android): the system resources
// an Application starts with; the stand-in device has no system styles, so there are none.
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

[assembly: Dependency(typeof(ResourcesProvider))]

namespace Xamarin.Forms.Platform.Android
{
    internal sealed class ResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }
}
