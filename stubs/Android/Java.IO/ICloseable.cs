// Stand-in for Mono.Android's Java.IO.ICloseable (no Android here): no member is called; it is here because Bind.GarreFen.Droid imports
// namespace Java.IO.
namespace Java.IO
{
    public partial interface ICloseable
    {
    }
}
