// Stand-in for Mono.Android's Java.Net.URL (no Android here): no member is called; it is here because Sybenia.Mobile.Droid imports
// namespace Java.Net.
namespace Java.Net
{
    public partial class URL
    {
    }
}
