// Stand-in for Mono.Android's Android.OS.IBinder (no Android here): a window's token; nothing of it is called.
namespace Android.OS
{
    public partial interface IBinder
    {
    }
}
