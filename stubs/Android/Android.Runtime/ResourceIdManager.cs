// Stand-in for Mono.Android's ResourceIdManager (no Android here): on Android it moves library resource ids into the
// app's at start; the stand-in's ids are the ones compiled in, so there is nothing to move.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
