// Stand-in for Mono.Android's Android.Util.IAttributeSet (no Android here): the attributes a view is inflated with.
using Android.Runtime;

namespace Android.Util
{
    public partial interface IAttributeSet : IJavaObject
    {
    }
}
