// Stand-in for Mono.Android's Android.Media.MediaFormat (no Android here).
using System;
using Android.Runtime;

namespace Android.Media
{
    public sealed partial class MediaFormat : Java.Lang.Object
    {
        public MediaFormat(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
