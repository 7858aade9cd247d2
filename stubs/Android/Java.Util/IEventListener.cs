// Stand-in for Mono.Android's Java.Util.IEventListener (no Android here): no member is called; it is here because Bind.GarreFen.Droid imports
// namespace Java.Util.
namespace Java.Util
{
    public partial interface IEventListener
    {
    }
}
