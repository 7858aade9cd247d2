// Stand-in for Mono.Android's Android.Animation.Animator (no Android here): FabGridViewRenderer imports the namespace
// and uses nothing of it; nothing animates.
namespace Android.Animation
{
    public abstract partial class Animator : Java.Lang.Object
    {
    }
}
