/*
 * Tests of the Red5 streaming service against the Java SDK. Each Java object's recorded calls are
 * read back with JvmLog's On, Argument and PeerOf. The constructor resolves the service, gives it
 * a FrameLayout as a possible root view, and configures connection, video and camera. It also
 * collects every state change into states. Stream finds the SDK stream that this test's name was
 * published or played under. Raise plays the Java side calling the listener the service registered
 * on that stream. The tests follow publishing, subscribing, stopping, going to the background and
 * back, camera swaps, a missing root view and a refused connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Runtime;
using Android.Widget;
using Com.Garrefen.Streaming;
using Com.Garrefen.Streaming.Event;
using Com.Garrefen.Streaming.Source;
using Com.Garrefen.Streaming.View;
using Java.Interop;
using Sybenia.Mobile;
using Sybenia.Mobile.Core.Services.Streaming.Red5;
using Sybenia.Mobile.Core.ServicesPlatform.LiveStream;
using Sybenia.Mobile.Droid.Services.Red5;
using Xunit;
using static Sybenia.Tests.Bindings.JvmLog;
using static Sybenia.Tests.XForms.XFormsFixture;

namespace Sybenia.Tests.Droid.Sdks
{
    [Collection("XForms")]
    public class LiveStreamTests : SdkTest
    {
        /// <summary>
        /// JNI signature of onConnectionEvent: one R5ConnectionEvent argument and a void return.
        /// CallFromJava needs it to find the listener method.
        /// </summary>
        const string ListenerSignature = "(Lcom/garrefen/streaming/event/R5ConnectionEvent;)V";

        /// <summary>
        /// A unique name lets Stream's Single find only this test's publish or play call in the
        /// shared log.
        /// </summary>
        readonly string name = "show-" + Guid.NewGuid().ToString("N");
        readonly IRed5Service red5;
        readonly FrameLayout root;
        /// <summary>
        /// A plain list is enough because the assertions read states right after Raise returns,
        /// which shows the handler runs during Raise on the test's thread.
        /// </summary>
        readonly List<StreamStateChangedArgs> states = new List<StreamStateChangedArgs>();

        public LiveStreamTests()
        {
            red5 = FabIoC.Service<IRed5Service>();
            root = new FrameLayout(Activity);
            red5.InitializeConfiguration(
                new Red5Connection { Host = "127.0.0.1", Port = 8554, ContextName = "live", LicenseKey = "KEY-1", BundleId = "com.sybenia" },
                new Red5Video { BufferTime = 0.5f, StreamBufferTime = 2, FPSViewPreffered = 15, AudioBitrate = 32, AudioSampleRate = 44100 },
                new Red5Camera { Width = 640, Height = 480, Bitrate = 750 });
            // Subscribed last, after configuration, so states holds only the changes that the
            // tests' own actions cause.
            red5.LiveStreamStateChanged += (sender, e) => states.Add(e);
        }

        /// <summary>The stream the SDK was asked to publish or play under this test's name.</summary>
        IntPtr Stream(string member) => PlainJvm.Calls.Single(c => c.Member == member && Equals(c.Args[0], name)).Self;

        /// <summary>The Java side tells the stream's listener of an event, with its message.</summary>
        static void Raise(IntPtr stream, R5ConnectionEvent e, string message = null)
        {
            // The message is written straight into the Java event's field before it is dispatched,
            // as the SDK would fill it.
            PlainJvm.SetField(e.Handle, "message", JNIEnv.NewString(message));
            // Argument returns the object the service passed to setListener on this stream, and
            // that object receives the event.
            PlainJvm.CallFromJava(Argument(stream, "setListener"), "onConnectionEvent", ListenerSignature, e);
        }

        [Fact]
        public async Task Publishes_the_camera_under_the_stream_name_follows_its_connection_events_and_stops()
        {
            red5.SetRootView(root);
            await red5.ExecuteStreamAsync(StreamBehaviorType.Publish, name);

            var stream = Stream("publish");
            // Each recorded call is cut at its first '(' so only the order of members is compared.
            // The audio controller and the listener are set before the camera and mic are
            // attached, and publish comes last.
            Assert.Equal(
                new[] { "<init>", "getAudioController", "setAudioController", "getAudioController", "setListener", "attachCamera", "attachMic", "publish" },
                On(stream).Select(c => c.Substring(0, c.IndexOf('('))));
            // The stream is published live under the test's name.
            Assert.Equal("publish(" + name + ", " + Ref(R5Stream.RecordType.Live) + ")", On(stream).Last());
            var camera = Argument(stream, "attachCamera");
            Assert.IsType<R5Camera>(PlainJvm.PeerOf(camera));
            // Skip(1) drops the camera's constructor. The frame rate 15 comes from
            // FPSViewPreffered and the bitrate 750 from Red5Camera.
            Assert.Equal(new[] { "setOrientation(" + CameraManager.Instance.CamOrientation + ")", "setFramerate(15)", "setBitrate(750)" }, On(camera).Skip(1));
            // The camera's first call carries the device as its first argument. That device's last
            // call is startPreview, so the preview is running when publishing starts.
            Assert.Equal("startPreview()", On((IntPtr)PlainJvm.Calls.First(c => c.Self == camera).Args[0]).Last());
            // Exactly one view is added to the root, an R5VideoView that the stream is attached
            // to.
            var view = Assert.IsType<R5VideoView>(Assert.Single(Enumerable.Range(0, root.ChildCount).Select(root.GetChildAt)));
            Assert.Contains("attachStream(@" + stream + ")", On(view.Handle));
            Assert.Equal(StreamBehaviorType.Publish, red5.CurrentStreamBehaviorState);

            // StartStreaming gives Pending and marks the service connected.
            Raise(stream, R5ConnectionEvent.StartStreaming);
            Assert.Equal((StreamState.Pending, true), (red5.CurrentStreamState, red5.IsConnected));
            // The message ends with a space, and the state records it trimmed, as NotifyPublish.
            Raise(stream, R5ConnectionEvent.NetStatus, "NetStream.Play.PublishNotify ");
            Raise(stream, R5ConnectionEvent.Close);
            Assert.Equal((StreamState.Disconnected, false), (red5.CurrentStreamState, red5.IsConnected));
            Assert.Equal(
                new[] { (StreamState.Pending, (string)null), (StreamState.NotifyPublish, "NetStream.Play.PublishNotify"), (StreamState.Disconnected, null) },
                states.Select(s => (s.State, s.Message)));

            await red5.ExecuteStreamAsync(StreamBehaviorType.Stop);

            // The camera and microphone sources are let go of; the view leaves the page.
            Assert.All(new[] { camera, Argument(stream, "attachMic") }, source => Assert.Null(PlainJvm.PeerOf(source)));
            Assert.Equal(0, root.ChildCount);
        }

        [Fact]
        public async Task Subscribes_to_a_stream_and_stops_it()
        {
            red5.SetRootView(root);
            await red5.ExecuteStreamAsync(StreamBehaviorType.Subscribe, name);

            // The Subscribe state is set after ExecuteStreamAsync returns, so the test waits for
            // it.
            Assert.True(await WaitUntil(() => red5.CurrentStreamBehaviorState == StreamBehaviorType.Subscribe));
            var stream = Stream("play");
            // The first five calls on the stream are skipped. Then the log level is set, the
            // service itself becomes the client, and the name is played.
            Assert.Equal(new[] { "setLogLevel(3)", "setClient(@" + ((Java.Lang.Object)red5).Handle + ")", "play(" + name + ")" }, On(stream).Skip(5));
            Assert.Equal(1, root.ChildCount);

            await red5.ExecuteStreamAsync(StreamBehaviorType.Stop);

            // Stopping comes after those eight calls: the listener is cleared, the stream stopped
            // and its listener removed.
            Assert.Equal(new[] { "setListener(null)", "getAudioController()", "stop()", "removeListener()", "getAudioController()" }, On(stream).Skip(8));
            Assert.Equal(0, root.ChildCount);
            // Stopping resets the state to Unknown and the behavior to None.
            Assert.Equal((StreamState.Unknown, StreamBehaviorType.None), (red5.CurrentStreamState, red5.CurrentStreamBehaviorState));
        }

        [Fact]
        public async Task A_stream_let_go_in_the_background_plays_again_in_the_foreground()
        {
            var service = (Red5Service)red5;
            service.SetRootView(root);
            await red5.ExecuteStreamAsync(StreamBehaviorType.Subscribe, name);
            Assert.True(await WaitUntil(() => red5.CurrentStreamBehaviorState == StreamBehaviorType.Subscribe));

            // Going to the background stops the stream. Coming back plays the same name again, so
            // play has been called twice by the end.
            service.WentOnBackground();
            Assert.True(await WaitUntil(() => red5.CurrentStreamBehaviorState == StreamBehaviorType.None));
            service.WentOnForeground();

            Assert.True(await WaitUntil(() => PlainJvm.Calls.Count(c => c.Member == "play" && Equals(c.Args[0], name)) == 2));
        }

        [Fact]
        public async Task Swapping_hands_the_other_device_camera_to_the_broadcast()
        {
            red5.SetRootView(root);
            await red5.ExecuteStreamAsync(StreamBehaviorType.Publish, name);
            var camera = Argument(Stream("publish"), "attachCamera");
            // The camera facing is read before the swap so the test can expect the other one
            // afterwards.
            var before = CameraManager.Instance.Status;
            var flipped = new List<CameraType>();
            red5.CameraFlipped += (sender, type) => flipped.Add(type);

            await red5.SwapCameraAsync();

            var other = before == CameraType.FrontFace ? CameraType.BackFace : CameraType.FrontFace;
            Assert.Equal(new[] { other }, flipped);
            Assert.Equal(other, CameraManager.Instance.Status);
            var device = (IntPtr)PlainJvm.Calls.First(c => c.Self == camera).Args[0];
            // The old device is stopped and released after its preview. The device from the last
            // setCamera call only starts its preview, and the orientation is set again last.
            Assert.Equal(new[] { "startPreview()", "stopPreview()", "release()" }, On(device));
            var next = (IntPtr)PlainJvm.Calls.Last(c => c.Self == camera && c.Member == "setCamera").Args[0];
            Assert.Equal(new[] { "startPreview()" }, On(next));
            Assert.Equal("setOrientation(" + CameraManager.Instance.CamOrientation + ")", On(camera).Last());
        }

        [Fact]
        public async Task Nothing_is_published_without_a_view_to_show_it_in()
        {
            // SetRootView is not called, so nothing is published and the behavior stays None.
            await red5.ExecuteStreamAsync(StreamBehaviorType.Publish, name);

            Assert.DoesNotContain(PlainJvm.Calls, c => c.Member == "publish" && Equals(c.Args[0], name));
            Assert.Equal(StreamBehaviorType.None, red5.CurrentStreamBehaviorState);
        }

        [Fact]
        public async Task A_refused_connection_ends_the_broadcast_unpublished()
        {
            red5.SetRootView(root);
            await red5.ExecuteStreamAsync(StreamBehaviorType.Publish, name);

            Raise(Stream("publish"), R5ConnectionEvent.Error, "connection refused");

            // The Error event gives a single state that carries the message. The move to
            // NotifyUnpublish comes later, so the test waits for it.
            Assert.Equal((StreamState.Error, "connection refused"), (states.Single().State, states.Single().Message));
            Assert.True(await WaitUntil(() => red5.CurrentStreamState == StreamState.NotifyUnpublish));
        }
    }
}
