/*
 * Renders an XVideoView on Android with an ExoPlayer SimpleExoPlayer shown in a PlayerView inside
 * a RelativeLayout. Attaching to the window creates the player and sets the container as the
 * native control. Binding an element registers this renderer with it and prepares the element's
 * source. PlayerListener forwards player state to PlayerStateChanged, and while playing, a
 * one-second timer posts position and buffer updates to the element on the main thread and detects
 * the end of the file. The flags isPlayerCreated, isSourceCreated, playerViewAdded and isDisposed
 * keep creation, preparation and disposal from running twice, and OnElementChanged clears them
 * when the element is replaced.
 */
using System;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using RelativeLayout = Android.Widget.RelativeLayout;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Source.Dash;
using Com.Google.Android.Exoplayer2.Trackselection;
using Com.Google.Android.Exoplayer2.UI;
using Com.Google.Android.Exoplayer2.Upstream;
using Com.Google.Android.Exoplayer2.Video;
using Sybenia.Mobile.Core.XControls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using X.Forms.Core.Framework;
using Java.IO;
using Android.Net;
using Com.Google.Android.Exoplayer2.Util;
using Com.Google.Android.Exoplayer2.Drm;
using Java.Lang;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.XControls.XVideoView), typeof(Sybenia.Mobile.Droid.Renderers.Controls.XControls.XVideoViewRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls.XControls
{
    /// <summary>
    /// The element sends play, pause, seek, volume and source commands to this renderer, which also
    /// receives player, video size and bandwidth callbacks itself.
    /// </summary>
    public class XVideoViewRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<XVideoView, RelativeLayout>, IVideoViewNativeProvider, PlayerListener.IPlayerEventListener, IBandwidthMeterEventListener, SimpleExoPlayer.IVideoListener, Com.Google.Android.Exoplayer2.Video.IVideoListener
    {
        #region Constants

        const long SECONDS_TO_MICROSECONDS = 1000000;
        const double REFRESH_PERIOD = 1.0;

        const int VIDEO_PLAYING = 2;
        /// <summary>
        /// Compared with the integer playbackState that ExoPlayer passes to PlayerStateChanged.
        /// </summary>
        const int VIDEO_READY = 3;
        const int VIDEO_STOPPED = 4;

        /// <summary>
        /// Player positions are in milliseconds; dividing by 1000 gives seconds, e.g. a
        /// CurrentPosition of 12500 becomes 12.5.
        /// </summary>
        const long VIDEO_SCALE = 1000;
        /// <summary>
        /// Buffer updates stop once the player reports 100 percent.
        /// </summary>
        const int BUFFER_COMPLETE_PERCENTS = 100;

        #endregion

        #region Fields

        /// <summary>
        /// Suppresses the Paused event the first time the stopped state arrives while playWhenReady
        /// is true.
        /// </summary>
        bool firstInit = true;

        SimpleExoPlayer videoPlayer;
        PlayerListener listener;

        PlayerView videoView;
        AudioManager audioManager;
        RelativeLayout playerContainer;

        DisplayMetrics metrics;

        XVideoView xVideoView;
        IVideoViewProvider videoViewProvider;
        DefaultBandwidthMeter _defaultBandwidthMeter;

        bool playerViewAdded;
        /// <summary>
        /// Last source prepared through UpdateVideoSource; the same source again is skipped, and
        /// DisposePlayer resets this to empty.
        /// </summary>
        string oldSource = string.Empty;

        /// <summary>
        /// Set when the timer sees the position reach the duration; Play then seeks back to zero
        /// first.
        /// </summary>
        bool fileEnded;
        /// <summary>
        /// Cleared by SetSource so the first ready state after preparing reads the duration just
        /// once.
        /// </summary>
        bool isPlaybackPrepared;
        bool isSourceCreated;
        bool isPlayerCreated;

        System.Threading.Timer refreshTimer;

        /// <summary>
        /// Last BufferedPercentage reported, so SetBuffer fires only when the percentage changes.
        /// </summary>
        int lastBufferValue;
        /// <summary>
        /// Once true, most operations return early; only OnElementChanged clears it, when the
        /// element is replaced.
        /// </summary>
        bool isDisposed;

        /// <summary>
        /// Whole seconds, floored, read when the player first becomes ready; UpdateCurrentTime
        /// compares the element's position with it.
        /// </summary>
        int duration = 0;

        private Context _context;

        #endregion

        #region Constructors

        public XVideoViewRenderer(IntPtr intPtr, global::Android.Runtime.JniHandleOwnership jniHandleOwnership)
        {
        }

        public XVideoViewRenderer(Context context) : base(context)
        {
            _context = context;
        }

        #endregion

        #region Base Implementation

        /// <summary>
        /// The old element's player is stopped and disposed before the new element is bound, so one
        /// renderer never drives two players; the new element gets a new player.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<XVideoView> e)
        {
            base.OnElementChanged(e);

            // The cast requires the renderer's context to be MainActivity.
            if (Control == null)
            {
                metrics = new DisplayMetrics();
                (_context as MainActivity).WindowManager.DefaultDisplay.GetRealMetrics(metrics);
            }

            if (e.OldElement != null)
            {
                // Stop needs a live player, so it must run before DisposePlayer sets isDisposed.
                Stop();
                DisposePlayer();
                // Clearing the flags lets CreatePlayer, AddPlayerView and SetSource run again for
                // the new element; DisposePlayer nulled _context, so it is restored from the
                // view's Context.
                isDisposed = isPlayerCreated = isSourceCreated = playerViewAdded = false;
                _context = Context;
                // A renderer already on screen gets no new OnAttachedToWindow, so the new player
                // is created here.
                if (IsAttachedToWindow)
                    AddPlayerView();
            }

            if (e.NewElement != null)
            {
                xVideoView = e.NewElement;
                videoViewProvider = e.NewElement;
                videoViewProvider.SetNativeView(this);
                // If Handler is still null, SetSource returns without preparing, and
                // OnAttachedToWindow retries because isSourceCreated stays false.
                UpdateVideoSource();
            }
        }

        public override void DispatchConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            // The element is told about the new orientation before the base dispatch and told
            // again, as changed, in OnConfigurationChanged; true means portrait.
            videoViewProvider.FireOrientationChanging(newConfig.Orientation == global::Android.Content.Res.Orientation.Portrait);
            base.DispatchConfigurationChanged(newConfig);
        }

        protected override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            videoViewProvider.FireOrientationChanged(newConfig.Orientation == global::Android.Content.Res.Orientation.Portrait);
        }

        protected override void OnElementPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(sender, args);

            // Full screen lets the sensor rotate the activity; leaving full screen locks it to
            // portrait.
            if (args.PropertyName == XVideoPlayer._IsFullScreenProperty.PropertyName)
            {
                (_context as MainActivity).RequestedOrientation = xVideoView._IsFullScreen ? ScreenOrientation.Sensor : ScreenOrientation.Portrait;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Stop and DisposePlayer run in the same order as in OnElementChanged; DisposePlayer's
            // guard makes a second call a no-op.
            Stop();
            DisposePlayer();
            base.Dispose(disposing);
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            // CreatePlayer is skipped when a player already exists or the renderer is disposed, so
            // reattaching reuses the same container.
            AddPlayerView();
            if (!isSourceCreated && !string.IsNullOrEmpty(xVideoView?._Source))
                SetSource();
            // Runs after AddPlayerView because it dereferences videoView.
            UpdateGravity();
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
            // Only the container is detached; the player is not released, so the next attach sets
            // the same container as the native control again.
            RemovePlayerView();
        }

        #endregion

        #region IVideoViewNativeProvider impl

        public void UpdateGravity()
        {
            // A value outside these three cases leaves the resize mode unchanged.
            switch (Element._VideoGravity)
            {
                case XVideoGravity.Fill:
                    videoView.ResizeMode = AspectRatioFrameLayout.ResizeModeFill;
                    break;

                case XVideoGravity.Normal:
                    videoView.ResizeMode = AspectRatioFrameLayout.ResizeModeFit;
                    break;

                case XVideoGravity.Zoom:
                    videoView.ResizeMode = AspectRatioFrameLayout.ResizeModeZoom;
                    break;
            }
        }

        public Rectangle GetScreenBounds()
        {
            var metrics = new DisplayMetrics();
            (_context as MainActivity).WindowManager.DefaultDisplay.GetRealMetrics(metrics);
            // Converts real display pixels to units, e.g. 1080 by 2340 at density 3 gives 360 by
            // 780.
            return new Rectangle(0, 0, metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);
        }

        #endregion

        #region Interface Impl

        public void Play()
        {
            if (!IsPlayerAvailable())
                return;

            if (!isSourceCreated && !string.IsNullOrEmpty(xVideoView._Source))
            {
                SetSource();
            }

            // After the end has been reached, playback restarts from the beginning.
            if (fileEnded)
                videoPlayer.SeekTo(0);

            videoPlayer.PlayWhenReady = true;
        }

        public void Pause()
        {
            if (!IsPlayerAvailable())
                return;

            videoPlayer.PlayWhenReady = false;
        }

        public void Stop()
        {
            if (!IsPlayerAvailable() || isDisposed)
                return;

            videoPlayer.SeekTo(0);
            videoPlayer.PlayWhenReady = false;
        }

        public async System.Threading.Tasks.Task SeekAsync(TimeSpan at)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                if (IsPlayerAvailable())
                {
                    // The cast truncates before scaling, so 12.7 seconds seeks to 12000 ms; the
                    // work runs on a thread pool thread through Task.Run.
                    videoPlayer.SeekTo((int)at.TotalSeconds * VIDEO_SCALE);
                    fileEnded = false;
                }
            });
        }

        public void SetVolume(float volume)
        {
            // The volume is cast to int and used as a stream volume index, so fractions are
            // dropped (0.9 becomes 0).
            audioManager?.SetStreamVolume(Stream.Music, (int)volume, VolumeNotificationFlags.PlaySound);
        }

        public void UpdateSource(string fileUrl)
        {
            // fileUrl is ignored; the source is always read from the element.
            UpdateVideoSource();
        }

        #endregion

        #region IPlayerEventListener impl

        public void PlayerStateChanged(bool isPlaying, int playbackState)
        {
            // isPlaying receives playWhenReady; when it is false, every state is reported as
            // Paused and the timer stops.
            if (isPlaying == false)
            {
                videoViewProvider.FirePlaybackStateChanged(PlaybackState.Paused);
                StopRefreshTimer();
            }
            else
            {
                // Inside this branch isPlaying is always true, so only the stopped state decides
                // it.
                if (playbackState == VIDEO_STOPPED || isPlaying == false)
                {
                    if (!firstInit)
                        videoViewProvider.FirePlaybackStateChanged(PlaybackState.Paused);

                    firstInit = false;
                    StopRefreshTimer();
                }
                else if (playbackState == VIDEO_READY)
                {
                    // A Duration of 95400 ms floors to 95 seconds; Ready fires only when the
                    // element's _Duration ends up above zero.
                    if (!isPlaybackPrepared)
                    {
                        isPlaybackPrepared = true;
                        duration = (int)System.Math.Floor(TimeSpan.FromMilliseconds(videoPlayer.Duration).TotalSeconds);
                        videoViewProvider.SetDuration(System.Math.Floor(TimeSpan.FromMilliseconds(videoPlayer.Duration).TotalSeconds));
                        if (xVideoView._Duration > 0.0)
                        {
                            videoViewProvider.FireInitStateChanged(InitState.Ready);
                        }
                    }
                    // Every ready-and-playing callback reports Playing and restarts the timer.
                    videoViewProvider.FirePlaybackStateChanged(PlaybackState.Playing);
                    StartRefreshTimer();
                }
            }
        }

        public void OnBandwidthSample(int elapsedMs, long bytes, long bitrate)
        {
            videoViewProvider?.CurrentBitrateUpdated(bitrate);
        }

        public void OnRenderedFirstFrame()
        {
        }

        public void OnVideoSizeChanged(int width, int height, int unappliedRotationDegrees, float pixelWidthHeightRatio)
        {
            // Width less than height counts as portrait; a square video counts as landscape.
            var isPortrait = width < height;
            videoViewProvider.FireVideoSizeChanged(isPortrait);
        }

        #endregion

        #region Implementation

        private void UpdateVideoSource()
        {
            // A null, empty or whitespace source is ignored and the current source is kept.
            if (string.IsNullOrWhiteSpace(xVideoView?._Source))
                return;

            if (oldSource == xVideoView._Source)
                return;

            oldSource = xVideoView._Source;
            videoViewProvider.FireInitStateChanged(InitState.Initializing);
            SetSource();
        }

        private void AddPlayerView()
        {
            if (playerViewAdded)
                return;

            CreatePlayer();
            // The container becomes the renderer's Control, which is what the Control == null
            // check in OnElementChanged tests.
            SetNativeControl(playerContainer);
            playerViewAdded = true;
        }

        private void RemovePlayerView()
        {
            if (!playerViewAdded)
                return;

            playerContainer?.RemoveFromParent();
            playerViewAdded = false;
        }

        private void CreatePlayer()
        {
            if (isDisposed || isPlayerCreated)
                return;

            isPlayerCreated = true;

            // The meter reports samples to OnBandwidthSample on the renderer's Handler and also
            // feeds adaptive track selection and the data sources.
            _defaultBandwidthMeter = new DefaultBandwidthMeter.Builder()
                .SetEventListener(Handler, this)
                .Build();

            var trackSelectionFactory = new AdaptiveTrackSelection.Factory(_defaultBandwidthMeter);

            videoPlayer = Com.Google.Android.Exoplayer2.ExoPlayerFactory.NewSimpleInstance(Context, new DefaultTrackSelector(trackSelectionFactory));
            videoView = new PlayerView(Context);
            videoView.Player = videoPlayer;

            listener = new PlayerListener(videoView, this);
            videoView.SetControllerVisibilityListener(listener);
            videoPlayer.AddListener(listener);
            videoPlayer.AddVideoListener(this);

            playerContainer = new RelativeLayout(Context);
            playerContainer.AddView(videoView);
            var layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            videoView.LayoutParameters = layoutParams;

            audioManager = Context.GetSystemService(Context.AudioService) as AudioManager;

            videoView.RequestFocus();
            // PlayerListener hides the controller again on every visibility change, so the
            // built-in controls stay hidden.
            videoView.HideController();
        }

        private void SetSource()
        {
            // Handler is null while the view is not attached; returning here leaves
            // isSourceCreated false, so a later attach or Play prepares the source.
            if (isDisposed || Handler == null)
                return;

            var uri = Android.Net.Uri.Parse(xVideoView._Source);
            var userAgent = Util.GetUserAgent(Context, "Sybenia");

            var factory = new DefaultHttpDataSourceFactory(userAgent);

            var dataSourceFactory = new DefaultDataSourceFactory(Context,
                _defaultBandwidthMeter,
                factory);
            
            var mediaSource = BuildMediaSource(uri, dataSourceFactory, userAgent);

            mediaSource.AddEventListener(Handler, new MediaSourceEventListener());
            videoPlayer.Prepare(mediaSource);
            videoPlayer.PlayWhenReady = xVideoView._AutoPlay;

            // Cleared so the next ready state reads the new duration.
            isPlaybackPrepared = false;
            isSourceCreated = true;
        }

        private IMediaSource BuildMediaSource(Android.Net.Uri uri, DefaultDataSourceFactory dataSourceFactory, string userAgent)
        {
            // DASH gets a DashMediaSource and content ExoPlayer classes as other, such as
            // progressive files, gets an extractor source; any other type throws
            // IllegalStateException.
            int type = Util.InferContentType(uri);
            switch (type)
            {
                case C.TypeDash:
                    return new DashMediaSource.Factory(
                        new DefaultDashChunkSource.Factory(new DefaultHttpDataSourceFactory(userAgent, _defaultBandwidthMeter)),
                        dataSourceFactory)
                        .CreateMediaSource(uri);
                case C.TypeOther:
                    return new ExtractorMediaSource.Factory(dataSourceFactory)
                        .CreateMediaSource(uri);
                default:
                    {
                        throw new IllegalStateException("Unsupported type: " + type);
                    }
            }
        }

        private void StartRefreshTimer()
        {
            StopRefreshTimer();
            // The timer fires at once and then every REFRESH_PERIOD seconds on a thread pool
            // thread; each tick is posted to the main thread, so the player is touched only there.
            refreshTimer = new System.Threading.Timer(state => Device.BeginInvokeOnMainThread(UpdateCurrentTime), null, TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(REFRESH_PERIOD));
        }

        private void StopRefreshTimer()
        {
            refreshTimer?.Dispose();
            refreshTimer = null;
        }

        private void UpdateCurrentTime()
        {
            if (isDisposed)
                return;
            
            BufferProcessing();
            videoViewProvider.SetPosition(videoPlayer.CurrentPosition / (double)VIDEO_SCALE);
            fileEnded = false;

            // The position is fractional but the duration is floored, so a 95.4-second file counts
            // as finished once the position reaches 95.0.
            if (xVideoView._Position >= duration)
            {
                fileEnded = true;
                StopRefreshTimer();
                Pause();
                videoViewProvider.FirePlaybackStateChanged(PlaybackState.Finished);
            }
        }

        private void BufferProcessing()
        {
            try
            {
                if (videoPlayer.BufferedPercentage < BUFFER_COMPLETE_PERCENTS && videoPlayer.BufferedPercentage != lastBufferValue)
                {
                    lastBufferValue = videoPlayer.BufferedPercentage;

                    // Integer division truncates, so a buffered position of 30900 ms gives 30
                    // seconds; the buffer is always reported as starting at zero.
                    long bufferValue = videoPlayer.BufferedPosition / VIDEO_SCALE;
                    var bufferStart = 0;
                    var bufferLength = TimeSpan.FromSeconds(bufferValue).TotalSeconds;

                    videoViewProvider.SetBuffer(new XVideoBuffer { Start = bufferStart, Duration = bufferLength });
                }
            }
            catch (System.Exception error)
            {
                // Errors are only logged, and the tick goes on to update the position.
                Logger.DebugLogAsync($"[XVideoViewRenderer.BufferProcessing] Error: {error.ToString()}");
            }
        }

        private void DisposePlayer()
        {
            if (isDisposed)
                return;

            isDisposed = true;

            StopRefreshTimer();

            // Resets the element's position and clears oldSource so the same URL can be prepared
            // again after rebinding.
            videoViewProvider?.SetPosition(0);
            oldSource = string.Empty;

            // Listeners are removed before the player is released, so no callbacks reach the
            // renderer afterwards.
            videoPlayer?.RemoveListener(listener);
            videoPlayer?.RemoveVideoListener(this);
            videoView?.SetControllerVisibilityListener(null);

            if (videoView?.Parent != null)
                videoView?.RemoveFromParent();

            videoView?.Dispose();
            videoPlayer?.Release();
            videoPlayer?.Dispose();
            // The element is disposed through its provider interface, but the field is kept until
            // a new element replaces it.
            videoViewProvider?.Dispose();

            // _context is restored from Context only when OnElementChanged replaces an old
            // element.
            _context = null;
        }

        private bool IsPlayerAvailable()
        {
            return !isDisposed && videoPlayer != null;
        }

        #endregion
    }

    /// <summary>
    /// Passed to AddEventListener in SetSource; every media source event is ignored.
    /// </summary>
    public class MediaSourceEventListener : Java.Lang.Object, IMediaSourceEventListener
    {
        public void OnDownstreamFormatChanged(int p0, MediaSourceMediaPeriodId p1, MediaSourceEventListenerMediaLoadData p2)
        {
        }

        public void OnLoadCanceled(int p0, MediaSourceMediaPeriodId p1, MediaSourceEventListenerLoadEventInfo p2, MediaSourceEventListenerMediaLoadData p3)
        {
        }

        public void OnLoadCompleted(int p0, MediaSourceMediaPeriodId p1, MediaSourceEventListenerLoadEventInfo p2, MediaSourceEventListenerMediaLoadData p3)
        {
        }

        public void OnLoadError(int p0, MediaSourceMediaPeriodId p1, MediaSourceEventListenerLoadEventInfo p2, MediaSourceEventListenerMediaLoadData p3, Java.IO.IOException p4, bool p5)
        {
        }

        public void OnLoadStarted(int p0, MediaSourceMediaPeriodId p1, MediaSourceEventListenerLoadEventInfo p2, MediaSourceEventListenerMediaLoadData p3)
        {
        }

        public void OnMediaPeriodCreated(int p0, MediaSourceMediaPeriodId p1)
        {
        }

        public void OnMediaPeriodReleased(int p0, MediaSourceMediaPeriodId p1)
        {
        }

        public void OnReadingStarted(int p0, MediaSourceMediaPeriodId p1)
        {
        }

        public void OnUpstreamDiscarded(int p0, MediaSourceMediaPeriodId p1, MediaSourceEventListenerMediaLoadData p2)
        {
        }
    }

    /// <summary>
    /// Bridges ExoPlayer's callbacks to the renderer: player state changes go to the renderer's
    /// PlayerStateChanged, each controller visibility change hides the controller again, and all
    /// other events are ignored.
    /// </summary>
    public class PlayerListener : Java.Lang.Object, PlayerControlView.IVisibilityListener, Com.Google.Android.Exoplayer2.IPlayerEventListener
    {
        public interface IPlayerEventListener
        {
            void PlayerStateChanged(bool isPlaying, int playbackState);
        }

        #region Fields

        readonly PlayerView videoView;
        readonly IPlayerEventListener playerEvents;

        #endregion

        #region Constructors

        /// <summary>
        /// Fields stay null here, and the null-conditional calls below make such an instance do
        /// nothing.
        /// </summary>
        public PlayerListener(IntPtr javaReference, JniHandleOwnership transfer)
        {
        }

        public PlayerListener(PlayerView playerView, IPlayerEventListener events)
        {
            videoView = playerView;
            playerEvents = events;
        }

        #endregion

        #region IVisibilityListener impl

        public void OnVisibilityChange(int visibility)
        {
            videoView?.HideController();
        }

        #endregion

        #region IPlayerEventListener impl

        public void OnPlayerStateChanged(bool playWhenReady, int playbackState)
        {
            // playWhenReady is passed through as isPlaying, whatever the playback state.
            playerEvents?.PlayerStateChanged(playWhenReady, playbackState);
        }

        public void OnLoadingChanged(bool isLoading)
        {
        }

        public void OnPlaybackParametersChanged(Com.Google.Android.Exoplayer2.PlaybackParameters parameters)
        {
        }

        public void OnPlayerError(Com.Google.Android.Exoplayer2.ExoPlaybackException error)
        {
        }

        public void OnPositionDiscontinuity(int reason)
        {
        }

        public void OnRepeatModeChanged(int repeatMode)
        {
        }

        public void OnSeekProcessed()
        {
        }

        public void OnShuffleModeEnabledChanged(bool shuffleModeEnabled)
        {
        }

        public void OnTimelineChanged(Com.Google.Android.Exoplayer2.Timeline timeline, Java.Lang.Object manifest, int reason)
        {
        }

        public void OnTracksChanged(Com.Google.Android.Exoplayer2.Source.TrackGroupArray ignored, Com.Google.Android.Exoplayer2.Trackselection.TrackSelectionArray trackSelections)
        {
        }

        #endregion
    }
}
