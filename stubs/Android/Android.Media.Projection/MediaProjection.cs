// Stand-in for Mono.Android's Android.Media.Projection.MediaProjection (no Android here): no member is called; it is here because Bind.GarreFen.Droid imports
// namespace Android.Media.Projection.
namespace Android.Media.Projection
{
    public sealed partial class MediaProjection
    {
    }
}
