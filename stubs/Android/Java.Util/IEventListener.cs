// Stand-in for Mono.Android's Java.Util.IEventListener (no Android here): no member is called; it is here because 002 imports
// namespace Java.Util.
namespace Java.Util
{
    public partial interface IEventListener
    {
    }
}
