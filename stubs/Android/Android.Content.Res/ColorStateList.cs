// Stand-in for Mono.Android's Android.Content.Res.ColorStateList (no Android here): no member is called; it is here because Bind.GarreFen.Droid imports
// namespace Android.Content.Res.
namespace Android.Content.Res
{
    public partial class ColorStateList
    {
    }
}
