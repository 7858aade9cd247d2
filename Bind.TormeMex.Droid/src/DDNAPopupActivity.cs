/*
 * Wraps two Java classes so managed code can use them through JNI: an activity that takes
 * image-message callbacks (error, progress, ready, performAction), and a builder that collects
 * key/value parameters and returns them as a JSONObject. Each type keeps one static JniPeerMembers
 * table, which every constructor and method uses to find and call Java members by name and
 * signature. Calls go two ways: a public or protected managed method packs its arguments and
 * invokes the Java method, while Java calls into managed overrides through the static n_ methods.
 * The Register attributes link those n_ methods to Java, each through a Get…Handler method that
 * builds a delegate once and caches it.
 */
using System;
using Android.App;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Json;

namespace Com.Tormemex.Android.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='DDNAPopupActivity']"
	[global::Android.Runtime.Register("com/tormemex/android/sdk/DDNAPopupActivity", DoNotGenerateAcw=true)]
	public class DDNAPopupActivity : global::Android.App.Activity, global::Com.Tormemex.Android.Sdk.ImgMessage.IPrepareCb
	{
		/// <summary>
		/// Shared by every instance of this wrapper: it resolves the Java class by name and caches
		/// method IDs, so each signature string below is looked up only once.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tormemex/android/sdk/DDNAPopupActivity", typeof (DDNAPopupActivity));

		/// <summary>
		/// Raw JNI handle of the Java class, reached through the shared members table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType below, tells the runtime which Java class and managed type this
		/// wrapper stands for when it chooses how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of the given reference.
		/// </summary>
		protected DDNAPopupActivity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='DDNAPopupActivity']/constructor[@name='DDNAPopupActivity' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DDNAPopupActivity () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The JNI signature of the Java no-argument constructor; the members table uses it to
			// find the constructor.
			const string __id = "()V";
			// A handle can already be set when the Java side created the object first and the
			// runtime is now binding a managed peer to it; creating a second Java object would
			// break that pairing.
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() lets the runtime create the Java type that matches a managed
			// subclass rather than always this exact class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Takes over the local reference from StartCreateInstance so the wrapper holds the
			// handle beyond this JNI frame.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after the handle is set, so callbacks that arrive
			// during construction find a bound managed peer.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached marshalling delegate for the Java error callback; it stays null until the runtime
		/// first asks for it.
		/// </summary>
		static global::System.Delegate cb_error_Lcom_tormemex_android_sdk_ImgMessage_;

		static global::System.Delegate GetError_Lcom_tormemex_android_sdk_ImgMessage_Handler ()
		{
			// Builds the delegate only on first request and keeps it in the static field, so the
			// delegate stays referenced while Java may still call it.
			if (cb_error_Lcom_tormemex_android_sdk_ImgMessage_ == null)
				cb_error_Lcom_tormemex_android_sdk_ImgMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_Error_Lcom_tormemex_android_sdk_ImgMessage_);
			return cb_error_Lcom_tormemex_android_sdk_ImgMessage_;
		}

		/// <summary>
		/// Entry point for Java calling error: it turns the raw this and argument handles into
		/// managed wrappers, then dispatches virtually so a managed override gets the call.
		/// </summary>
		static void n_Error_Lcom_tormemex_android_sdk_ImgMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_src)
		{
			// DoNotTransfer because the JNI arguments are local references that belong to the
			// calling Java frame, not to this wrapper.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNAPopupActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var src = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (native_src, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Error (src);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='DDNAPopupActivity']/method[@name='error' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.ImgMessage']]"
		[global::Android.Runtime.Register("error", "(Lcom/tormemex/android/sdk/ImgMessage;)V", "GetError_Lcom_tormemex_android_sdk_ImgMessage_Handler")]
		public virtual unsafe void Error (global::Com.Tormemex.Android.Sdk.ImgMessage src)
		{
			// Name plus JNI signature, which the members table uses to find and cache the method
			// ID.
			const string __id = "error.(Lcom/tormemex/android/sdk/ImgMessage;)V";
			// One stack slot per Java parameter; the memory is released when the method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null managed argument is passed to Java as a null reference.
			__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : src.Handle);
			// Virtual invocation, so the Java override of error that belongs to the actual object
			// runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the Java performAction callback, built on first request like the
		/// error one.
		/// </summary>
		static global::System.Delegate cb_performAction_Lcom_tormemex_android_sdk_ImgMessage_Action_;

		static global::System.Delegate GetPerformAction_Lcom_tormemex_android_sdk_ImgMessage_Action_Handler ()
		{
			if (cb_performAction_Lcom_tormemex_android_sdk_ImgMessage_Action_ == null)
				cb_performAction_Lcom_tormemex_android_sdk_ImgMessage_Action_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_PerformAction_Lcom_tormemex_android_sdk_ImgMessage_Action_);
			return cb_performAction_Lcom_tormemex_android_sdk_ImgMessage_Action_;
		}

		/// <summary>
		/// Marshals a Java performAction call to PerformAction, which is protected, so only
		/// subclasses can override or call it.
		/// </summary>
		static void n_PerformAction_Lcom_tormemex_android_sdk_ImgMessage_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNAPopupActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var action = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage.Action> (native_action, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.PerformAction (action);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='DDNAPopupActivity']/method[@name='performAction' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.ImgMessage.Action']]"
		[global::Android.Runtime.Register("performAction", "(Lcom/tormemex/android/sdk/ImgMessage$Action;)V", "GetPerformAction_Lcom_tormemex_android_sdk_ImgMessage_Action_Handler")]
		protected virtual unsafe void PerformAction (global::Com.Tormemex.Android.Sdk.ImgMessage.Action action)
		{
			// The $ in the signature names the nested Java class ImgMessage.Action.
			const string __id = "performAction.(Lcom/tormemex/android/sdk/ImgMessage$Action;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((action == null) ? IntPtr.Zero : action.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the Java progress callback.
		/// </summary>
		static global::System.Delegate cb_progress_Lcom_tormemex_android_sdk_ImgMessage_;

		static global::System.Delegate GetProgress_Lcom_tormemex_android_sdk_ImgMessage_Handler ()
		{
			if (cb_progress_Lcom_tormemex_android_sdk_ImgMessage_ == null)
				cb_progress_Lcom_tormemex_android_sdk_ImgMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_Progress_Lcom_tormemex_android_sdk_ImgMessage_);
			return cb_progress_Lcom_tormemex_android_sdk_ImgMessage_;
		}

		/// <summary>
		/// Marshals a Java progress call onto the managed Progress method in the same way as the
		/// error path.
		/// </summary>
		static void n_Progress_Lcom_tormemex_android_sdk_ImgMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_src)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNAPopupActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var src = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (native_src, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Progress (src);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='DDNAPopupActivity']/method[@name='progress' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.ImgMessage']]"
		[global::Android.Runtime.Register("progress", "(Lcom/tormemex/android/sdk/ImgMessage;)V", "GetProgress_Lcom_tormemex_android_sdk_ImgMessage_Handler")]
		public virtual unsafe void Progress (global::Com.Tormemex.Android.Sdk.ImgMessage src)
		{
			// Same single-argument packing as Error, aimed at the Java progress method.
			const string __id = "progress.(Lcom/tormemex/android/sdk/ImgMessage;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : src.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the Java ready callback.
		/// </summary>
		static global::System.Delegate cb_ready_Lcom_tormemex_android_sdk_ImgMessage_;

		static global::System.Delegate GetReady_Lcom_tormemex_android_sdk_ImgMessage_Handler ()
		{
			if (cb_ready_Lcom_tormemex_android_sdk_ImgMessage_ == null)
				cb_ready_Lcom_tormemex_android_sdk_ImgMessage_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<IntPtr, IntPtr, IntPtr>) n_Ready_Lcom_tormemex_android_sdk_ImgMessage_);
			return cb_ready_Lcom_tormemex_android_sdk_ImgMessage_;
		}

		/// <summary>
		/// Marshals a Java ready call onto the managed Ready method.
		/// </summary>
		static void n_Ready_Lcom_tormemex_android_sdk_ImgMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_src)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNAPopupActivity> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var src = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (native_src, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Ready (src);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='DDNAPopupActivity']/method[@name='ready' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.ImgMessage']]"
		[global::Android.Runtime.Register("ready", "(Lcom/tormemex/android/sdk/ImgMessage;)V", "GetReady_Lcom_tormemex_android_sdk_ImgMessage_Handler")]
		public virtual unsafe void Ready (global::Com.Tormemex.Android.Sdk.ImgMessage src)
		{
			// Same single-argument packing, aimed at the Java ready method.
			const string __id = "ready.(Lcom/tormemex/android/sdk/ImgMessage;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : src.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='EventBuilder']"
	[global::Android.Runtime.Register ("com/tormemex/android/sdk/EventBuilder", DoNotGenerateAcw=true)]
	public class EventBuilder : global::Java.Lang.Object
	{
		/// <summary>
		/// Shared members table for EventBuilder, separate from the activity's table, keyed by the
		/// Java class name.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/tormemex/android/sdk/EventBuilder", typeof (EventBuilder));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Used by the runtime to wrap an existing Java EventBuilder, for example the one AddParam
		/// returns.
		/// </summary>
		protected EventBuilder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='EventBuilder']/constructor[@name='EventBuilder' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EventBuilder () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Same creation order as the activity constructor: skip when a handle is already
			// bound, create, set the handle, then run the Java constructor.
			const string __id = "()V";
			if (Handle != IntPtr.Zero)
				return;
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls to addParam that a managed subclass overrides.
		/// </summary>
		static global::System.Delegate cb_addParam_Ljava_lang_String_Ljava_lang_Object_;

		static global::System.Delegate GetAddParam_Ljava_lang_String_Ljava_lang_Object_Handler ()
		{
			if (cb_addParam_Ljava_lang_String_Ljava_lang_Object_ == null)
				cb_addParam_Ljava_lang_String_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddParam_Ljava_lang_String_Ljava_lang_Object_);
			return cb_addParam_Ljava_lang_String_Ljava_lang_Object_;
		}

		/// <summary>
		/// Converts the Java key string and value into managed objects, calls AddParam, and hands
		/// the resulting builder back to Java.
		/// </summary>
		static IntPtr n_AddParam_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.EventBuilder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The key becomes a managed string copy; the Java string reference stays owned by the
			// caller.
			var key = global::Android.Runtime.JNIEnv.GetString (native_key, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Java needs a fresh local reference to the returned builder, since the managed
			// wrapper keeps its own handle.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AddParam (key, value));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='EventBuilder']/method[@name='addParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("addParam", "(Ljava/lang/String;Ljava/lang/Object;)Lcom/tormemex/android/sdk/EventBuilder;", "GetAddParam_Ljava_lang_String_Ljava_lang_Object_Handler")]
		public virtual unsafe global::Com.Tormemex.Android.Sdk.EventBuilder AddParam (string key, global::Java.Lang.Object value)
		{
			const string __id = "addParam.(Ljava/lang/String;Ljava/lang/Object;)Lcom/tormemex/android/sdk/EventBuilder;";
			// Builds a new Java string for the key; it is a local reference that this method must
			// release.
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			// The try ensures the key string's local reference is deleted whether the Java call
			// returns or throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);

				// The value is sent as its existing Java handle, with no copy; null becomes a Java
				// null.
				__args [1] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned builder and takes ownership of its local reference; the
				// runtime may return an existing wrapper when one is already bound to that object.
				return global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.EventBuilder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the key string now, because local references pile up until the JNI frame
				// ends.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to toJSON that a managed subclass overrides.
		/// </summary>
		static global::System.Delegate cb_toJSON;

		static global::System.Delegate GetToJSONHandler ()
		{
			if (cb_toJSON == null)
				cb_toJSON = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_ToJSON);
			return cb_toJSON;
		}

		static IntPtr n_ToJSON (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.EventBuilder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the JSONObject that the managed ToJSON returns.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ToJSON ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='EventBuilder']/method[@name='toJSON' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJSON", "()Lorg/json/JSONObject;", "GetToJSONHandler")]
		public virtual unsafe global::Org.Json.JSONObject ToJSON ()
		{
			const string __id = "toJSON.()Lorg/json/JSONObject;";
			
			// toJSON takes no parameters, so no argument block is passed.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Takes ownership of the returned local reference and wraps it as a managed
			// JSONObject.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}
}
