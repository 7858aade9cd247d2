// Stand-in for Mono.Android's Android.OS.IParcelable (no Android here): a value an intent can carry as an extra.
namespace Android.OS
{
    public partial interface IParcelable
    {
    }
}
