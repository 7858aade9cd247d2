// Stand-in for Mono.Android's Context.CheckSelfPermission (no Android here): answers from the stand-in device's table.
using Android.Content.PM;

namespace Android.Content
{
    public abstract partial class Context
    {
        public virtual Permission CheckSelfPermission(string permission)
        {
            return DevicePermissions.Check(permission);
        }
    }
}
