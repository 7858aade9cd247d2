using Android.App;
using Android.Content;
using Android.Hardware;
using Android.Views;
using Com.Garrefen.Streaming.Source;
using Sybenia.Mobile.Core.ServicesPlatform.LiveStream;

namespace Sybenia.Mobile.Droid.Services.Red5
{
    /// <summary>
    /// The device camera a broadcast publishes from. One camera is open at a time; the front one until switched.
    /// </summary>
    public class CameraManager
    {
        public static CameraManager Instance { get; } = new CameraManager();

        private Camera camera;

        public CameraFacing CameraFacing { get; private set; } = CameraFacing.Front;

        /// <summary>
        /// How far the encoder turns the open camera's frames: its sensor orientation with the display rotation added
        /// (a back camera) or taken away (a front camera).
        /// </summary>
        public int CamOrientation { get; private set; }

        public CameraType Status => camera == null ? CameraType.None : CameraFacing == CameraFacing.Front ? CameraType.FrontFace : CameraType.BackFace;

        /// <summary>
        /// Opens the camera facing that way, turned for the activity's display; null when the device has none.
        /// </summary>
        public Camera GetCamera(CameraFacing facing, Context context)
        {
            var rotation = (context as Activity)?.WindowManager.DefaultDisplay.Rotation ?? SurfaceOrientation.Rotation0;
            return Open(facing, rotation);
        }

        /// <summary>
        /// Closes the open camera and hands the one facing the other way to the stream's camera source, previewing.
        /// </summary>
        public void Switch(R5Camera r5Camera, SurfaceOrientation rotation)
        {
            var facing = CameraFacing == CameraFacing.Front ? CameraFacing.Back : CameraFacing.Front;
            Close();
            var next = Open(facing, rotation);
            if (next == null)
                return;
            r5Camera.Camera = next;
            r5Camera.Orientation = CamOrientation;
            next.StartPreview();
        }

        public void Close()
        {
            camera?.StopPreview();
            camera?.Release();
            camera = null;
        }

        private Camera Open(CameraFacing facing, SurfaceOrientation rotation)
        {
            var info = new Camera.CameraInfo();
            for (int id = 0; id < Camera.NumberOfCameras; id++)
            {
                Camera.GetCameraInfo(id, info);
                if (info.Facing != facing)
                    continue;

                camera = Camera.Open(id);
                CameraFacing = facing;
                var degrees = (int)rotation * 90;
                CamOrientation = facing == CameraFacing.Front ? (info.Orientation - degrees + 360) % 360 : (info.Orientation + degrees) % 360;
                return camera;
            }
            return null;
        }
    }
}
