// Stand-in for Mono.Android's Android.Views.ISurfaceHolder (no Android here).
using Android.Runtime;

namespace Android.Views
{
    public partial interface ISurfaceHolder : IJavaObject
    {
    }
}
