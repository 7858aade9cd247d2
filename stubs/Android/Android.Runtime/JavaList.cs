// Stand-in for Mono.Android's Android.Runtime.JavaList (no Android here): a java.util.List field read or written as
// a managed list; the plain JVM keeps a copy of the items.
using System;
using System.Collections;
using Java.Interop;

namespace Android.Runtime
{
    public static class JavaList
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return PlainJvm.ValueOf(handle) is IList items ? new ArrayList(items) : null;
        }

        public static IntPtr ToLocalJniHandle(IList value)
        {
            return value == null ? IntPtr.Zero : PlainJvm.NewObject("java/util/ArrayList", new ArrayList(value));
        }
    }
}
