/*
 * Wraps the Java stream object so C# can build it over an R5Connection, attach a camera and a
 * microphone, publish or play a stream by name, and receive connection events. The wrapper
 * enforces no order between these calls; each method forwards to Java through the shared _members
 * table, and ordering is left to the Java side. String arguments are copied into Java strings for
 * the length of one call and released in finally blocks, while object arguments pass their
 * existing handles, with null sent as a null reference. The nested RecordType and StreamMode wrap
 * Java enums through member tables of their own.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming {
	/// <summary>
	/// A stream over an R5Connection: it publishes the attached camera and microphone under a
	/// name, or plays a named stream, and tells its Listener what happens.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']"
	[global::Android.Runtime.Register ("com/garrefen/streaming/R5Stream", DoNotGenerateAcw=true)]
	public class R5Stream : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/field[@name='LOG_LEVEL_DEBUG']"
		[Register ("LOG_LEVEL_DEBUG")]
		public const int LogLevelDebug = (int) 3;

		/// <summary>
		/// Member table for com/garrefen/streaming/R5Stream; the nested enums keep separate tables
		/// because each is its own Java class, named with $ for nesting.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/R5Stream", typeof (R5Stream));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java stream, for example one returned from a
		/// Java call.
		/// </summary>
		protected R5Stream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/constructor[@name='R5Stream' and count(parameter)=1 and parameter[1][@type='com.garrefen.streaming.R5Connection']]"
		[Register (".ctor", "(Lcom/garrefen/streaming/R5Connection;)V", "")]
		public unsafe R5Stream (global::Com.Garrefen.Streaming.R5Connection connection) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/garrefen/streaming/R5Connection;)V";
			// Skips creation when a handle is already set, so this peer is bound to only one Java
			// stream.
			if (Handle != IntPtr.Zero)
				return;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null connection is sent to Java as a null reference; any check is left to the Java
			// constructor.
			__args [0] = new JniArgumentValue ((connection == null) ? IntPtr.Zero : connection.Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Gets the same argument block as StartCreateInstance, so the (R5Connection)
			// constructor receives the connection whichever of the two steps runs it.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		public unsafe global::Com.Garrefen.Streaming.Media.R5AudioController AudioController {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/method[@name='getAudioController' and count(parameter)=0]"
			[Register ("getAudioController", "()Lcom/garrefen/streaming/media/R5AudioController;", "")]
			get {
				const string __id = "getAudioController.()Lcom/garrefen/streaming/media/R5AudioController;";
				// Asks Java for its current controller on every get; GetObject wraps the returned
				// reference in a managed peer, and the result is null when Java returns null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.R5AudioController> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/method[@name='setAudioController' and count(parameter)=1 and parameter[1][@type='com.garrefen.streaming.media.R5AudioController']]"
			[Register ("setAudioController", "(Lcom/garrefen/streaming/media/R5AudioController;)V", "")]
			set {
				const string __id = "setAudioController.(Lcom/garrefen/streaming/media/R5AudioController;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null controller is sent as a null reference; otherwise the controller's
				// existing handle is passed, not a copy.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The object the server's remote calls are made on.
		/// </summary>
		public unsafe global::Java.Lang.Object Client {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/method[@name='setClient' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("setClient", "(Ljava/lang/Object;)V", "")]
			set {
				const string __id = "setClient.(Ljava/lang/Object;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Takes any Java.Lang.Object, including a C# object derived from it, and passes
				// that object's handle; null passes a null reference.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The listener the stream's connection events go to; null removes it.
		/// </summary>
		public unsafe global::Com.Garrefen.Streaming.Event.IR5ConnectionListener Listener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.garrefen.streaming.event.R5ConnectionListener']]"
			[Register ("setListener", "(Lcom/garrefen/streaming/event/R5ConnectionListener;)V", "")]
			set {
				const string __id = "setListener.(Lcom/garrefen/streaming/event/R5ConnectionListener;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener must be a Java.Lang.Object, so that Java can call it back.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Read-only: each get returns whatever video source Java holds at that moment, wrapped by
		/// GetObject, or null.
		/// </summary>
		public unsafe global::Com.Garrefen.Streaming.Source.R5VideoSource VideoSource {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/method[@name='getVideoSource' and count(parameter)=0]"
			[Register ("getVideoSource", "()Lcom/garrefen/streaming/source/R5VideoSource;", "")]
			get {
				const string __id = "getVideoSource.()Lcom/garrefen/streaming/source/R5VideoSource;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5VideoSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/method[@name='attachCamera' and count(parameter)=1 and parameter[1][@type='com.garrefen.streaming.source.R5VideoSource']]"
		[Register ("attachCamera", "(Lcom/garrefen/streaming/source/R5VideoSource;)V", "")]
		public unsafe void AttachCamera (global::Com.Garrefen.Streaming.Source.R5VideoSource camera)
		{
			const string __id = "attachCamera.(Lcom/garrefen/streaming/source/R5VideoSource;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null camera is sent to Java as a null reference.
			__args [0] = new JniArgumentValue ((camera == null) ? IntPtr.Zero : camera.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/method[@name='attachMic' and count(parameter)=1 and parameter[1][@type='com.garrefen.streaming.source.R5Microphone']]"
		[Register ("attachMic", "(Lcom/garrefen/streaming/source/R5Microphone;)V", "")]
		public unsafe void AttachMic (global::Com.Garrefen.Streaming.Source.R5Microphone microphone)
		{
			const string __id = "attachMic.(Lcom/garrefen/streaming/source/R5Microphone;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null microphone is sent to Java as a null reference.
			__args [0] = new JniArgumentValue ((microphone == null) ? IntPtr.Zero : microphone.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/method[@name='publish' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.garrefen.streaming.R5Stream.RecordType']]"
		[Register ("publish", "(Ljava/lang/String;Lcom/garrefen/streaming/R5Stream$RecordType;)V", "")]
		public unsafe void Publish (string streamName, global::Com.Garrefen.Streaming.R5Stream.RecordType type)
		{
			const string __id = "publish.(Ljava/lang/String;Lcom/garrefen/streaming/R5Stream$RecordType;)V";
			// NewString copies the name into a Java string held as a local reference; a null name
			// gives a null reference.
			IntPtr native_streamName = JNIEnv.NewString (streamName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_streamName);
				// The record type goes as its Java enum handle, for example RecordType.Live; null
				// sends a null reference.
				__args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : type.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference in finally frees it even when the Java call throws,
				// so repeated calls don't fill the local reference table.
				JNIEnv.DeleteLocalRef (native_streamName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/method[@name='play' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("play", "(Ljava/lang/String;)V", "")]
		public unsafe void Play (string streamName)
		{
			const string __id = "play.(Ljava/lang/String;)V";
			// The same string handling as Publish: a local Java copy of the name that lives only
			// for this call.
			IntPtr native_streamName = JNIEnv.NewString (streamName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_streamName);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Freed in finally, whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_streamName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/method[@name='setLogLevel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLogLevel", "(I)V", "")]
		public unsafe void SetLogLevel (int level)
		{
			const string __id = "setLogLevel.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The level is passed as a plain int; LogLevelDebug (3) is the only level this class
			// names, and nothing checks the range here.
			__args [0] = new JniArgumentValue (level);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "")]
		public unsafe void Stop ()
		{
			// Stops the Java stream; this C# peer stays undisposed and keeps its handle.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stop.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream']/method[@name='removeListener' and count(parameter)=0]"
		[Register ("removeListener", "()V", "")]
		public unsafe void RemoveListener ()
		{
			// A separate Java call besides setting Listener to null.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeListener.()V", this, null);
		}

		/// <summary>
		/// Whether a published stream is kept on the server (Append) or only sent live (Live).
		/// </summary>
		// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream.RecordType']"
		[global::Android.Runtime.Register ("com/garrefen/streaming/R5Stream$RecordType", DoNotGenerateAcw=true)]
		public sealed class RecordType : global::Java.Lang.Enum {

			[Register ("Append")]
			public static global::Com.Garrefen.Streaming.R5Stream.RecordType Append {
				// Reads the Java constant Append by name and descriptor, as the R5ConnectionEvent
				// constants are read.
				get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5Stream.RecordType> (_members.StaticFields.GetObjectValue ("Append.Lcom/garrefen/streaming/R5Stream$RecordType;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("Live")]
			public static global::Com.Garrefen.Streaming.R5Stream.RecordType Live {
				// Reads the Java constant Live in the same way; a misspelled key would fail at run
				// time.
				get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5Stream.RecordType> (_members.StaticFields.GetObjectValue ("Live.Lcom/garrefen/streaming/R5Stream$RecordType;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			/// <summary>
			/// RecordType's own table, keyed by the nested class name R5Stream$RecordType, so its
			/// field lookups never resolve against R5Stream.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/R5Stream$RecordType", typeof (RecordType));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so RecordType values come only from the runtime wrapping Java constants.
			/// </summary>
			internal RecordType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// What an R5VideoView made for a stream is used for.
		/// </summary>
		// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Stream.StreamMode']"
		[global::Android.Runtime.Register ("com/garrefen/streaming/R5Stream$StreamMode", DoNotGenerateAcw=true)]
		public sealed class StreamMode : global::Java.Lang.Enum {

			/// <summary>
			/// StreamMode binds no constants here, so C# gets its values only when the runtime
			/// wraps Java references through the constructor below.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/R5Stream$StreamMode", typeof (StreamMode));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so C# code can't create StreamMode values of its own.
			/// </summary>
			internal StreamMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
