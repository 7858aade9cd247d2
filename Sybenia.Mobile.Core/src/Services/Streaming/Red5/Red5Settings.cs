namespace Sybenia.Mobile.Core.Services.Streaming.Red5
{
    /// <summary>
    /// The Red5 server a stream connects to (RTSP). SaveVideo has the server record what is published.
    /// </summary>
    public class Red5Connection
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public string ContextName { get; set; }

        public string LicenseKey { get; set; }

        public string BundleId { get; set; }

        public bool SaveVideo { get; set; }
    }

    /// <summary>
    /// Buffering, frame rate and audio of a stream.
    /// </summary>
    public class Red5Video
    {
        public float BufferTime { get; set; }

        public float StreamBufferTime { get; set; }

        public int FPSViewPreffered { get; set; }

        public int AudioBitrate { get; set; }

        public int AudioSampleRate { get; set; }

        public bool AdaptiveBitrate { get; set; }
    }

    /// <summary>
    /// The size and bit rate the camera is published at.
    /// </summary>
    public class Red5Camera
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public int Bitrate { get; set; }
    }
}
