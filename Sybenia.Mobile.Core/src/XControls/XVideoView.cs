using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.XControls
{
    /// <summary>
    /// A video player: it plays _Source (starting at once when _AutoPlay) on its native view, and tells how far the
    /// video has played and loaded (_Position, _Buffer, in seconds, of _Duration) and how its playback goes.
    /// </summary>
    public class XVideoView : View, IVideoViewProvider
    {
        public static readonly BindableProperty _SourceProperty = BindableProperty.Create(nameof(_Source), typeof(string), typeof(XVideoView), null, propertyChanged: (b, o, n) => ((XVideoView)b).nativeView?.UpdateSource((string)n));

        public static readonly BindableProperty _IsFullScreenProperty = BindableProperty.Create(nameof(_IsFullScreen), typeof(bool), typeof(XVideoView), false);

        public static readonly BindableProperty _VideoGravityProperty = BindableProperty.Create(nameof(_VideoGravity), typeof(XVideoGravity), typeof(XVideoView), XVideoGravity.Normal, propertyChanged: (b, o, n) => ((XVideoView)b).nativeView?.UpdateGravity());

        private IVideoViewNativeProvider nativeView;

        public event EventHandler<InitState> InitStateChanged;

        public event EventHandler<PlaybackState> PlaybackStateChanged;

        /// <summary>True: the video is portrait.</summary>
        public event EventHandler<bool> VideoSizeChanged;

        /// <summary>True: the screen turns (or has turned) to portrait.</summary>
        public event EventHandler<bool> OrientationChanging;

        public event EventHandler<bool> OrientationChanged;

        /// <summary>Bits per second the video loads at.</summary>
        public event EventHandler<long> BitrateUpdated;

        public string _Source
        {
            get => (string)GetValue(_SourceProperty);
            set => SetValue(_SourceProperty, value);
        }

        public bool _IsFullScreen
        {
            get => (bool)GetValue(_IsFullScreenProperty);
            set => SetValue(_IsFullScreenProperty, value);
        }

        public XVideoGravity _VideoGravity
        {
            get => (XVideoGravity)GetValue(_VideoGravityProperty);
            set => SetValue(_VideoGravityProperty, value);
        }

        public bool _AutoPlay { get; set; }

        public double _Duration { get; private set; }

        public double _Position { get; private set; }

        public XVideoBuffer _Buffer { get; private set; }

        public void Play() => nativeView?.Play();

        public void Pause() => nativeView?.Pause();

        public void Stop() => nativeView?.Stop();

        public Task SeekAsync(TimeSpan at) => nativeView?.SeekAsync(at) ?? Task.CompletedTask;

        public void SetVolume(float volume) => nativeView?.SetVolume(volume);

        public void SetNativeView(IVideoViewNativeProvider nativeView) => this.nativeView = nativeView;

        public void SetDuration(double duration) => _Duration = duration;

        public void SetPosition(double position) => _Position = position;

        public void SetBuffer(XVideoBuffer buffer) => _Buffer = buffer;

        public void FireInitStateChanged(InitState state) => InitStateChanged?.Invoke(this, state);

        public void FirePlaybackStateChanged(PlaybackState state) => PlaybackStateChanged?.Invoke(this, state);

        public void FireVideoSizeChanged(bool isPortrait) => VideoSizeChanged?.Invoke(this, isPortrait);

        public void FireOrientationChanging(bool isPortrait) => OrientationChanging?.Invoke(this, isPortrait);

        public void FireOrientationChanged(bool isPortrait) => OrientationChanged?.Invoke(this, isPortrait);

        public void CurrentBitrateUpdated(long bitrate) => BitrateUpdated?.Invoke(this, bitrate);

        /// <summary>The native view is let go of: later calls reach no player.</summary>
        public void Dispose() => nativeView = null;
    }

    /// <summary>XVideoView's older name, kept for its full-screen property.</summary>
    public static class XVideoPlayer
    {
        public static BindableProperty _IsFullScreenProperty => XVideoView._IsFullScreenProperty;
    }

    /// <summary>What a video view tells its control.</summary>
    public interface IVideoViewProvider : IDisposable
    {
        void SetNativeView(IVideoViewNativeProvider nativeView);

        void SetDuration(double duration);

        void SetPosition(double position);

        void SetBuffer(XVideoBuffer buffer);

        void FireInitStateChanged(InitState state);

        void FirePlaybackStateChanged(PlaybackState state);

        void FireVideoSizeChanged(bool isPortrait);

        void FireOrientationChanging(bool isPortrait);

        void FireOrientationChanged(bool isPortrait);

        void CurrentBitrateUpdated(long bitrate);
    }

    /// <summary>The native player, as its control asks it.</summary>
    public interface IVideoViewNativeProvider
    {
        void UpdateGravity();

        Rectangle GetScreenBounds();

        void Play();

        void Pause();

        void Stop();

        Task SeekAsync(TimeSpan at);

        void SetVolume(float volume);

        void UpdateSource(string fileUrl);
    }

    public enum XVideoGravity
    {
        Normal,
        Fill,
        Zoom,
    }

    public enum PlaybackState
    {
        Paused,
        Playing,
        Finished,
    }

    public enum InitState
    {
        Initializing,
        Ready,
    }

    /// <summary>The part of the video loaded, in seconds.</summary>
    public class XVideoBuffer
    {
        public double Start { get; set; }

        public double Duration { get; set; }
    }
}
