/*
 * Builds a streaming configuration, connection, stream, camera, microphone and video view through
 * their bindings and checks the calls each binding made on its Java object. Each checked list
 * starts with the constructor, written as <init> with its arguments. The setters follow in the
 * order of the object initializer, and a referenced object appears through Ref. The test then
 * drives a connection event from the Java side into a managed listener. That step needs
 * stream.Listener to have been set first, because the event is sent to the object that was passed
 * to setListener.
 */
using System.Collections.Generic;
using Android.App;
using Android.Hardware;
using Android.Runtime;
using Com.Garrefen.Streaming;
using Com.Garrefen.Streaming.Config;
using Com.Garrefen.Streaming.Event;
using Com.Garrefen.Streaming.Source;
using Com.Garrefen.Streaming.View;
using Java.Interop;
using Xunit;
using static Sybenia.Tests.Bindings.JvmLog;

namespace Sybenia.Tests.Bindings
{
    public class StreamingTests
    {
        /// <summary>
        /// Records every event it receives, in arrival order. Deriving from Java.Lang.Object is
        /// what lets it be handed to Java as the connection listener.
        /// </summary>
        sealed class Listener : Java.Lang.Object, IR5ConnectionListener
        {
            public readonly List<R5ConnectionEvent> Events = new List<R5ConnectionEvent>();

            public void OnConnectionEvent(R5ConnectionEvent e) => Events.Add(e);
        }

        [Fact]
        public void Publishes_camera_and_mic_and_hears_connection_events()
        {
            var config = new R5Configuration(R5StreamProtocol.Rtsp, "127.0.0.1", 8554, "live") { LicenseKey = "KEY-1", BundleID = "com.sybenia" };
            var connection = new R5Connection(config);
            var stream = new R5Stream(connection);
            // The Camera is created as a Java object and wrapped with TransferLocalRef, so the
            // managed wrapper takes over the local reference.
            var device = Java.Lang.Object.GetObject<Camera>(PlainJvm.NewObject("android/hardware/Camera"), JniHandleOwnership.TransferLocalRef);
            var camera = new R5Camera(device, 640, 480) { Orientation = 90, Framerate = 15, Bitrate = 750 };
            var mic = new R5Microphone { BitRate = 32 };
            var listener = new Listener();
            stream.AttachCamera(camera);
            stream.AttachMic(mic);
            stream.Listener = listener;
            stream.Publish("show-42", R5Stream.RecordType.Live);
            var view = new R5VideoView(new Activity());
            view.AttachStream(stream);

            // The configuration's setters are expected in initializer order, with LicenseKey
            // before BundleID.
            Assert.Equal(new[] { "<init>(" + Ref(R5StreamProtocol.Rtsp) + ", 127.0.0.1, 8554, live)", "setLicenseKey(KEY-1)", "setBundleID(com.sybenia)" },
                On(config.Handle));
            Assert.Equal(new[] { "<init>(" + Ref(config) + ")" }, On(connection.Handle));
            Assert.Equal(new[] { "<init>(" + Ref(device) + ", 640, 480)", "setOrientation(90)", "setFramerate(15)", "setBitrate(750)" }, On(camera.Handle));
            Assert.Equal(new[] { "<init>()", "setBitRate(32)" }, On(mic.Handle));
            Assert.Equal(new[]
            {
                "<init>(" + Ref(connection) + ")",
                "attachCamera(" + Ref(camera) + ")",
                "attachMic(" + Ref(mic) + ")",
                "setListener(" + Ref(listener) + ")",
                "publish(show-42, " + Ref(R5Stream.RecordType.Live) + ")",
            }, On(stream.Handle));
            // Only index 1 of the view's log is checked, so whatever the view logs first is not
            // pinned down.
            Assert.Equal("attachStream(" + Ref(stream) + ")", On(view.Handle)[1]);

            // The SDK raises an event on the listener it was given; it reaches managed code as the enum constant.
            var connected = R5ConnectionEvent.Connected;
            // The message field is set on the shared Connected constant itself, which is why
            // heard.Message reads it back below.
            PlainJvm.SetField(connected.Handle, "message", JNIEnv.NewString("NetConnection.Connect.Success"));
            // Argument recovers the Java object that was passed to setListener, and
            // onConnectionEvent is invoked on it with its JNI signature, as the SDK would invoke
            // it.
            PlainJvm.CallFromJava(Argument(stream.Handle, "setListener"), "onConnectionEvent",
                "(Lcom/garrefen/streaming/event/R5ConnectionEvent;)V", connected);

            var heard = Assert.Single(listener.Events);
            // Same, not Equal: the event must arrive as the very Connected instance rather than as
            // a new wrapper.
            Assert.Same(R5ConnectionEvent.Connected, heard);
            Assert.NotSame(R5ConnectionEvent.Disconnected, heard);
            Assert.Equal("NetConnection.Connect.Success", heard.Message);
        }
    }
}
