// Stand-in for Mono.Android's Android.Hardware.Camera device calls (no Android here): the stand-in device has a back
// camera (id 0, sensor at 90 degrees) and a front one (id 1, at 270), as most phones; opening, previewing and releasing
// a camera are calls to the plain JVM stand-in, recorded there.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Hardware
{
    public enum CameraFacing
    {
        Back = 0,
        Front = 1,
    }

    public partial class Camera
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("android/hardware/Camera", typeof(Camera));
        static readonly (CameraFacing Facing, int Orientation)[] device = { (CameraFacing.Back, 90), (CameraFacing.Front, 270) };

        public static int NumberOfCameras => device.Length;

        public static void GetCameraInfo(int cameraId, CameraInfo cameraInfo)
        {
            cameraInfo.Facing = device[cameraId].Facing;
            cameraInfo.Orientation = device[cameraId].Orientation;
        }

        public static unsafe Camera Open(int cameraId)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(cameraId);
            return GetObject<Camera>(_members.StaticMethods.InvokeObjectMethod("open.(I)Landroid/hardware/Camera;", args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public unsafe void StartPreview() => _members.InstanceMethods.InvokeVirtualVoidMethod("startPreview.()V", this, null);

        public unsafe void StopPreview() => _members.InstanceMethods.InvokeVirtualVoidMethod("stopPreview.()V", this, null);

        public unsafe void Release() => _members.InstanceMethods.InvokeVirtualVoidMethod("release.()V", this, null);

        /// <summary>Which way a camera faces and how far its sensor is turned from the device's natural orientation.</summary>
        public partial class CameraInfo : Java.Lang.Object
        {
            public CameraFacing Facing { get; set; }

            public int Orientation { get; set; }
        }
    }
}
