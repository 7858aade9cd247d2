// Stand-in for Mono.Android's Android.Preferences.PreferenceManager (no Android here): no member is called; it is here because Bind.GarreFen.Droid imports
// namespace Android.Preferences.
namespace Android.Preferences
{
    public partial class PreferenceManager
    {
    }
}
