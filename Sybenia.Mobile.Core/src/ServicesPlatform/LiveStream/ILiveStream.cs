using System;
using System.Threading.Tasks;

namespace Sybenia.Mobile.Core.ServicesPlatform.LiveStream
{
    /// <summary>
    /// A live broadcast shown in a platform view: publishing the device camera or playing a stream, with its state.
    /// </summary>
    public interface ILiveStream
    {
        bool IsConnected { get; }

        StreamState CurrentStreamState { get; }

        StreamBehaviorType CurrentStreamBehaviorState { get; }

        event EventHandler<StreamStateChangedArgs> LiveStreamStateChanged;

        event EventHandler<CameraType> CameraFlipping;

        event EventHandler<CameraType> CameraFlipped;

        /// <summary>The platform view (an Android ViewGroup) the video is shown in.</summary>
        void SetRootView(object rootView);

        void RemoveRootView();

        Task SwapCameraAsync();

        void ChangeCameraType(CameraType cameraType);

        /// <summary>Publishes or plays the stream named streamId, reconnects to it, or stops.</summary>
        Task ExecuteStreamAsync(StreamBehaviorType type, string streamId = null);
    }
}
