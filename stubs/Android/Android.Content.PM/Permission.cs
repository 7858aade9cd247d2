// Stand-in for Mono.Android's Android.Content.PM.Permission (no Android here): the answer of a permission check.
namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }
}
