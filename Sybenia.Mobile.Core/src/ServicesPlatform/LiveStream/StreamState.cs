namespace Sybenia.Mobile.Core.ServicesPlatform.LiveStream
{
    /// <summary>
    /// Where a live stream is, as its connection events tell.
    /// </summary>
    public enum StreamState
    {
        Unknown,
        Disconnected,
        Error,
        NotifyPublish,
        NotifyUnpublish,
        Pending,
        Running,
        Started,
        Stopped,
        Terminating,
        Timeout,
    }

    /// <summary>
    /// What a live stream is asked to do, or what it does now (None when idle).
    /// </summary>
    public enum StreamBehaviorType
    {
        None,
        Publish,
        Subscribe,
        Reconnect,
        Stop,
    }

    /// <summary>
    /// The device camera a broadcast uses: None when no camera is open, Unknown when there is no camera source.
    /// </summary>
    public enum CameraType
    {
        None,
        Unknown,
        FrontFace,
        BackFace,
    }
}
