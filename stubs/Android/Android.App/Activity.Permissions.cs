// Stand-in for Mono.Android's Activity.RequestPermissions (no Android here): the request is recorded on the stand-in
// device; no one answers it, so a permission stays as the device was set.
using Android.Content.PM;

namespace Android.App
{
    public partial class Activity
    {
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            DevicePermissions.Record(permissions, requestCode);
        }
    }
}
