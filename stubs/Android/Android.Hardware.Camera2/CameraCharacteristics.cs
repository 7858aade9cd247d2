// Stand-in for Mono.Android's Android.Hardware.Camera2.CameraCharacteristics (no Android here).
using System;
using Android.Runtime;

namespace Android.Hardware.Camera2
{
    public sealed partial class CameraCharacteristics : Java.Lang.Object
    {
        public CameraCharacteristics(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
