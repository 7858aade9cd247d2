/*
 * Tests that drive XVideoView through XVideoViewRenderer in a MainActivity, and check both the
 * ExoPlayer underneath and the events the view raises. The constructor registers the two media
 * addresses with StandInMedia and subscribes to the view's events before anything is shown, so
 * that the first states are not missed. Renderer creation and property changes go through OnMain,
 * while waits and seeks run on the test's thread. Show must run before Player is read, because
 * Player reaches the player through the renderer. Each test ends by disposing the renderer on the
 * main thread.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Media;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Source.Dash;
using Com.Google.Android.Exoplayer2.UI;
using Sybenia.Mobile.Core.XControls;
using Sybenia.Mobile.Droid;
using Sybenia.Mobile.Droid.Renderers.Controls.XControls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static Sybenia.Tests.XForms.XFormsFixture;

namespace Sybenia.Tests.Droid.Renderers
{
    /// <summary>
    /// The video view in the app's window. As on Android, the renderer and its player live on the main thread (the
    /// player tells it there); the stand-in player plays nothing, so its position moves only by seeking.
    /// </summary>
    [Collection("XForms")]
    public class VideoTests
    {
        /// <summary>
        /// Serve is given 59400 for this source, and the first test reads it back as a duration of
        /// 59, the whole seconds.
        /// </summary>
        const string Dash = "http://127.0.0.1:8080/v/show.mpd";
        const string Clip = "http://127.0.0.1:8080/v/clip.mp4";

        readonly MainActivity activity = new MainActivity();
        readonly XVideoView video = new XVideoView { _AutoPlay = true };
        /// <summary>
        /// Handlers may run on the main thread while WaitUntil reads from the test's thread, so
        /// concurrent queues hold the events.
        /// </summary>
        readonly ConcurrentQueue<string> told = new ConcurrentQueue<string>();
        readonly ConcurrentQueue<InitState> inits = new ConcurrentQueue<InitState>();
        /// <summary>
        /// Stays null until Show assigns it, so Player throws if read before Show.
        /// </summary>
        XVideoViewRenderer renderer;

        public VideoTests()
        {
            Forms.Init(activity, null);
            StandInMedia.Serve(Dash, 59400);
            StandInMedia.Serve(Clip, 5000);
            // Subscribed before Show so the Initializing and Ready states raised when a source is
            // first loaded are recorded in order.
            video.InitStateChanged += (s, e) => inits.Enqueue(e);
            video.PlaybackStateChanged += (s, e) => told.Enqueue(e.ToString());
        }

        static Task OnMain(Action action) => Device.InvokeOnMainThreadAsync(action);

        /// <summary>
        /// The renderer's control holds a PlayerView as its first child, and that view owns the
        /// SimpleExoPlayer.
        /// </summary>
        SimpleExoPlayer Player => ((PlayerView)renderer.Control.GetChildAt(0)).Player;

        async Task Show()
        {
            await OnMain(() =>
            {
                // Creating the renderer, putting it in the window and resuming all happen in one
                // main-thread call, so the player is built on the thread it is used from.
                renderer = (XVideoViewRenderer)Platform.CreateRendererWithContext(video, activity);
                activity.SetContentView(renderer);
                activity.DispatchPostResume();
            });
        }

        [Fact]
        public async Task AVideoPlaysItsSourceAsAskedTellsWhereItIsAndWhenItHasFinished()
        {
            await Show();
            await OnMain(() => video._Source = Dash);

            // _AutoPlay is true, so setting the source alone starts playback without a call to
            // Play.
            Assert.True(await WaitUntil(() => told.Contains("Playing")));
            Assert.Equal(Dash, Assert.IsType<DashMediaSource>(Player.MediaSource).Uri.ToString());
            // 59400 gives a duration of 59, and playback starts at position 0.
            Assert.Equal((59d, 0d), (video._Duration, video._Position));
            Assert.Equal(new[] { InitState.Initializing, InitState.Ready }, inits);

            await OnMain(video.Pause);
            Assert.True(await WaitUntil(() => told.Last() == "Paused"));
            await OnMain(() => video.SetVolume(7.6f));
            await OnMain(video.Play);
            // The seek to 30.7 s shows up as a _Position of 30, so the position drops its
            // fraction.
            await video.SeekAsync(TimeSpan.FromSeconds(30.7));
            Assert.True(await WaitUntil(() => video._Position == 30));
            Assert.True(Player.PlayWhenReady);
            // SetVolume(7.6f) leaves the music stream at 7, with the fraction dropped.
            Assert.Equal(7, ((AudioManager)activity.GetSystemService(Context.AudioService)).GetStreamVolume(Android.Media.Stream.Music));

            await OnMain(video.Stop);
            // Stop rewinds the player to 0 and clears PlayWhenReady.
            Assert.Equal((0L, false), (Player.CurrentPosition, Player.PlayWhenReady));

            // The end is the whole seconds of the duration: at 59 s of 59.4 the video has finished.
            await video.SeekAsync(TimeSpan.FromSeconds(59));
            await OnMain(video.Play);
            Assert.True(await WaitUntil(() => told.Contains("Finished")));
            Assert.False(Player.PlayWhenReady);

            await OnMain(() => video._Source = Clip);
            // An mp4 source gets an ExtractorMediaSource, where the .mpd source got a
            // DashMediaSource.
            Assert.Equal(Clip, Assert.IsType<ExtractorMediaSource>(Player.MediaSource).Uri.ToString());
            await OnMain(renderer.Dispose);
        }

        [Fact]
        public async Task AVideoGivenItsSourceBeforeItIsShownPlaysIt()
        {
            // Set before any renderer exists and off the main thread: the renderer must pick up
            // the source when it is created.
            video._Source = Clip;
            await Show();

            Assert.True(await WaitUntil(() => told.Contains("Playing")));
            await OnMain(renderer.Dispose);
        }

        [Fact]
        public async Task AVideoGivenToAShownRendererPlaysOnANewPlayer()
        {
            await Show();
            await OnMain(() => video._Source = Dash);
            var first = Player;
            var next = new XVideoView { _AutoPlay = true, _Source = Clip };
            // The "next " prefix tells this view's events apart from those of the first view,
            // which also write to told.
            next.PlaybackStateChanged += (s, e) => told.Enqueue("next " + e);

            // SetElement on a shown renderer gives the new view its own player (checked with
            // NotSame).
            await OnMain(() => renderer.SetElement(next));

            Assert.True(await WaitUntil(() => told.Contains("next Playing")));
            Assert.NotSame(first, Player);
            Assert.Equal(Clip, Assert.IsType<ExtractorMediaSource>(Player.MediaSource).Uri.ToString());
            await OnMain(renderer.Dispose);
        }

        [Fact]
        public async Task FullScreenLetsTheScreenTurnTurnsAreToldAndHlsIsRefused()
        {
            await Show();
            var turns = new ConcurrentQueue<string>();
            video.OrientationChanging += (s, portrait) => turns.Enqueue("turning " + portrait);
            video.OrientationChanged += (s, portrait) => turns.Enqueue("turned " + portrait);

            // Set off the main thread and checked at once, so the change in requested orientation
            // happens synchronously.
            video._IsFullScreen = true;
            Assert.Equal(ScreenOrientation.Sensor, activity.RequestedOrientation);
            // A landscape configuration gives one turning and one turned event, each with portrait
            // false.
            renderer.DispatchConfigurationChanged(new Configuration { Orientation = Android.Content.Res.Orientation.Landscape });
            video._IsFullScreen = false;
            Assert.Equal(ScreenOrientation.Portrait, activity.RequestedOrientation);
            Assert.Equal(new[] { "turning False", "turned False" }, turns);

            // An .m3u8 source throws IllegalStateException, so the assertion has to run inside the
            // main-thread call.
            await OnMain(() => Assert.Throws<Java.Lang.IllegalStateException>(() => video._Source = "http://127.0.0.1:8080/v/live.m3u8"));
            await OnMain(renderer.Dispose);
        }
    }
}
