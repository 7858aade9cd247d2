/*
 * Wraps a Java object implementing the source interface so that managed code can read its name and
 * get or set its SDP track over JNI. The wrapper checks the handle's type before the base
 * constructor runs, keeps a global reference to the object's runtime class, and caches each method
 * ID per instance on first use. Each static n_* method, with a handler that builds its delegate
 * once, is the entry point through which Java reaches a managed implementation. Disposing releases
 * the class reference before the base releases the object.
 */
using System;
using Android.Runtime;

namespace Com.Garrefen.Streaming.Media
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garrefen.streaming.media']/interface[@name='IDataSource']"
	[Register ("com/garrefen/streaming/media/IDataSource", DoNotGenerateAcw=true)]
	internal class IDataSourceInvoker : global::Java.Lang.Object, global::Com.Garrefen.Streaming.Media.IDataSource {

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/garrefen/streaming/media/IDataSource", typeof (IDataSourceInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to this object's own class, set in the constructor and released in
		/// Dispose; all three method lookups use it.
		/// </summary>
		IntPtr class_ref;

		public static new global::Com.Garrefen.Streaming.Media.IDataSource? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.IDataSource> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base constructor's argument list, so an object of the wrong type is
		/// rejected with InvalidCastException before the wrapper holds anything.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garrefen.streaming.media.IDataSource"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the local class reference to a global one so it stays valid across JNI frames,
		/// then deletes the local one.
		/// </summary>
		public IDataSourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Returns a new Java string local reference built from the managed Name, handed back to
		/// the Java caller as the result.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garrefen.Streaming.Media.IDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.IDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		IntPtr id_getName;
		public string? Name {
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// GetString converts the returned java.lang.String and, through TransferLocalRef,
				// also frees the local reference the call produced.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getSDPTrack;
#pragma warning disable 0169
		static Delegate GetGetSDPTrackHandler ()
		{
			if (cb_getSDPTrack == null)
				cb_getSDPTrack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSDPTrack);
			return cb_getSDPTrack;
		}

		static IntPtr n_GetSDPTrack (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garrefen.Streaming.Media.IDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.IDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands the managed SDPTrack back to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.SDPTrack);
		}
#pragma warning restore 0169

		static Delegate? cb_setSDPTrack_Lcom_garrefen_streaming_core_SDPTrack_;
#pragma warning disable 0169
		static Delegate GetSetSDPTrack_Lcom_garrefen_streaming_core_SDPTrack_Handler ()
		{
			if (cb_setSDPTrack_Lcom_garrefen_streaming_core_SDPTrack_ == null)
				cb_setSDPTrack_Lcom_garrefen_streaming_core_SDPTrack_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSDPTrack_Lcom_garrefen_streaming_core_SDPTrack_);
			return cb_setSDPTrack_Lcom_garrefen_streaming_core_SDPTrack_;
		}

		static void n_SetSDPTrack_Lcom_garrefen_streaming_core_SDPTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garrefen.Streaming.Media.IDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.IDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming argument is resolved without taking its reference; a zero handle
			// becomes null.
			global::Com.Garrefen.Streaming.Core.SDPTrack? p0 = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Core.SDPTrack> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SDPTrack = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter keep separate cached IDs, each filled on its first use.
		/// </summary>
		IntPtr id_getSDPTrack;
		IntPtr id_setSDPTrack_Lcom_garrefen_streaming_core_SDPTrack_;
		public unsafe global::Com.Garrefen.Streaming.Core.SDPTrack? SDPTrack {
			get {
				if (id_getSDPTrack == IntPtr.Zero)
					id_getSDPTrack = JNIEnv.GetMethodID (class_ref, "getSDPTrack", "()Lcom/garrefen/streaming/core/SDPTrack;");
				// Wraps the returned object and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Core.SDPTrack> (JNIEnv.CallObjectMethod (Handle, id_getSDPTrack), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setSDPTrack_Lcom_garrefen_streaming_core_SDPTrack_ == IntPtr.Zero)
					id_setSDPTrack_Lcom_garrefen_streaming_core_SDPTrack_ = JNIEnv.GetMethodID (class_ref, "setSDPTrack", "(Lcom/garrefen/streaming/core/SDPTrack;)V");
				// One stack-allocated JValue passes the new track's handle to setSDPTrack for this
				// call only.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSDPTrack_Lcom_garrefen_streaming_core_SDPTrack_, __args);
			}
		}

	}
}
