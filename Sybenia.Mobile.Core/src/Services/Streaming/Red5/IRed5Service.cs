using Sybenia.Mobile.Core.ServicesPlatform.LiveStream;

namespace Sybenia.Mobile.Core.Services.Streaming.Red5
{
    /// <summary>
    /// The live stream on a Red5 streaming server: configured with the server, video and camera settings first.
    /// </summary>
    public interface IRed5Service : ILiveStream
    {
        void InitializeConfiguration(Red5Connection connection, Red5Video video, Red5Camera camera);
    }
}
