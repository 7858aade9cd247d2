// Stand-in for Mono.Android's Android.Media.Audiofx.AudioEffect (no Android here): no member is called; it is here because Bind.GarreFen.Droid imports
// namespace Android.Media.Audiofx.
namespace Android.Media.Audiofx
{
    public partial class AudioEffect
    {
    }
}
