// Stand-in for Mono.Android's Android.Hardware.Camera2.Params.StreamConfigurationMap (no Android here): no member is called; it is here because Bind.GarreFen.Droid imports
// namespace Android.Hardware.Camera2.Params.
namespace Android.Hardware.Camera2.Params
{
    public sealed partial class StreamConfigurationMap
    {
    }
}
