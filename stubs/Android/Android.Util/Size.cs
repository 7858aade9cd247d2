// Stand-in for Mono.Android's Android.Util.Size (no Android here).
using System;
using Android.Runtime;

namespace Android.Util
{
    public sealed partial class Size : Java.Lang.Object
    {
        public Size(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
