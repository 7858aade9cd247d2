/*
 * Wraps two Java nested data types and one Java interface so that managed code can read and write
 * their fields and call their methods over JNI. DataSinkPacketData and DataSinkPacketDataGroup
 * each route every field access and their no-argument constructor through one static
 * JniPeerMembers table. That table is keyed by "name.descriptor" strings that must match the Java
 * declarations. IDataSinkInvoker wraps any Java object implementing the sink interface. It checks
 * the object's type before construction, holds a global reference to that object's runtime class,
 * and looks up each method ID lazily on first use, caching it per instance. The static n_*
 * methods, each paired with a Get*Handler that builds its delegate once and caches it in a static
 * field, are the entry points through which Java calls into managed overrides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming.Media
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='IDataSink.PacketData']"
	[global::Android.Runtime.Register ("com/garrefen/streaming/media/IDataSink$PacketData", DoNotGenerateAcw=true)]
	public class DataSinkPacketData : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='IDataSink.PacketData']/field[@name='outData']"
		[Register ("outData")]
		public IList<byte>? OutData {
			// Reads the Java byte[] field; the id joins the field name and its JNI descriptor "[B"
			// (byte array). The local reference returned by the field read is handed over with
			// TransferLocalRef, so the wrapper becomes responsible for releasing it.
			get {
				const string __id = "outData.[B";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Turns the managed list into a new Java array local reference and stores it in the
			// field. The finally block deletes that local reference even when SetValue throws,
			// since the field keeps its own reference to the array.
			set {
				const string __id = "outData.[B";
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// JNI handle of the bound Java class, taken from the static member table; it is used as
		/// ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold values point at this class's own Java peer class and managed type, as
		/// resolved by _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base class whether it takes over the
		/// given reference or must leave it to the caller.
		/// </summary>
		protected DataSinkPacketData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static member table shared by every instance; "$" is the JNI spelling of a nested class,
		/// and the name must match the Java class exactly or every field lookup and constructor
		/// below fails.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/media/IDataSink$PacketData", typeof (DataSinkPacketData));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='IDataSink.PacketData']/constructor[@name='IDataSink.PacketData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DataSinkPacketData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was given no handle, so a nonzero Handle here means a Java instance is
			// already attached to this object; creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets the Java object that is allocated match the runtime
				// managed type, which may be a subclass of this one.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the new instance's local reference before the Java
				// constructor runs, so the managed peer is attached when FinishCreateInstance
				// calls into Java.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor "()V" on the instance; it must follow
				// StartCreateInstance and SetHandle in this order.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='IDataSink.PacketDataGroup']"
	[global::Android.Runtime.Register ("com/garrefen/streaming/media/IDataSink$PacketDataGroup", DoNotGenerateAcw=true)]
	public class DataSinkPacketDataGroup : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='IDataSink.PacketDataGroup']/field[@name='packets']"
		[Register ("packets")]
		public global::System.Collections.IList Packets {
			// Reads the java.util.List field (descriptor "Ljava/util/List;") and wraps it as a
			// non-generic IList, taking over the local reference.
			get {
				const string __id = "packets.Ljava/util/List;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Same pattern as OutData: build a local reference to a Java list from the managed
			// value, store it, and delete the local reference in finally whether or not SetValue
			// succeeds.
			set {
				const string __id = "packets.Ljava/util/List;";
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='IDataSink.PacketDataGroup']/field[@name='source']"
		[Register ("source")]
		public global::Com.Garrefen.Streaming.Media.IDataSource Source {
			// Resolves the Java object in the field to its managed peer. When none exists yet, the
			// runtime can wrap it in IDataSourceInvoker, which is registered for the same Java
			// interface.
			get {
				const string __id = "source.Lcom/garrefen/streaming/media/IDataSource;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.IDataSource> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "source.Lcom/garrefen/streaming/media/IDataSource;";
				// Produces a fresh local reference for the managed peer; the finally block
				// releases it after the field has been written.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='IDataSink.PacketDataGroup']/field[@name='timeUS']"
		[Register ("timeUS")]
		public long TimeUS {
			// "J" is the JNI descriptor for a Java long, read straight into Int64; primitive
			// fields need no reference management.
			get {
				const string __id = "timeUS.J";
				var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				const string __id = "timeUS.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		protected DataSinkPacketDataGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/media/IDataSink$PacketDataGroup", typeof (DataSinkPacketDataGroup));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='IDataSink.PacketDataGroup']/constructor[@name='IDataSink.PacketDataGroup' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DataSinkPacketDataGroup () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of isKeyFrame; it is created once and reused
		/// for every later registration.
		/// </summary>
		static Delegate? cb_isKeyFrame;
#pragma warning disable 0169
		static Delegate GetIsKeyFrameHandler ()
		{
			// Builds the delegate lazily on first request; JNINativeWrapper.CreateDelegate wraps
			// n_IsKeyFrame so it can be invoked from Java.
			if (cb_isKeyFrame == null)
				cb_isKeyFrame = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsKeyFrame);
			return cb_isKeyFrame;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer for native__this without taking the
		/// reference (JNI owns it) and returns IsKeyFrame, which reaches any managed override.
		/// </summary>
		static bool n_IsKeyFrame (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garrefen.Streaming.Media.DataSinkPacketDataGroup __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.DataSinkPacketDataGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsKeyFrame;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='IDataSink.PacketDataGroup']/method[@name='isKeyFrame' and count(parameter)=0]"
		public virtual unsafe bool IsKeyFrame {
			[Register ("isKeyFrame", "()Z", "GetIsKeyFrameHandler")]
			get {
				const string __id = "isKeyFrame.()Z";
				// "()Z" means no arguments and a boolean result; the virtual call lets a Java
				// subclass override run.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_setKey_Z;
#pragma warning disable 0169
		static Delegate GetSetKey_ZHandler ()
		{
			if (cb_setKey_Z == null)
				cb_setKey_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetKey_Z);
			return cb_setKey_Z;
		}

		/// <summary>
		/// Entry point from Java for setKey: resolves the peer without taking the reference and
		/// forwards isKey to SetKey, so a managed override receives it.
		/// </summary>
		static void n_SetKey_Z (IntPtr jnienv, IntPtr native__this, bool isKey)
		{
			global::Com.Garrefen.Streaming.Media.DataSinkPacketDataGroup __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.DataSinkPacketDataGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetKey (isKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='IDataSink.PacketDataGroup']/method[@name='setKey' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setKey", "(Z)V", "GetSetKey_ZHandler")]
		public virtual unsafe void SetKey (bool isKey)
		{
			const string __id = "setKey.(Z)V";
			// One stack-allocated argument slot holds the boolean; it lives only for this call, so
			// nothing needs freeing afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isKey);
			// "(Z)V" is one boolean argument and no result; the call dispatches virtually on the
			// Java object.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='IDataSink']"
	[global::Android.Runtime.Register ("com/garrefen/streaming/media/IDataSink", DoNotGenerateAcw=true)]
	internal class IDataSinkInvoker : global::Java.Lang.Object, global::Com.Garrefen.Streaming.Media.IDataSink {

		/// <summary>
		/// Member table for the Java interface itself; its class handle (java_class_ref) is used
		/// only by Validate to check incoming objects.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/garrefen/streaming/media/IDataSink", typeof (IDataSinkInvoker));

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
		/// Global reference to the runtime class of the wrapped object, one per instance; every
		/// GetMethodID lookup below runs against it, and it is also reported as ThresholdClass.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject to return the interface type; it yields an existing peer or
		/// wraps the handle according to transfer.
		/// </summary>
		public static new global::Com.Garrefen.Streaming.Media.IDataSink? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.IDataSink> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement the interface throws InvalidCastException, naming its actual Java class,
		/// before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garrefen.streaming.media.IDataSink"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference and zeroes it, so a second Dispose does not delete
		/// it twice; the base then releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDataSinkInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only in the current JNI frame; it is
			// promoted to a global reference for the life of this wrapper, and then the local one
			// is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of audioCodecReady, built once by
		/// GetAudioCodecReadyHandler; the same shape repeats for each method below.
		/// </summary>
		static Delegate? cb_audioCodecReady;
#pragma warning disable 0169
		static Delegate GetAudioCodecReadyHandler ()
		{
			if (cb_audioCodecReady == null)
				cb_audioCodecReady = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AudioCodecReady);
			return cb_audioCodecReady;
		}

		/// <summary>
		/// Java calls land here; the peer is found without taking the incoming reference, then the
		/// managed AudioCodecReady runs.
		/// </summary>
		static void n_AudioCodecReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garrefen.Streaming.Media.IDataSink __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AudioCodecReady ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for this instance; zero means not looked up yet. The lookup happens
		/// once, against this object's own class.
		/// </summary>
		IntPtr id_audioCodecReady;
		public void AudioCodecReady ()
		{
			if (id_audioCodecReady == IntPtr.Zero)
				id_audioCodecReady = JNIEnv.GetMethodID (class_ref, "audioCodecReady", "()V");
			// "()V" means no arguments and no result; CallVoidMethod dispatches virtually on the
			// wrapped Java object.
			JNIEnv.CallVoidMethod (Handle, id_audioCodecReady);
		}

		static Delegate? cb_cameraReady;
#pragma warning disable 0169
		static Delegate GetCameraReadyHandler ()
		{
			if (cb_cameraReady == null)
				cb_cameraReady = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CameraReady);
			return cb_cameraReady;
		}

		static void n_CameraReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garrefen.Streaming.Media.IDataSink __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CameraReady ();
		}
#pragma warning restore 0169

		IntPtr id_cameraReady;
		/// <summary>
		/// Same lazy lookup and call as AudioCodecReady, for "cameraReady".
		/// </summary>
		public void CameraReady ()
		{
			if (id_cameraReady == IntPtr.Zero)
				id_cameraReady = JNIEnv.GetMethodID (class_ref, "cameraReady", "()V");
			JNIEnv.CallVoidMethod (Handle, id_cameraReady);
		}

		static Delegate? cb_networkIsReady;
#pragma warning disable 0169
		static Delegate GetNetworkIsReadyHandler ()
		{
			if (cb_networkIsReady == null)
				cb_networkIsReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_NetworkIsReady);
			return cb_networkIsReady;
		}

		/// <summary>
		/// The boolean returned by the managed NetworkIsReady goes back to the Java caller as its
		/// result.
		/// </summary>
		static bool n_NetworkIsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garrefen.Streaming.Media.IDataSink __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NetworkIsReady ();
		}
#pragma warning restore 0169

		IntPtr id_networkIsReady;
		public bool NetworkIsReady ()
		{
			if (id_networkIsReady == IntPtr.Zero)
				id_networkIsReady = JNIEnv.GetMethodID (class_ref, "networkIsReady", "()Z");
			// "()Z" returns a Java boolean, which CallBooleanMethod converts to bool.
			return JNIEnv.CallBooleanMethod (Handle, id_networkIsReady);
		}

		static Delegate? cb_updateStreamMeta;
#pragma warning disable 0169
		static Delegate GetUpdateStreamMetaHandler ()
		{
			if (cb_updateStreamMeta == null)
				cb_updateStreamMeta = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateStreamMeta);
			return cb_updateStreamMeta;
		}

		static void n_UpdateStreamMeta (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garrefen.Streaming.Media.IDataSink __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateStreamMeta ();
		}
#pragma warning restore 0169

		IntPtr id_updateStreamMeta;
		/// <summary>
		/// Same pattern again: the ID is looked up on the first call only, then reused for each
		/// later call.
		/// </summary>
		public void UpdateStreamMeta ()
		{
			if (id_updateStreamMeta == IntPtr.Zero)
				id_updateStreamMeta = JNIEnv.GetMethodID (class_ref, "updateStreamMeta", "()V");
			JNIEnv.CallVoidMethod (Handle, id_updateStreamMeta);
		}

		static Delegate? cb_videoCodecReady;
#pragma warning disable 0169
		static Delegate GetVideoCodecReadyHandler ()
		{
			if (cb_videoCodecReady == null)
				cb_videoCodecReady = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_VideoCodecReady);
			return cb_videoCodecReady;
		}

		static void n_VideoCodecReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garrefen.Streaming.Media.IDataSink __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.VideoCodecReady ();
		}
#pragma warning restore 0169

		IntPtr id_videoCodecReady;
		/// <summary>
		/// Same lazy lookup and virtual call, for "videoCodecReady".
		/// </summary>
		public void VideoCodecReady ()
		{
			if (id_videoCodecReady == IntPtr.Zero)
				id_videoCodecReady = JNIEnv.GetMethodID (class_ref, "videoCodecReady", "()V");
			JNIEnv.CallVoidMethod (Handle, id_videoCodecReady);
		}

		static Delegate? cb_write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_;
#pragma warning disable 0169
		static Delegate GetWrite_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_Handler ()
		{
			if (cb_write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_ == null)
				cb_write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_);
			return cb_write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_;
		}

		/// <summary>
		/// Resolves both this and the argument without taking either reference; a null Java
		/// argument has a zero handle, which GetObject maps to null, so Write can receive null.
		/// </summary>
		static void n_Write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garrefen.Streaming.Media.IDataSink __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Garrefen.Streaming.Media.DataSinkPacketDataGroup? p0 = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Media.DataSinkPacketDataGroup> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Write (p0);
		}
#pragma warning restore 0169

		IntPtr id_write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_;
		public unsafe void Write (global::Com.Garrefen.Streaming.Media.DataSinkPacketDataGroup? p0)
		{
			// Its descriptor names the nested Java type with "$" and must match the Java signature
			// exactly, or GetMethodID finds nothing.
			if (id_write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_ == IntPtr.Zero)
				id_write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_ = JNIEnv.GetMethodID (class_ref, "write", "(Lcom/garrefen/streaming/media/IDataSink$PacketDataGroup;)V");
			// One stack-allocated JValue carries the argument's JNI handle for the duration of the
			// call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_, __args);
		}

	}
}
