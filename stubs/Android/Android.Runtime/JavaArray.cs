// Stand-in for Mono.Android's Android.Runtime.JavaArray<T> (no Android here): a Java array field read or written
// as a managed list, copied to and from the plain JVM.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public static class JavaArray<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return (T[])PlainJvm.GetArray(handle, typeof(T));
        }

        public static IntPtr ToLocalJniHandle(IList<T> value)
        {
            return PlainJvm.NewArray(value?.ToArray());
        }
    }
}
