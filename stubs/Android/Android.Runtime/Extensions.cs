// Stand-in for Mono.Android's Android.Runtime.Extensions (no Android here): the same Java object seen as another
// bound type (its managed peer when that is one).
using Java.Interop;

namespace Android.Runtime
{
    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance)
            where TResult : class, IJavaObject
        {
            return instance == null ? null : (TResult)PlainJvm.GetPeer(instance.Handle, typeof(TResult));
        }
    }
}
