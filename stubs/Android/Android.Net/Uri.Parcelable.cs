// Stand-in for Mono.Android's Android.Net.Uri being Parcelable (no Android here): an intent can carry it as an extra.
namespace Android.Net
{
    public partial class Uri : OS.IParcelable
    {
    }
}
