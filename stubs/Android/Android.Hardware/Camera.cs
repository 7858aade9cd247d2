// Stand-in for Mono.Android's Android.Hardware.Camera (no Android here): the old camera API's types.
using System;
using Android.Runtime;

namespace Android.Hardware
{
    public partial class Camera : Java.Lang.Object
    {
        public Camera(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public partial interface IPreviewCallback : IJavaObject
        {
            void OnPreviewFrame(byte[] data, Camera camera);
        }

        public partial class Size : Java.Lang.Object
        {
            public Size(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }
        }

        public partial class Parameters : Java.Lang.Object
        {
            public Parameters(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }
        }
    }
}
