// Stand-in for ExoPlayer's player (Com.Google.Android.Exoplayer2, the 2.8/2.9 binding): it plays nothing. It keeps its
// media source, play-when-ready, state, position and duration, and tells its listeners, as ExoPlayer does, on the
// thread it was made on (its SynchronizationContext; at once when there is none). A prepared source loads only if
// StandInMedia serves its URI (with its duration); else the player fails with a source error. Seeking to the end ends
// the playback; seeking back makes it ready again.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Trackselection;

namespace Com.Google.Android.Exoplayer2
{
    /// <summary>The media the stand-in player can load: URI to duration (ms), as a host or test serves them.</summary>
    public static class StandInMedia
    {
        static readonly ConcurrentDictionary<string, long> durations = new ConcurrentDictionary<string, long>();

        public static void Serve(string uri, long durationMs) => durations[uri] = durationMs;

        internal static bool TryGet(string uri, out long durationMs) => durations.TryGetValue(uri, out durationMs);
    }

    public static class ExoPlayerFactory
    {
        public static SimpleExoPlayer NewSimpleInstance(Context context, DefaultTrackSelector trackSelector) => new SimpleExoPlayer();
    }

    public partial class SimpleExoPlayer : Java.Lang.Object
    {
        public const int StateIdle = 1;
        public const int StateBuffering = 2;
        public const int StateReady = 3;
        public const int StateEnded = 4;

        readonly SynchronizationContext thread = SynchronizationContext.Current;
        readonly List<IPlayerEventListener> listeners = new List<IPlayerEventListener>();
        readonly List<Video.IVideoListener> videoListeners = new List<Video.IVideoListener>();
        readonly object sync = new object();
        bool playWhenReady;
        long position;

        internal SimpleExoPlayer()
        {
        }

        public IMediaSource MediaSource { get; private set; }

        public int PlaybackState { get; private set; } = StateIdle;

        /// <summary>In ms; C.TimeUnset until a source is loaded.</summary>
        public long Duration { get; private set; } = C.TimeUnset;

        public long CurrentPosition => Interlocked.Read(ref position);

        /// <summary>A loaded source is loaded whole.</summary>
        public long BufferedPosition => PlaybackState >= StateReady ? Duration : 0;

        public int BufferedPercentage => PlaybackState >= StateReady ? 100 : 0;

        public bool PlayWhenReady
        {
            get => playWhenReady;
            set
            {
                lock (sync)
                {
                    if (playWhenReady != value)
                    {
                        playWhenReady = value;
                        NotifyState();
                    }
                }
            }
        }

        public void AddListener(IPlayerEventListener listener) => listeners.Add(listener);

        public void RemoveListener(IPlayerEventListener listener) => listeners.Remove(listener);

        public void AddVideoListener(Video.IVideoListener listener) => videoListeners.Add(listener);

        public void RemoveVideoListener(Video.IVideoListener listener) => videoListeners.Remove(listener);

        public void Prepare(IMediaSource mediaSource)
        {
            lock (sync)
            {
                MediaSource = mediaSource;
                position = 0;
                SetState(StateBuffering);
                if (StandInMedia.TryGet(mediaSource.Uri.ToString(), out var duration))
                {
                    Duration = duration;
                    SetState(StateReady);
                }
                else
                {
                    var error = new ExoPlaybackException("Source error: " + mediaSource.Uri);
                    Notify(l => l.OnPlayerError(error));
                    SetState(StateIdle);
                }
            }
        }

        public void SeekTo(long positionMs)
        {
            lock (sync)
            {
                if (PlaybackState < StateReady)
                {
                    return;
                }

                Interlocked.Exchange(ref position, Math.Max(0, Math.Min(positionMs, Duration)));
                Notify(l => l.OnSeekProcessed());
                SetState(position >= Duration ? StateEnded : StateReady);
            }
        }

        /// <summary>Lets go of the source and the listeners; nothing is told after it.</summary>
        public void Release()
        {
            lock (sync)
            {
                listeners.Clear();
                videoListeners.Clear();
                MediaSource = null;
                PlaybackState = StateIdle;
            }
        }

        void SetState(int state)
        {
            if (PlaybackState != state)
            {
                PlaybackState = state;
                NotifyState();
            }
        }

        void NotifyState()
        {
            var (ready, state) = (playWhenReady, PlaybackState);
            Notify(l => l.OnPlayerStateChanged(ready, state));
        }

        void Notify(Action<IPlayerEventListener> call)
        {
            void Run()
            {
                foreach (var listener in listeners.ToArray())
                {
                    call(listener);
                }
            }

            if (thread == null)
            {
                Run();
            }
            else
            {
                thread.Post(_ => Run(), null);
            }
        }

        /// <summary>The older name of the video listener.</summary>
        public interface IVideoListener : Video.IVideoListener
        {
        }
    }

    public interface IPlayerEventListener
    {
        void OnPlayerStateChanged(bool playWhenReady, int playbackState);

        void OnPlayerError(ExoPlaybackException error);

        void OnSeekProcessed();
    }

    public partial class ExoPlaybackException : Java.Lang.Exception
    {
        internal ExoPlaybackException(string message)
            : base(message)
        {
        }
    }

    public partial class PlaybackParameters : Java.Lang.Object
    {
    }

    public partial class Timeline : Java.Lang.Object
    {
    }

    public static class C
    {
        public const int TypeDash = 0;
        public const int TypeSs = 1;
        public const int TypeHls = 2;
        public const int TypeOther = 3;
        public const long TimeUnset = long.MinValue + 1;
    }
}

namespace Com.Google.Android.Exoplayer2.Video
{
    public interface IVideoListener
    {
        void OnRenderedFirstFrame();

        void OnVideoSizeChanged(int width, int height, int unappliedRotationDegrees, float pixelWidthHeightRatio);
    }
}

namespace Com.Google.Android.Exoplayer2.Util
{
    public static class Util
    {
        public static string GetUserAgent(Context context, string applicationName) => applicationName + " (Linux;Android) ExoPlayerLib/2.9.6";

        /// <summary>From the path's extension, as ExoPlayer infers it: .mpd DASH, .m3u8 HLS, .ism(l) smooth streaming.</summary>
        public static int InferContentType(global::Android.Net.Uri uri)
        {
            var path = (uri.Path ?? string.Empty).ToLowerInvariant();
            return path.EndsWith(".mpd") ? C.TypeDash
                : path.EndsWith(".m3u8") ? C.TypeHls
                : System.Text.RegularExpressions.Regex.IsMatch(path, @"\.isml?(/manifest(\(.+\))?)?$") ? C.TypeSs
                : C.TypeOther;
        }
    }
}
