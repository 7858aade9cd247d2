// Stand-in for Mono.Android's Android.Hardware.Camera2.CaptureRequest (no Android here).
using System;
using Android.Runtime;

namespace Android.Hardware.Camera2
{
    public sealed partial class CaptureRequest : Java.Lang.Object
    {
        public CaptureRequest(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public sealed partial class Builder : Java.Lang.Object
        {
            public Builder(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }
        }
    }
}
