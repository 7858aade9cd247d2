// Stand-in for Mono.Android's Android.Media.MediaCodec (no Android here).
using System;
using Android.Runtime;

namespace Android.Media
{
    public sealed partial class MediaCodec : Java.Lang.Object
    {
        public MediaCodec(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public sealed partial class BufferInfo : Java.Lang.Object
        {
            public BufferInfo(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }
        }
    }
}
