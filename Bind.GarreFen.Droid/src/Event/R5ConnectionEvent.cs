/*
 * Exposes the constants of a Java enum, and one instance field, to C# through JNI. Each static
 * property reads a static field of the Java class by name and type descriptor through the shared
 * _members table, then hands the returned local reference to GetObject, which wraps it in a
 * managed peer. Message reads an instance field of the Java object behind this peer in the same
 * way and turns the Java string into a C# string. The JniPeerMembers, ThresholdClass and
 * ThresholdType overrides tie every one of these lookups to this single Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming.Event {
	/// <summary>
	/// What a connection or stream tells its R5ConnectionListener. The values are Java enum
	/// constants: each read gives the peer of the same Java object, so they compare with ==.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.event']/class[@name='R5ConnectionEvent']"
	[global::Android.Runtime.Register ("com/garrefen/streaming/event/R5ConnectionEvent", DoNotGenerateAcw=true)]
	public sealed class R5ConnectionEvent : global::Java.Lang.Enum {
		/// <summary>
		/// The key joins the Java field name and its JNI type descriptor with a dot, and
		/// GetObjectValue finds the static field by it, so a Java constant that is renamed or
		/// retyped makes this read fail at run time, not at build time.
		/// </summary>
		[Register ("AUDIO_MUTE")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent AudioMute {
			// TransferLocalRef gives the local reference to GetObject, which releases it once the
			// peer is found or made, so the reference must not be deleted again here.
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("AUDIO_MUTE.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("AUDIO_UNMUTE")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent AudioUnmute {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("AUDIO_UNMUTE.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("BUFFER_FLUSH_EMPTY")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent BufferFlushEmpty {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("BUFFER_FLUSH_EMPTY.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("BUFFER_FLUSH_START")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent BufferFlushStart {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("BUFFER_FLUSH_START.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("CLOSE")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent Close {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("CLOSE.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("CONNECTED")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent Connected {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("CONNECTED.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("DISCONNECTED")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent Disconnected {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("DISCONNECTED.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("ERROR")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent Error {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("ERROR.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("LICENSE_ERROR")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent LicenseError {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("LICENSE_ERROR.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("LICENSE_VALID")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent LicenseValid {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("LICENSE_VALID.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("NET_STATUS")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent NetStatus {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("NET_STATUS.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("START_STREAMING")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent StartStreaming {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("START_STREAMING.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("STOP_STREAMING")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent StopStreaming {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("STOP_STREAMING.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("TIMEOUT")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent Timeout {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("TIMEOUT.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("VIDEO_MUTE")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent VideoMute {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("VIDEO_MUTE.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("VIDEO_RENDER_START")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent VideoRenderStart {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("VIDEO_RENDER_START.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("VIDEO_UNMUTE")]
		public static global::Com.Garrefen.Streaming.Event.R5ConnectionEvent VideoUnmute {
			get { return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5ConnectionEvent> (_members.StaticFields.GetObjectValue ("VIDEO_UNMUTE.Lcom/garrefen/streaming/event/R5ConnectionEvent;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// The text the SDK put on the event when it raised it, such as a status or error message.
		/// </summary>
		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming.event']/class[@name='R5ConnectionEvent']/field[@name='message']"
		[Register ("message")]
		public string Message {
			get {
				// The descriptor Ljava/lang/String; must match the Java field's declared type, or
				// the lookup by this key fails.
				const string __id = "message.Ljava/lang/String;";
				// Reads the field from the Java object behind this peer on every get, so each read
				// crosses JNI and sees the current Java value; nothing is cached on the C# side.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetString takes over and releases the local reference; when the Java field holds
				// null the handle is zero and the result is null, so callers should allow for a
				// null Message.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// One member table for the Java class, shared by every property here; it resolves and
		/// keeps field IDs under their string keys, so each key must match the Java class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/event/R5ConnectionEvent", typeof (R5ConnectionEvent));

		/// <summary>
		/// Returning this class's own table makes lookups done by the base Java.Lang.Object and
		/// Enum code resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell a call on this exact type from one
		/// on a managed subclass; as the class is sealed, it only ever matches itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only the runtime makes instances, by wrapping a Java reference it already
		/// holds; C# code can't create new enum values.
		/// </summary>
		internal R5ConnectionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
