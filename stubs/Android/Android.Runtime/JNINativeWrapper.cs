// Stand-in for Mono.Android's Android.Runtime.JNINativeWrapper (no Android here): the callback a connector hands to
// Java is the delegate itself.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }
}
