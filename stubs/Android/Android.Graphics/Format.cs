// Stand-in for Mono.Android's Android.Graphics.Format (no Android here): pixel formats, as Java's int constants.
namespace Android.Graphics
{
    public enum Format
    {
        Unknown = 0,
    }
}
