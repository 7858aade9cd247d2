using System.IO;

namespace Sybenia.Mobile.Core.ServicesPlatform.CameraPhoto
{
    /// <summary>
    /// A picture taken, picked or downloaded: its JPEG bytes (also as a Stream) and sizes in pixels.
    /// </summary>
    public class PickedImageData
    {
        public Stream Stream { get; set; }

        public byte[] Bytes { get; set; }

        public string Base64Data { get; set; }

        public string RemoteUrl { get; set; }

        public int OriginalWidth { get; set; }

        public int OriginalHeight { get; set; }

        public int ScaledWidth { get; set; }

        public int ScaledHeight { get; set; }

        public bool Cancelled { get; set; }
    }
}
