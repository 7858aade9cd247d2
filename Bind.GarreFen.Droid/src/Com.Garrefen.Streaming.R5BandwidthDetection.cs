/*
 * Lets managed code drive a Java bandwidth checker and receive its results. R5BandwidthDetection
 * wraps the Java object: each public Check method turns its URL into a Java string and calls the
 * matching Java method, while the static n_ callbacks let calls coming from Java reach managed
 * overrides. Results come back through the ICallbackListener given to the constructor.
 * ICallbackListenerInvoker wraps a listener that exists only in Java, and
 * ICallbackListenerImplementor turns listener calls into FailureEventArgs and SuccessEventArgs
 * events. Each wrapper looks up JNI classes and methods through its class's _members table.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming {
	[global::Android.Runtime.RegisterAttribute ("com/garrefen/streaming/R5BandwidthDetection", DoNotGenerateAcw=true)]
	public class R5BandwidthDetection : global::Java.Lang.Object {
		/// <summary>
		/// The delegate is cached on first request, so the native bridge for checkDownloadSpeed is
		/// built once. The Register attribute on CheckDownloadSpeed names the getter below.
		/// </summary>
		static Delegate cb_checkDownloadSpeed_Ljava_lang_String_D;
		#pragma warning disable 0169
		static Delegate GetCheckDownloadSpeed_Ljava_lang_String_DHandler ()
		{
			if (cb_checkDownloadSpeed_Ljava_lang_String_D == null)
				cb_checkDownloadSpeed_Ljava_lang_String_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, double>) n_CheckDownloadSpeed_Ljava_lang_String_D);
			return cb_checkDownloadSpeed_Ljava_lang_String_D;
		}

		/// <summary>
		/// Called from Java with a borrowed this reference and a borrowed string. DoNotTransfer
		/// leaves both references with the caller, and the call then goes through the managed
		/// virtual, so a managed override runs.
		/// </summary>
		static void n_CheckDownloadSpeed_Ljava_lang_String_D (IntPtr jnienv, IntPtr native__this, IntPtr native_baseURL, double forSeconds)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garrefen.Streaming.R5BandwidthDetection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string baseURL = JNIEnv.GetString (native_baseURL, JniHandleOwnership.DoNotTransfer);
			__this.CheckDownloadSpeed (baseURL, forSeconds);
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses the same lazy, one-time delegate caching, here for checkSpeeds.
		/// </summary>
		static Delegate cb_checkSpeeds_Ljava_lang_String_D;
		#pragma warning disable 0169
		static Delegate GetCheckSpeeds_Ljava_lang_String_DHandler ()
		{
			if (cb_checkSpeeds_Ljava_lang_String_D == null)
				cb_checkSpeeds_Ljava_lang_String_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, double>) n_CheckSpeeds_Ljava_lang_String_D);
			return cb_checkSpeeds_Ljava_lang_String_D;
		}

		/// <summary>
		/// This is the Java-to-managed path for checkSpeeds and handles its references the same way
		/// as the download callback.
		/// </summary>
		static void n_CheckSpeeds_Ljava_lang_String_D (IntPtr jnienv, IntPtr native__this, IntPtr native_baseURL, double forSeconds)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garrefen.Streaming.R5BandwidthDetection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string baseURL = JNIEnv.GetString (native_baseURL, JniHandleOwnership.DoNotTransfer);
			__this.CheckSpeeds (baseURL, forSeconds);
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses the same lazy, one-time delegate caching, here for checkUploadSpeed.
		/// </summary>
		static Delegate cb_checkUploadSpeed_Ljava_lang_String_D;
		#pragma warning disable 0169
		static Delegate GetCheckUploadSpeed_Ljava_lang_String_DHandler ()
		{
			if (cb_checkUploadSpeed_Ljava_lang_String_D == null)
				cb_checkUploadSpeed_Ljava_lang_String_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, double>) n_CheckUploadSpeed_Ljava_lang_String_D);
			return cb_checkUploadSpeed_Ljava_lang_String_D;
		}

		static void n_CheckUploadSpeed_Ljava_lang_String_D (IntPtr jnienv, IntPtr native__this, IntPtr native_baseURL, double forSeconds)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garrefen.Streaming.R5BandwidthDetection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string baseURL = JNIEnv.GetString (native_baseURL, JniHandleOwnership.DoNotTransfer);
			__this.CheckUploadSpeed (baseURL, forSeconds);
		}
#pragma warning restore 0169

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Wraps an existing Java object and is used when the runtime needs a managed peer for a
		/// handle it already holds.
		/// </summary>
		protected R5BandwidthDetection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/garrefen/streaming/R5BandwidthDetection$CallbackListener;)V", "")]
		public unsafe R5BandwidthDetection (global::Com.Garrefen.Streaming.R5BandwidthDetection.ICallbackListener listener)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when a handle is already attached, so the object is not created
			// twice on the Java side.
			if (Handle != IntPtr.Zero)
				return;

			 
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a null Java reference. A non-null listener must
				// derive from Java.Lang.Object, because the explicit cast throws
				// InvalidCastException otherwise.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/garrefen/streaming/R5BandwidthDetection$CallbackListener;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/garrefen/streaming/R5BandwidthDetection$CallbackListener;)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("checkDownloadSpeed", "(Ljava/lang/String;D)V", "GetCheckDownloadSpeed_Ljava_lang_String_DHandler")]
		public virtual unsafe void CheckDownloadSpeed (string baseURL, double forSeconds)
		{
			// The Java string is a local reference. The finally block deletes it even when the
			// Java call throws, so repeated checks do not fill the JNI local reference table.
			IntPtr native_baseURL = JNIEnv.NewString (baseURL);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_baseURL);
				__args [1] = new JniArgumentValue (forSeconds);
				// The lookup key joins the method name with its JNI signature, and forSeconds
				// travels as a Java double (D).
				_members.InstanceMethods.InvokeVirtualVoidMethod ("checkDownloadSpeed.(Ljava/lang/String;D)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_baseURL);
			}
		}

		[global::Android.Runtime.Register ("checkSpeeds", "(Ljava/lang/String;D)V", "GetCheckSpeeds_Ljava_lang_String_DHandler")]
		public virtual unsafe void CheckSpeeds (string baseURL, double forSeconds)
		{
			IntPtr native_baseURL = JNIEnv.NewString (baseURL);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_baseURL);
				__args [1] = new JniArgumentValue (forSeconds);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("checkSpeeds.(Ljava/lang/String;D)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_baseURL);
			}
		}

		[global::Android.Runtime.Register ("checkUploadSpeed", "(Ljava/lang/String;D)V", "GetCheckUploadSpeed_Ljava_lang_String_DHandler")]
		public virtual unsafe void CheckUploadSpeed (string baseURL, double forSeconds)
		{
			IntPtr native_baseURL = JNIEnv.NewString (baseURL);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_baseURL);
				__args [1] = new JniArgumentValue (forSeconds);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("checkUploadSpeed.(Ljava/lang/String;D)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_baseURL);
			}
		}

		/// <summary>
		/// Holds the JNI class and the method lookups shared by every R5BandwidthDetection instance
		/// and used by all three Check calls.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/R5BandwidthDetection", typeof (R5BandwidthDetection));

		/// <summary>
		/// Wraps a Java CallbackListener that has no managed peer, so managed code can call it
		/// through ICallbackListener.
		/// </summary>
		[global::Android.Runtime.Register ("com/garrefen/streaming/R5BandwidthDetection$CallbackListener", DoNotGenerateAcw=true)]
		internal class ICallbackListenerInvoker : global::Java.Lang.Object, Com.Garrefen.Streaming.R5BandwidthDetection.ICallbackListener {

			/// <summary>
			/// Holds a global reference to the wrapped object's own class rather than the
			/// interface. Method IDs are looked up on it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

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

			public static new Com.Garrefen.Streaming.R5BandwidthDetection.ICallbackListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Garrefen.Streaming.R5BandwidthDetection.ICallbackListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs before the base constructor, so a handle that does not implement
				// CallbackListener is rejected with InvalidCastException before any wrapper state
				// is set.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.garrefen.streaming.R5BandwidthDetection.CallbackListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Releases the global class reference and then zeroes it, so a second Dispose does
				// not delete it again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ICallbackListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global reference
				// and the local one is freed, so the class stays valid beyond the current JNI
				// frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onFailure_Ljava_lang_Error_;
			#pragma warning disable 0169
			static Delegate GetOnFailure_Ljava_lang_Error_Handler ()
			{
				if (cb_onFailure_Ljava_lang_Error_ == null)
					cb_onFailure_Ljava_lang_Error_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFailure_Ljava_lang_Error_);
				return cb_onFailure_Ljava_lang_Error_;
			}

			/// <summary>
			/// This is the Java-to-managed path for onFailure: it resolves the listener peer and
			/// the Error argument without taking ownership of either reference, then forwards the
			/// call.
			/// </summary>
			static void n_OnFailure_Ljava_lang_Error_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Garrefen.Streaming.R5BandwidthDetection.ICallbackListener __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5BandwidthDetection.ICallbackListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Error p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Error> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnFailure (p0);
			}
#pragma warning restore 0169

			IntPtr id_onFailure_Ljava_lang_Error_;
			public unsafe void OnFailure (global::Java.Lang.Error p0)
			{
				// The method ID is looked up on class_ref on the first call and reused for later
				// calls on this wrapper.
				if (id_onFailure_Ljava_lang_Error_ == IntPtr.Zero)
					id_onFailure_Ljava_lang_Error_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Ljava/lang/Error;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onFailure_Ljava_lang_Error_, __args);
			}

			static Delegate cb_onSuccess_I;
			#pragma warning disable 0169
			static Delegate GetOnSuccess_IHandler ()
			{
				if (cb_onSuccess_I == null)
					cb_onSuccess_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnSuccess_I);
				return cb_onSuccess_I;
			}

			static void n_OnSuccess_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Garrefen.Streaming.R5BandwidthDetection.ICallbackListener __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5BandwidthDetection.ICallbackListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSuccess (p0);
			}
#pragma warning restore 0169

			IntPtr id_onSuccess_I;
			public unsafe void OnSuccess (int p0)
			{
				if (id_onSuccess_I == IntPtr.Zero)
					id_onSuccess_I = JNIEnv.GetMethodID (class_ref, "onSuccess", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onSuccess_I, __args);
			}

			static Delegate cb_onSuccess_II;
			#pragma warning disable 0169
			static Delegate GetOnSuccess_IIHandler ()
			{
				if (cb_onSuccess_II == null)
					cb_onSuccess_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnSuccess_II);
				return cb_onSuccess_II;
			}

			static void n_OnSuccess_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Com.Garrefen.Streaming.R5BandwidthDetection.ICallbackListener __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5BandwidthDetection.ICallbackListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSuccess (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onSuccess_II;
			public unsafe void OnSuccess (int p0, int p1)
			{
				if (id_onSuccess_II == IntPtr.Zero)
					id_onSuccess_II = JNIEnv.GetMethodID (class_ref, "onSuccess", "(II)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onSuccess_II, __args);
			}

			/// <summary>
			/// Validate checks handles against java_class_ref, which comes from this table.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/garrefen/streaming/R5BandwidthDetection$CallbackListener", typeof (ICallbackListenerInvoker));
		}

		/// <summary>
		/// Carries the Error that Java passes to onFailure.
		/// </summary>
		public class FailureEventArgs : global::System.EventArgs {

			public FailureEventArgs (global::Java.Lang.Error p0)
			{
				this.p0 = p0;
			}

			global::Java.Lang.Error p0;
			public global::Java.Lang.Error P0 {
				get { return p0; }
			}
		}

		public class SuccessEventArgs : global::System.EventArgs {

			public SuccessEventArgs (int p0, int p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			/// <summary>
			/// This is the single-value form, used for onSuccess(int), and P1 keeps its default of
			/// 0. For example, OnSuccess(5) yields P0 = 5 and P1 = 0, the same P1 as a two-value
			/// call with p1 = 0.
			/// </summary>
			public SuccessEventArgs (int p0)
			{
				this.p0 = p0;
			}

			int p0;
			public int P0 {
				get { return p0; }
			}

			int p1;
			public int P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// A Java-side listener object whose listener calls each raise the matching managed handler
		/// with the stored sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/garrefen/streaming/R5BandwidthDetection_CallbackListenerImplementor")]
		internal sealed class ICallbackListenerImplementor : global::Java.Lang.Object, global::Com.Garrefen.Streaming.R5BandwidthDetection.ICallbackListener {
			object sender;

			/// <summary>
			/// Both OnSuccess overloads raise OnSuccessHandler, so when P1 is 0 a handler cannot
			/// tell from the arguments alone which overload fired.
			/// </summary>
			public EventHandler<FailureEventArgs> OnFailureHandler;
			public EventHandler<SuccessEventArgs> OnSuccessHandler;

			/// <summary>
			/// The base constructor creates the Java object from its no-argument constructor.
			/// FinishCreateInstance completes it once the managed peer exists, and only after that
			/// is sender stored.
			/// </summary>
			public ICallbackListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/garrefen/streaming/R5BandwidthDetection_CallbackListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			#pragma warning disable 0169
			public void OnFailure (global::Java.Lang.Error p0)
			{
				// Copying the delegate first means that a handler removed on another thread
				// between the check and the call does not lead to a null invocation.
				var __h = OnFailureHandler;
				if (__h != null)
					__h (sender, new FailureEventArgs (p0));
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			public void OnSuccess (int p0)
			{
				var __h = OnSuccessHandler;
				if (__h != null)
					__h (sender, new SuccessEventArgs (p0));
			}
			#pragma warning restore 0169

			#pragma warning disable 0169
			public void OnSuccess (int p0, int p1)
			{
				var __h = OnSuccessHandler;
				if (__h != null)
					__h (sender, new SuccessEventArgs (p0, p1));
			}
			#pragma warning restore 0169

			internal static bool __IsEmpty (ICallbackListenerImplementor value)
			{
				return value.OnFailureHandler == null && value.OnSuccessHandler == null && value.OnSuccessHandler == null;
			}
		}

		/// <summary>
		/// Register names ICallbackListenerInvoker as the type used when a Java listener without a
		/// managed peer has to be wrapped.
		/// </summary>
		[Register ("com/garrefen/streaming/R5BandwidthDetection$CallbackListener", "", "Com.Garrefen.Streaming.R5BandwidthDetection/ICallbackListenerInvoker")]
		public interface ICallbackListener : IJavaObject, IDisposable {
			/// <summary>
			/// Handler strings name the assembly Bind.GarreFen.Droid; renaming the assembly breaks
			/// callback registration.
			/// </summary>
			[global::Android.Runtime.Register ("onFailure", "(Ljava/lang/Error;)V", "GetOnFailure_Ljava_lang_Error_Handler:Com.Garrefen.Streaming.R5BandwidthDetection/ICallbackListenerInvoker, Bind.GarreFen.Droid")]
			void OnFailure (global::Java.Lang.Error p0);

			/// <summary>
			/// The two Register entries send Java's onSuccess(I) and onSuccess(II) to separate
			/// handler getters on the invoker, keyed by their JNI signatures.
			/// </summary>
			[global::Android.Runtime.Register ("onSuccess", "(I)V", "GetOnSuccess_IHandler:Com.Garrefen.Streaming.R5BandwidthDetection/ICallbackListenerInvoker, Bind.GarreFen.Droid")]
			void OnSuccess (int p0);

			[global::Android.Runtime.Register ("onSuccess", "(II)V", "GetOnSuccess_IIHandler:Com.Garrefen.Streaming.R5BandwidthDetection/ICallbackListenerInvoker, Bind.GarreFen.Droid")]
			void OnSuccess (int p0, int p1);
		}
	}
}
