// Stand-in for Mono.Android's Android.Hardware.Camera2.CameraDevice (no Android here).
using System;
using Android.Runtime;

namespace Android.Hardware.Camera2
{
    public partial class CameraDevice : Java.Lang.Object
    {
        public CameraDevice(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
