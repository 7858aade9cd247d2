// Stand-in for Mono.Android's Application.Context (no Android here): the application's context, which the stand-in
// takes from the first activity created.
using Android.Content;

namespace Android.App
{
    public partial class Application
    {
        public static Context Context { get; internal set; }
    }
}
