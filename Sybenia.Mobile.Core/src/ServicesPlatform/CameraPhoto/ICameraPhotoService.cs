using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.ServicesPlatform.CameraPhoto
{
    /// <summary>
    /// Photos from the camera or the library, scaled to fit a box given in dp (0: the platform's default), videos from
    /// the library, and thumbnails and frames made from them.
    /// </summary>
    public interface ICameraPhotoService
    {
        Task<PickedImageData> TakeCameraPhotoAsync(double desiredWidth = 0, double desiredHeight = 0);

        Task<PickedImageData> TakeFromLibraryAsync(double desiredWidth = 0, double desiredHeight = 0);

        Task<PickedVideoData> TakeVideoFromLibraryAsync(TimeSpan maxDuration);

        byte[] CreateThumb(byte[] bytes, int widthPx, int heightPx);

        Stream CreateThumb(Stream stream, int widthPx, int heightPx);

        Size GetOriginSizePx(byte[] bytes);

        Task<List<byte[]>> GetFramesAtAsync(string videoSrc, List<TimeSpan> timeSpans);

        void Reset();
    }
}
