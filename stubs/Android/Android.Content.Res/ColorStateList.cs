// Stand-in for Mono.Android's Android.Content.Res.ColorStateList (no Android here): no member is called; it is here because 002 imports
// namespace Android.Content.Res.
namespace Android.Content.Res
{
    public partial class ColorStateList
    {
    }
}
