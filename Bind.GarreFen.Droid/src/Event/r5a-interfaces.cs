/*
 * Connects five Java listener interfaces to managed code over JNI, in both directions. Each
 * Invoker class wraps an existing Java object that implements one interface: its constructor
 * checks the handle's type and keeps a global reference to the object's runtime class. Its public
 * method looks up the Java method ID on first use and calls it through JNI. Its static n_ method,
 * reached through a lazily created delegate, lets a Java call land on a managed implementation.
 * The two Implementor classes are Java-visible objects that turn a listener callback into an
 * EventHandler call with a fixed sender, and array arguments are copied across the boundary both
 * ways so that writes by the callee come back to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming.Event
{
	/// <summary>
	/// Maps this managed type to the Java interface name; DoNotGenerateAcw means no Java wrapper
	/// class is produced for it, because it only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/garrefen/streaming/event/R5ConnectionListener", DoNotGenerateAcw=true)]
	internal class IR5ConnectionListenerInvoker : Java.Lang.Object, IR5ConnectionListener
	{
		/// <summary>
		/// Shared by every instance of this type; holds the Java type name together with the
		/// managed peer type that ThresholdType reports.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/garrefen/streaming/event/R5ConnectionListener", typeof (IR5ConnectionListenerInvoker));

		/// <summary>
		/// Handle of the interface class itself, not of the concrete class. Validate uses it only
		/// for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped object. It is set in the
		/// constructor, released in Dispose, and used for every method ID lookup.
		/// </summary>
		IntPtr class_ref;

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer registered for the handle, or makes one. The transfer flag
		/// states whether ownership of the JNI reference passes to the peer.
		/// </summary>
		public static IR5ConnectionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IR5ConnectionListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as an argument to the base constructor, so a handle whose Java object does not
		/// implement the interface throws InvalidCastException before any peer is set up. The
		/// message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garrefen.streaming.event.R5ConnectionListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once: zeroing it afterwards makes a second
		/// Dispose skip the delete, and then disposal continues in the base class.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which is valid only in the current JNI frame.
		/// It is promoted to a global reference so it can outlive the frame, and the local one is
		/// freed at once so it does not use up a slot in the local reference table.
		/// </summary>
		public IR5ConnectionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Kept in a static field so the delegate stays reachable while native code holds a pointer
		/// to it. It is created on first request only.
		/// </summary>
		static Delegate cb_onConnectionEvent_Lcom_garrefen_streaming_event_R5ConnectionEvent_;
		static Delegate GetOnConnectionEvent_Lcom_garrefen_streaming_event_R5ConnectionEvent_Handler ()
		{
			if (cb_onConnectionEvent_Lcom_garrefen_streaming_event_R5ConnectionEvent_ == null)
				cb_onConnectionEvent_Lcom_garrefen_streaming_event_R5ConnectionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnConnectionEvent_Lcom_garrefen_streaming_event_R5ConnectionEvent_);
			return cb_onConnectionEvent_Lcom_garrefen_streaming_event_R5ConnectionEvent_;
		}

		/// <summary>
		/// Entry point when Java calls onConnectionEvent. DoNotTransfer is used because the JNI
		/// references belong to the calling frame, so the peers made here must not delete them. The
		/// call is then dispatched through the interface to the managed implementation.
		/// </summary>
		static void n_OnConnectionEvent_Lcom_garrefen_streaming_event_R5ConnectionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garrefen.Streaming.Event.IR5ConnectionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Garrefen.Streaming.Event.R5ConnectionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnConnectionEvent (p0);
		}

		/// <summary>
		/// Cached per instance after the first call, and looked up against the concrete class in
		/// class_ref. The descriptor "(L…;)V" means one object argument and a void return.
		/// </summary>
		IntPtr id_onConnectionEvent_Lcom_garrefen_streaming_event_R5ConnectionEvent_;
		public void OnConnectionEvent (Com.Garrefen.Streaming.Event.R5ConnectionEvent p0)
		{
			if (id_onConnectionEvent_Lcom_garrefen_streaming_event_R5ConnectionEvent_ == IntPtr.Zero)
				id_onConnectionEvent_Lcom_garrefen_streaming_event_R5ConnectionEvent_ = JNIEnv.GetMethodID (class_ref, "onConnectionEvent", "(Lcom/garrefen/streaming/event/R5ConnectionEvent;)V");
			unsafe {
				// Argument block on the stack. A null event is sent as a zero handle, which Java
				// receives as null.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onConnectionEvent_Lcom_garrefen_streaming_event_R5ConnectionEvent_, __args);
			}
		}

	}

	/// <summary>
	/// Carries the single callback argument to handlers of the connection event, read-only through
	/// P0.
	/// </summary>
	public class R5ConnectionEventArgs : global::System.EventArgs
	{

		public R5ConnectionEventArgs (Com.Garrefen.Streaming.Event.R5ConnectionEvent p0)
		{
			this.p0 = p0;
		}

		Com.Garrefen.Streaming.Event.R5ConnectionEvent p0;
		public Com.Garrefen.Streaming.Event.R5ConnectionEvent P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Registered under a Java class name in the mono package. Because DoNotGenerateAcw is absent,
	/// a Java counterpart exists that forwards listener calls to this managed object.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("mono/com/garrefen/streaming/event/R5ConnectionListenerImplementor")]
	internal sealed class IR5ConnectionListenerImplementor : global::Java.Lang.Object, global::Com.Garrefen.Streaming.Event.IR5ConnectionListener
	{

		object sender;

		/// <summary>
		/// Creation runs in two phases. StartCreateInstance returns a local reference to a new Java
		/// object, and the base class takes it over through TransferLocalRef. FinishCreateInstance
		/// then runs the no-argument Java constructor on that handle, after the managed peer
		/// already exists.
		/// </summary>
		public IR5ConnectionListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/garrefen/streaming/event/R5ConnectionListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			// Passed as the sender argument on every handler call made by this instance.
			this.sender = sender;
		}

		/// <summary>
		/// Multicast handler list; null means no subscribers, and then callbacks are dropped.
		/// </summary>
		public global::System.EventHandler<global::Com.Garrefen.Streaming.Event.R5ConnectionEventArgs> Handler;

		public void OnConnectionEvent (global::Com.Garrefen.Streaming.Event.R5ConnectionEvent p0)
		{
			// Copied to a local first, so a handler removed by another thread between the null
			// check and the call cannot cause a null invocation.
			global::System.EventHandler<global::Com.Garrefen.Streaming.Event.R5ConnectionEventArgs> __h = Handler;
			// A new EventArgs is made for each callback, and only when at least one handler is
			// attached.
			if (__h != null)
				__h (sender, new global::Com.Garrefen.Streaming.Event.R5ConnectionEventArgs (p0));
		}

		/// <summary>
		/// True when no handler remains, for example after the last one has been removed with -=.
		/// </summary>
		internal static bool __IsEmpty (global::Com.Garrefen.Streaming.Event.IR5ConnectionListenerImplementor value)
		{
			return value.Handler == null;
		}

	}

	/// <summary>
	/// Same wrapping scheme as the connection listener invoker, for the interface whose callback
	/// carries a byte array and two ints.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/garrefen/streaming/event/R5FrameListener", DoNotGenerateAcw=true)]
	internal class IR5FrameListenerInvoker : Java.Lang.Object, IR5FrameListener
	{
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/garrefen/streaming/event/R5FrameListener", typeof (IR5FrameListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IR5FrameListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IR5FrameListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garrefen.streaming.event.R5FrameListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IR5FrameListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Holds the delegate for the five-parameter native signature: JNI env, this, array handle,
		/// and two ints.
		/// </summary>
		static Delegate cb_onBytesReceived_arrayBII;
		static Delegate GetOnBytesReceived_arrayBIIHandler ()
		{
			if (cb_onBytesReceived_arrayBII == null)
				cb_onBytesReceived_arrayBII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnBytesReceived_arrayBII);
			return cb_onBytesReceived_arrayBII;
		}

		/// <summary>
		/// The Java byte array is copied into a new managed array before the call and copied back
		/// afterwards, so writes by the managed listener reach the Java array. A zero array handle
		/// gives null, and then the copy-back is skipped. For a 4096-byte buffer, both copies move
		/// all 4096 bytes on every call.
		/// </summary>
		static void n_OnBytesReceived_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garrefen.Streaming.Event.IR5FrameListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnBytesReceived (p0, p1, p2);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		IntPtr id_onBytesReceived_arrayBII;
		/// <summary>
		/// Descriptor "([BII)V" means a byte array, two ints and a void return. NewArray makes a
		/// Java copy of p0, and after the call its contents are copied back into p0, so changes
		/// made by the Java listener are visible to the caller. With a null p0 there is nothing to
		/// copy back or delete.
		/// </summary>
		public void OnBytesReceived (byte[] p0, int p1, int p2)
		{
			if (id_onBytesReceived_arrayBII == IntPtr.Zero)
				id_onBytesReceived_arrayBII = JNIEnv.GetMethodID (class_ref, "onBytesReceived", "([BII)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			unsafe {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_onBytesReceived_arrayBII, __args);
			}
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}

	public class R5FrameEventArgs : global::System.EventArgs
	{

		/// <summary>
		/// Stores the array reference as given, not a copy, so a handler that writes into P0
		/// changes the caller's array.
		/// </summary>
		public R5FrameEventArgs (byte[] p0, int p1, int p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		byte[] p0;
		public byte[] P0 {
			get { return p0; }
		}

		int p1;
		public int P1 {
			get { return p1; }
		}

		int p2;
		public int P2 {
			get { return p2; }
		}
	}

	[global::Android.Runtime.RegisterAttribute ("mono/com/garrefen/streaming/event/R5FrameListenerImplementor")]
	internal sealed class IR5FrameListenerImplementor : global::Java.Lang.Object, global::Com.Garrefen.Streaming.Event.IR5FrameListener
	{

		object sender;

		public IR5FrameListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/garrefen/streaming/event/R5FrameListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<global::Com.Garrefen.Streaming.Event.R5FrameEventArgs> Handler;

		/// <summary>
		/// Forwards the three callback arguments unchanged to every attached handler, with the
		/// sender from construction.
		/// </summary>
		public void OnBytesReceived (byte[] p0, int p1, int p2)
		{
			global::System.EventHandler<global::Com.Garrefen.Streaming.Event.R5FrameEventArgs> __h = Handler;
			if (__h != null)
				__h (sender, new global::Com.Garrefen.Streaming.Event.R5FrameEventArgs (p0, p1, p2));
		}

		internal static bool __IsEmpty (global::Com.Garrefen.Streaming.Event.IR5FrameListenerImplementor value)
		{
			return value.Handler == null;
		}

	}

	/// <summary>
	/// Same scheme for the audio playback interface. Its descriptor "([SID)V" means a short array,
	/// an int and a double.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/garrefen/streaming/event/R5PlaybackAudioHandler", DoNotGenerateAcw=true)]
	internal class IR5PlaybackAudioHandlerInvoker : Java.Lang.Object, IR5PlaybackAudioHandler
	{
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/garrefen/streaming/event/R5PlaybackAudioHandler", typeof (IR5PlaybackAudioHandlerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IR5PlaybackAudioHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IR5PlaybackAudioHandler> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garrefen.streaming.event.R5PlaybackAudioHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IR5PlaybackAudioHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate type lists the double last, matching the JNI parameter order of the Java
		/// method.
		/// </summary>
		static Delegate cb_processAudioPlayback_arraySID;
		static Delegate GetProcessAudioPlayback_arraySIDHandler ()
		{
			if (cb_processAudioPlayback_arraySID == null)
				cb_processAudioPlayback_arraySID = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, double>) n_ProcessAudioPlayback_arraySID);
			return cb_processAudioPlayback_arraySID;
		}

		/// <summary>
		/// Short samples are copied into a managed array, handed to the managed implementation, and
		/// then written back to the Java array, so in-place processing of the samples by the
		/// handler is kept. A null array skips the write-back.
		/// </summary>
		static void n_ProcessAudioPlayback_arraySID (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, double p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garrefen.Streaming.Event.IR5PlaybackAudioHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (short[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (short));
			__this.ProcessAudioPlayback (p0, p1, p2);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		IntPtr id_processAudioPlayback_arraySID;
		/// <summary>
		/// A Java short array is made from p0 for the call, and its possibly changed contents are
		/// copied back into p0 afterwards. The local array reference is deleted only on the
		/// non-null path, where one was made.
		/// </summary>
		public void ProcessAudioPlayback (short[] p0, int p1, double p2)
		{
			if (id_processAudioPlayback_arraySID == IntPtr.Zero)
				id_processAudioPlayback_arraySID = JNIEnv.GetMethodID (class_ref, "processAudioPlayback", "([SID)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			unsafe {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_processAudioPlayback_arraySID, __args);
			}
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}

	/// <summary>
	/// Wraps Java objects implementing the interface r5bl, named as it stands, using the same
	/// handle checks and class-reference handling as the other invokers.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/garrefen/streaming/event/r5bl", DoNotGenerateAcw=true)]
	internal class IR5blInvoker : Java.Lang.Object, IR5bl
	{
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/garrefen/streaming/event/r5bl", typeof (IR5blInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IR5bl GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IR5bl> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garrefen.streaming.event.r5bl"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IR5blInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_ob_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_;
		static Delegate GetOb_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_Handler ()
		{
			if (cb_ob_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_ == null)
				cb_ob_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Ob_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_);
			return cb_ob_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_;
		}

		/// <summary>
		/// Both arguments are wrapped as peers without taking ownership of their JNI references.
		/// Unlike the array callbacks, nothing is copied back, because the objects are shared by
		/// reference.
		/// </summary>
		static void n_Ob_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garrefen.Streaming.Event.IR5bl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<Android.Media.MediaCodec.BufferInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Ob (p0, p1);
		}

		IntPtr id_ob_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_;
		/// <summary>
		/// In the descriptor, the "$" marks BufferInfo as a nested class of MediaCodec, which is
		/// the JNI naming rule for inner classes. The ByteBuffer and BufferInfo are passed as
		/// object handles, so the Java side works on the same buffer objects the caller holds. Null
		/// arguments are passed as Java null.
		/// </summary>
		public void Ob (Java.Nio.ByteBuffer p0, Android.Media.MediaCodec.BufferInfo p1)
		{
			if (id_ob_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_ == IntPtr.Zero)
				id_ob_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_ = JNIEnv.GetMethodID (class_ref, "ob", "(Ljava/nio/ByteBuffer;Landroid/media/MediaCodec$BufferInfo;)V");
			unsafe {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_ob_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_, __args);
			}
		}

	}

	/// <summary>
	/// Wraps Java objects implementing the interface r5fl, with the same validation and lifetime
	/// rules as the invokers above.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/garrefen/streaming/event/r5fl", DoNotGenerateAcw=true)]
	internal class IR5flInvoker : Java.Lang.Object, IR5fl
	{
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/garrefen/streaming/event/r5fl", typeof (IR5flInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IR5fl GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IR5fl> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garrefen.streaming.event.r5fl"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IR5flInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_omf_Landroid_media_MediaFormat_;
		static Delegate GetOmf_Landroid_media_MediaFormat_Handler ()
		{
			if (cb_omf_Landroid_media_MediaFormat_ == null)
				cb_omf_Landroid_media_MediaFormat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Omf_Landroid_media_MediaFormat_);
			return cb_omf_Landroid_media_MediaFormat_;
		}

		/// <summary>
		/// Resolves the MediaFormat argument to its managed peer without taking over its reference,
		/// then calls the managed implementation.
		/// </summary>
		static void n_Omf_Landroid_media_MediaFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garrefen.Streaming.Event.IR5fl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Android.Media.MediaFormat> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Omf (p0);
		}

		IntPtr id_omf_Landroid_media_MediaFormat_;
		/// <summary>
		/// The method ID is looked up on the first call and reused afterwards. The MediaFormat is
		/// passed by handle, so any change the Java side makes to it is seen by the caller without
		/// copying.
		/// </summary>
		public void Omf (Android.Media.MediaFormat p0)
		{
			if (id_omf_Landroid_media_MediaFormat_ == IntPtr.Zero)
				id_omf_Landroid_media_MediaFormat_ = JNIEnv.GetMethodID (class_ref, "omf", "(Landroid/media/MediaFormat;)V");
			unsafe {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_omf_Landroid_media_MediaFormat_, __args);
			}
		}

	}

}
