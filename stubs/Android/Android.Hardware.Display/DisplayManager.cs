// Stand-in for Mono.Android's Android.Hardware.Display.DisplayManager (no Android here): no member is called; it is here because Bind.GarreFen.Droid imports
// namespace Android.Hardware.Display.
namespace Android.Hardware.Display
{
    public sealed partial class DisplayManager
    {
    }
}
