// Stand-in for Mono.Android's Android.OS.Bundle (no Android here).
using System;
using Android.Runtime;

namespace Android.OS
{
    public sealed partial class Bundle : Java.Lang.Object
    {
        public Bundle()
        {
        }

        public Bundle(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
