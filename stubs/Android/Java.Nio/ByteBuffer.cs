// Stand-in for Mono.Android's Java.Nio.ByteBuffer (no Android here).
using System;
using Android.Runtime;

namespace Java.Nio
{
    public partial class ByteBuffer : Java.Lang.Object
    {
        public ByteBuffer(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
