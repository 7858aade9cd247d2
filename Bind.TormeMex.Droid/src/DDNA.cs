/*
 * Wraps a Java object from an Android library in a managed class so C# code can call its methods,
 * and lets Java call back into managed subclasses that override them. Each public method turns its
 * arguments into JNI values: strings become new Java local references that are freed in a finally
 * block, and objects pass their existing handle, or zero for null. It then invokes the Java method
 * by name and signature through the shared _members cache and converts the result back to a
 * managed string or peer object. In the other direction, each Register attribute names a connector
 * method that lazily builds and caches a delegate to an n_ method. That n_ method finds the
 * managed peer for the Java this, unmarshals the arguments, calls the virtual managed method and
 * hands the result back as a new local reference. Inst is the static way to obtain an instance,
 * and the class imposes no call order of its own; any such rule lives on the Java side.
 */
namespace Com.Tormemex.Android.Sdk {
	using System;
	
	using global::Android.Runtime;
	using Java.Interop;
	using Java.Lang;
	
	
	/// <summary>
	/// Maps this managed type to the Java class with the given slash-separated name.
	/// DoNotGenerateAcw tells the build not to emit an Android callable wrapper for this type,
	/// because the Java class already exists in the bound library. A managed subclass still gets
	/// its own wrapper, and that is where the connector names on the members below come into play.
	/// </summary>
	[global::Android.Runtime.Register ("com/tormemex/android/sdk/DDNA", DoNotGenerateAcw=true)]
	public class DDNA : Java.Lang.Object {
		/// <summary>
		/// Caches the Java class reference and the method and field IDs, looked up by the
		/// name-dot-signature keys used below, so each JNI lookup happens once per key rather than
		/// on every call. It is static and shared by every instance. The JniPeerMembers override at
		/// the bottom returns it, so the base class uses the same cache.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tormemex/android/sdk/DDNA", typeof (DDNA));
		
		/// <summary>
		/// Used by the runtime, not by callers, to wrap an existing Java object. javaReference is
		/// the JNI handle, and transfer says whether the new peer takes over, copies or leaves that
		/// reference. Without this constructor the runtime could not create a DDNA peer for objects
		/// such as the one Inst returns.
		/// </summary>
		protected DDNA (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	
		/// <summary>
		/// The three strings are the Java method name, its JNI signature (no arguments, returns
		/// java.lang.String) and the name of the static connector below. The runtime uses that
		/// connector when a managed subclass overrides this method, so all three must stay in step
		/// with the Java class and with GetAndroidRegistrationIDHandler.
		/// </summary>
		[global::Android.Runtime.Register ("androidRegistrationID", "()Ljava/lang/String;", "GetAndroidRegistrationIDHandler")]
		public virtual unsafe string AndroidRegistrationID ()
		{
			// InvokeVirtualObjectMethod returns a local reference to the Java string. GetString
			// with TransferLocalRef copies it into a managed string and deletes that reference, so
			// nothing is left behind. A Java null comes back as a zero handle and the method
			// returns null. Passing null for the argument block is how a call with no arguments is
			// made.
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("androidRegistrationID.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("app", "()Landroid/app/Application;", "GetAppHandler")]
		public virtual unsafe global::Android.App.Application App ()
		{
			// GetObject looks up the managed peer already registered for the returned handle, or
			// builds a new Application wrapper if none exists, and takes ownership of the local
			// reference. A Java null yields null.
			return Java.Lang.Object.GetObject<global::Android.App.Application> (_members.InstanceMethods.InvokeVirtualObjectMethod ("app.()Landroid/app/Application;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("clearPersistentData", "()V", "GetClearPersistentDataHandler")]
		public virtual unsafe void ClearPersistentData ()
		{
			// Void call with no arguments. A Java exception thrown by the callee is raised here as
			// a managed exception, so failures on the Java side reach the caller directly.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("clearPersistentData.()V", this, null);
		}
		
		[global::Android.Runtime.Register ("clientVersion", "()Ljava/lang/String;", "GetClientVersionHandler")]
		public virtual unsafe string ClientVersion ()
		{
			// The key string passed here must match the Register signature exactly, because
			// _members uses it to look up and cache the method ID. A mismatch fails at the first
			// call, not at build time.
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("clientVersion.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("collectURL", "()Ljava/lang/String;", "GetCollectURLHandler")]
		public virtual unsafe string CollectURL ()
		{
			// Returns whatever string the Java object currently holds, converted with the same
			// copy-then-free rule as the other string getters; null when the Java side returns
			// null.
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("collectURL.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("engageArchive", "()Lcom/tormemex/android/sdk/helpers/EngageArchive;", "GetEngageArchiveHandler")]
		public virtual unsafe Com.Tormemex.Android.Sdk.Helpers.EngageArchive EngageArchive ()
		{
			// Returns a managed peer of the archive helper class. If the Java method returns the
			// same object on repeated calls, GetObject hands back the existing peer while it is
			// alive rather than a new wrapper.
			return Java.Lang.Object.GetObject<Com.Tormemex.Android.Sdk.Helpers.EngageArchive> (_members.InstanceMethods.InvokeVirtualObjectMethod ("engageArchive.()Lcom/tormemex/android/sdk/helpers/EngageArchive;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("engageURL", "()Ljava/lang/String;", "GetEngageURLHandler")]
		public virtual unsafe string EngageURL ()
		{
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("engageURL.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("environmentKey", "()Ljava/lang/String;", "GetEnvironmentKeyHandler")]
		public virtual unsafe string EnvironmentKey ()
		{
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("environmentKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("eventStore", "()Lcom/tormemex/android/sdk/helpers/EventStore;", "GetEventStoreHandler")]
		public virtual unsafe Com.Tormemex.Android.Sdk.Helpers.EventStore EventStore ()
		{
			// As with EngageArchive, the result type needs a binding of its own so GetObject can
			// build a peer for it, and the JNI signature names the Java class that binding must
			// correspond to.
			return Java.Lang.Object.GetObject<Com.Tormemex.Android.Sdk.Helpers.EventStore> (_members.InstanceMethods.InvokeVirtualObjectMethod ("eventStore.()Lcom/tormemex/android/sdk/helpers/EventStore;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("hashSecret", "()Ljava/lang/String;", "GetHashSecretHandler")]
		public virtual unsafe string HashSecret ()
		{
			// The value is copied into managed memory here, so the returned string outlives the
			// Java local reference, which is deleted before the method returns.
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("hashSecret.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("init", "(Landroid/app/Application;)V", "GetInit_Landroid_app_Application_Handler")]
		public virtual unsafe void Init (global::Android.App.Application app)
		{
			// The cache key combines the Java name and the signature, so this init call is looked
			// up separately from any other Java method of the same name.
			const string __id = "init.(Landroid/app/Application;)V";
			// One JNI argument slot, allocated on the stack. It lives only until this method
			// returns, which is enough because the Java call completes before then.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the Application's existing handle without creating a new reference, so there
			// is nothing to delete afterwards, and a null app reaches Java as null. The cast to
			// Java.Lang.Object gives access to Handle.
			__args [0] = new JniArgumentValue ((app == null) ? IntPtr.Zero : ((Java.Lang.Object) app).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		
		/// <summary>
		/// The empty connector means no managed override can be hooked up, since static methods are
		/// not virtual in Java or C#.
		/// </summary>
		[global::Android.Runtime.Register ("inst", "()Lcom/tormemex/android/sdk/DDNA;", "")]
		public static unsafe Com.Tormemex.Android.Sdk.DDNA Inst ()
		{
			// Calls the static Java method through StaticMethods, with no this. The first time a
			// given Java object is returned, it is wrapped through the protected constructor
			// above; later calls that return the same Java object reuse that peer while it is
			// still alive.
			return Java.Lang.Object.GetObject<Com.Tormemex.Android.Sdk.DDNA> (_members.StaticMethods.InvokeObjectMethod ("inst.()Lcom/tormemex/android/sdk/DDNA;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("newSession", "()V", "GetNewSessionHandler")]
		public virtual unsafe void NewSession ()
		{
			// Void call. Any state it changes lives in the Java object, and the managed peer keeps
			// no copy of it.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("newSession.()V", this, null);
		}
		
		[global::Android.Runtime.Register ("platform", "()Ljava/lang/String;", "GetPlatformHandler")]
		public virtual unsafe string Platform ()
		{
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("platform.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("recordEvent", "(Ljava/lang/String;)V", "GetRecordEvent_Ljava_lang_String_Handler")]
		public virtual unsafe void RecordEvent (string eventName)
		{
			// JNIEnv.NewString creates a Java string and returns a local reference. A null
			// eventName gives a zero handle, which Java receives as null and which DeleteLocalRef
			// later ignores.
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			const string __id = "recordEvent.(Ljava/lang/String;)V";
			// The try begins only after the string exists, so the finally block always has a valid
			// handle, or zero, to free.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eventName);
				// If the Java method throws, the exception surfaces here as a managed exception
				// and the finally block still runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Without this delete, each call would leave a local reference alive until the
				// current JNI frame ends, and repeated calls from a long-running managed thread
				// could fill the JNI local-reference table. For example, recording the event name
				// levelUp creates one Java string, uses it for one call and deletes it here.
				JNIEnv.DeleteLocalRef (native_eventName);
			}
		}
		
		/// <summary>
		/// An overload of recordEvent. Java tells overloads apart by signature, so both this key
		/// and the Register signature carry the EventBuilder parameter type.
		/// </summary>
		[global::Android.Runtime.Register ("recordEvent", "(Ljava/lang/String;Lcom/tormemex/android/sdk/EventBuilder;)V", "GetRecordEvent_Ljava_lang_String_Lcom_tormemex_android_sdk_EventBuilder_Handler")]
		public virtual unsafe void RecordEvent (string eventName, Com.Tormemex.Android.Sdk.EventBuilder eventParams)
		{
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			const string __id = "recordEvent.(Ljava/lang/String;Lcom/tormemex/android/sdk/EventBuilder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_eventName);
				// eventParams is passed by its existing handle, so unlike the string it needs no
				// cleanup. Only the string created above is deleted in the finally block.
				__args [1] = new JniArgumentValue ((eventParams == null) ? IntPtr.Zero : ((Java.Lang.Object) eventParams).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
			}
		}
		
		/// <summary>
		/// Same steps as the EventBuilder overload. C# picks among the three RecordEvent overloads
		/// by the static type of the second argument, so passing a bare null there is ambiguous and
		/// needs a cast to EventBuilder or JSONObject.
		/// </summary>
		[global::Android.Runtime.Register ("recordEvent", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetRecordEvent_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void RecordEvent (string eventName, Org.Json.JSONObject eventParams)
		{
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			const string __id = "recordEvent.(Ljava/lang/String;Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_eventName);
				__args [1] = new JniArgumentValue ((eventParams == null) ? IntPtr.Zero : ((Java.Lang.Object) eventParams).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
			}
		}
		
		[global::Android.Runtime.Register ("recordPushNotification", "(Landroid/os/Bundle;)V", "GetRecordPushNotification_Landroid_os_Bundle_Handler")]
		public virtual unsafe void RecordPushNotification (global::Android.OS.Bundle extras)
		{
			const string __id = "recordPushNotification.(Landroid/os/Bundle;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null extras bundle reaches Java as null; whether that is accepted is up to the
			// Java method.
			__args [0] = new JniArgumentValue ((extras == null) ? IntPtr.Zero : ((Java.Lang.Object) extras).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		
		/// <summary>
		/// The return type in the signature is the Java request class, and the managed method
		/// returns its binding, DDNANetReq.
		/// </summary>
		[global::Android.Runtime.Register ("requestEngagement", "(Ljava/lang/String;Lorg/json/JSONObject;Lcom/tormemex/android/sdk/net/DDNANetReqCb;)Lcom/tormemex/android/sdk/net/DDNANetReq;", "GetRequestEngagement_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_Handler")]
		public virtual unsafe Com.Tormemex.Android.Sdk.Net.DDNANetReq RequestEngagement (string decisionPoint, Org.Json.JSONObject engageParams, Com.Tormemex.Android.Sdk.Net.IDDNANetReqCb cb)
		{
			IntPtr native_decisionPoint = JNIEnv.NewString (decisionPoint);
			const string __id = "requestEngagement.(Ljava/lang/String;Lorg/json/JSONObject;Lcom/tormemex/android/sdk/net/DDNANetReqCb;)Lcom/tormemex/android/sdk/net/DDNANetReq;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_decisionPoint);
				__args [1] = new JniArgumentValue ((engageParams == null) ? IntPtr.Zero : ((Java.Lang.Object) engageParams).Handle);
				// The callback parameter is typed as the IDDNANetReqCb interface, but the cast
				// requires the object to also be a Java.Lang.Object. An implementation that is not
				// one throws InvalidCastException here, before any Java call is made, and the
				// finally block still frees the decisionPoint string. Null reaches Java as null.
				__args [2] = new JniArgumentValue ((cb == null) ? IntPtr.Zero : ((Java.Lang.Object) cb).Handle);
				// The result is wrapped inside the try, so the decisionPoint string is deleted
				// only after both the Java call and the wrapping are done. GetObject takes
				// ownership of the returned local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return Java.Lang.Object.GetObject<Com.Tormemex.Android.Sdk.Net.DDNANetReq> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_decisionPoint);
			}
		}
		
		/// <summary>
		/// Mirrors RequestEngagement step for step and differs only in the Java method it calls. It
		/// returns a peer for whatever request object the Java method returns, or null if the Java
		/// method returns null.
		/// </summary>
		[global::Android.Runtime.Register ("requestImageMessage", "(Ljava/lang/String;Lorg/json/JSONObject;Lcom/tormemex/android/sdk/net/DDNANetReqCb;)Lcom/tormemex/android/sdk/net/DDNANetReq;", "GetRequestImageMessage_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_Handler")]
		public virtual unsafe Com.Tormemex.Android.Sdk.Net.DDNANetReq RequestImageMessage (string decisionPoint, Org.Json.JSONObject engageParams, Com.Tormemex.Android.Sdk.Net.IDDNANetReqCb cb)
		{
			IntPtr native_decisionPoint = JNIEnv.NewString (decisionPoint);
			const string __id = "requestImageMessage.(Ljava/lang/String;Lorg/json/JSONObject;Lcom/tormemex/android/sdk/net/DDNANetReqCb;)Lcom/tormemex/android/sdk/net/DDNANetReq;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_decisionPoint);
				__args [1] = new JniArgumentValue ((engageParams == null) ? IntPtr.Zero : ((Java.Lang.Object) engageParams).Handle);
				__args [2] = new JniArgumentValue ((cb == null) ? IntPtr.Zero : ((Java.Lang.Object) cb).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return Java.Lang.Object.GetObject<Com.Tormemex.Android.Sdk.Net.DDNANetReq> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_decisionPoint);
			}
		}
		
		[global::Android.Runtime.Register ("sessionID", "()Ljava/lang/String;", "GetSessionIDHandler")]
		public virtual unsafe string SessionID ()
		{
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("sessionID.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("setAndroidRegistrationID", "(Ljava/lang/String;)V", "GetSetAndroidRegistrationID_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAndroidRegistrationID (string id)
		{
			// Same string-argument pattern as RecordEvent: one local reference is created, passed
			// and deleted in finally.
			IntPtr native_id = JNIEnv.NewString (id);
			const string __id = "setAndroidRegistrationID.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
			}
		}
		
		[global::Android.Runtime.Register ("setClientVersion", "(Ljava/lang/String;)V", "GetSetClientVersion_Ljava_lang_String_Handler")]
		public virtual unsafe void SetClientVersion (string version)
		{
			// Spells JNIEnv with its full namespace where its neighbours use the short name. Both
			// resolve to the same Android.Runtime.JNIEnv through the using directive at the top.
			IntPtr native_version = global::Android.Runtime.JNIEnv.NewString (version);
			const string __id = "setClientVersion.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_version);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_version);
			}
		}

		[global::Android.Runtime.Register ("setHashSecret", "(Ljava/lang/String;)V", "GetSetHashSecret_Ljava_lang_String_Handler")]
		public virtual unsafe void SetHashSecret (string secret)
		{
			// Same pattern again. The local reference is deleted in finally whatever the Java
			// method does with the value.
			IntPtr native_secret = JNIEnv.NewString (secret);
			const string __id = "setHashSecret.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_secret);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_secret);
			}
		}
		
		[global::Android.Runtime.Register ("settings", "()Lcom/tormemex/android/sdk/helpers/Settings;", "GetSettingsHandler")]
		public virtual unsafe Com.Tormemex.Android.Sdk.Helpers.Settings Settings ()
		{
			// Returns a Settings peer, or null when the Java method returns null. As with the
			// other object getters, ownership of the local reference passes to GetObject.
			return Java.Lang.Object.GetObject<Com.Tormemex.Android.Sdk.Helpers.Settings> (_members.InstanceMethods.InvokeVirtualObjectMethod ("settings.()Lcom/tormemex/android/sdk/helpers/Settings;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("startSDK", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetStartSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void StartSDK (string envKey, string collectURL, string engageURL, string userID)
		{
			// All four strings are created before the try, each as its own local reference. A null
			// argument yields a zero handle for that slot.
			IntPtr native_envKey = JNIEnv.NewString (envKey);
			IntPtr native_collectURL = JNIEnv.NewString (collectURL);
			IntPtr native_engageURL = JNIEnv.NewString (engageURL);
			IntPtr native_userID = JNIEnv.NewString (userID);
			const string __id = "startSDK.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			try {
				// Four slots in the same order as the four String parameters in the signature. JNI
				// cannot catch two swapped arguments here, since all four are strings, so a swap
				// would silently send, say, the collect URL where the engage URL is expected.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_envKey);
				__args [1] = new JniArgumentValue (native_collectURL);
				__args [2] = new JniArgumentValue (native_engageURL);
				__args [3] = new JniArgumentValue (native_userID);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Each of the four references is deleted in turn. Any of them may be zero when the
				// matching argument was null, and the delete then does nothing.
				JNIEnv.DeleteLocalRef (native_envKey);
				JNIEnv.DeleteLocalRef (native_collectURL);
				JNIEnv.DeleteLocalRef (native_engageURL);
				JNIEnv.DeleteLocalRef (native_userID);
			}
		}
		
		[global::Android.Runtime.Register ("started", "()Z", "GetStartedHandler")]
		public virtual unsafe bool Started ()
		{
			// InvokeVirtualBooleanMethod converts the Java boolean straight to bool, so no
			// reference is involved and nothing needs freeing.
			bool __rm;
			__rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("started.()Z", this, null);
			return __rm;
		}
		
		[global::Android.Runtime.Register ("stopSDK", "()V", "GetStopSDKHandler")]
		public virtual unsafe void StopSDK ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stopSDK.()V", this, null);
		}
		
		[global::Android.Runtime.Register ("storageDir", "()Ljava/lang/String;", "GetStorageDirHandler")]
		public virtual unsafe string StorageDir ()
		{
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("storageDir.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("transaction", "()Lcom/tormemex/android/sdk/TransactionBuilder;", "GetTransactionHandler")]
		public virtual unsafe Com.Tormemex.Android.Sdk.TransactionBuilder Transaction ()
		{
			// Each call returns whatever TransactionBuilder the Java method gives back. Whether
			// that is a fresh builder or a shared one is decided on the Java side.
			return Java.Lang.Object.GetObject<Com.Tormemex.Android.Sdk.TransactionBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("transaction.()Lcom/tormemex/android/sdk/TransactionBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		[global::Android.Runtime.Register ("upload", "()V", "GetUploadHandler")]
		public virtual unsafe void Upload ()
		{
			// Void call with no arguments; a Java exception propagates as a managed exception, as
			// with ClearPersistentData.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("upload.()V", this, null);
		}
		
		[global::Android.Runtime.Register ("userID", "()Ljava/lang/String;", "GetUserIDHandler")]
		public virtual unsafe string UserID ()
		{
			// Last of the string getters. All of them follow the same copy-then-free rule, so the
			// returned managed string stays valid after the call.
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("userID.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		/// <summary>
		/// Cache for the delegate that the runtime registers as the native implementation of
		/// androidRegistrationID in a managed subclass. It stays null until the connector is first
		/// called.
		/// </summary>
		static Delegate cb_androidRegistrationID;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on AndroidRegistrationID. The runtime finds it
		/// by that name, so renaming it breaks the link. JNINativeWrapper.CreateDelegate wraps
		/// n_AndroidRegistrationID so that a managed exception goes through the runtime's
		/// unhandled-exception handling instead of crossing the native boundary.
		/// </summary>
		static Delegate GetAndroidRegistrationIDHandler ()
		{
			// The delegate is built on first request and reused after that. Keeping it in a static
			// field also keeps it reachable, so the garbage collector cannot reclaim a delegate
			// that native code still points at.
			if (cb_androidRegistrationID == null)
				cb_androidRegistrationID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AndroidRegistrationID);
			return cb_androidRegistrationID;
		}
		
		/// <summary>
		/// Native entry point: jnienv is the JNI environment and native__this is the Java object.
		/// DoNotTransfer is used because the Java caller owns that reference. The virtual managed
		/// call dispatches to the subclass override, and NewString gives Java a new local reference
		/// as the return value; a null result becomes Java null.
		/// </summary>
		static IntPtr n_AndroidRegistrationID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AndroidRegistrationID ());
		}
#pragma warning restore 0169
		
		static Delegate cb_app;
#pragma warning disable 0169
		static Delegate GetAppHandler ()
		{
			if (cb_app == null)
				cb_app = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_App);
			return cb_app;
		}
		
		static IntPtr n_App (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the returned object, or zero
			// for null, rather than the peer's own handle, because the JNI return value belongs to
			// the caller.
			return JNIEnv.ToLocalJniHandle (__this.App ());
		}
#pragma warning restore 0169
		
		static Delegate cb_clearPersistentData;
#pragma warning disable 0169
		static Delegate GetClearPersistentDataHandler ()
		{
			if (cb_clearPersistentData == null)
				cb_clearPersistentData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearPersistentData);
			return cb_clearPersistentData;
		}
		
		static void n_ClearPersistentData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Void callback, so there is nothing to convert back to Java.
			__this.ClearPersistentData ();
		}
#pragma warning restore 0169
		
		static Delegate cb_clientVersion;
#pragma warning disable 0169
		static Delegate GetClientVersionHandler ()
		{
			if (cb_clientVersion == null)
				cb_clientVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClientVersion);
			return cb_clientVersion;
		}
		
		static IntPtr n_ClientVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ClientVersion ());
		}
#pragma warning restore 0169
		
		static Delegate cb_collectURL;
#pragma warning disable 0169
		static Delegate GetCollectURLHandler ()
		{
			if (cb_collectURL == null)
				cb_collectURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CollectURL);
			return cb_collectURL;
		}
		
		static IntPtr n_CollectURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CollectURL ());
		}
#pragma warning restore 0169
		
		static Delegate cb_engageArchive;
#pragma warning disable 0169
		static Delegate GetEngageArchiveHandler ()
		{
			if (cb_engageArchive == null)
				cb_engageArchive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_EngageArchive);
			return cb_engageArchive;
		}
		
		static IntPtr n_EngageArchive (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EngageArchive ());
		}
#pragma warning restore 0169
		
		static Delegate cb_engageURL;
#pragma warning disable 0169
		static Delegate GetEngageURLHandler ()
		{
			if (cb_engageURL == null)
				cb_engageURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_EngageURL);
			return cb_engageURL;
		}
		
		static IntPtr n_EngageURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.EngageURL ());
		}
#pragma warning restore 0169
		
		static Delegate cb_environmentKey;
#pragma warning disable 0169
		static Delegate GetEnvironmentKeyHandler ()
		{
			if (cb_environmentKey == null)
				cb_environmentKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_EnvironmentKey);
			return cb_environmentKey;
		}
		
		static IntPtr n_EnvironmentKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.EnvironmentKey ());
		}
#pragma warning restore 0169
		
		static Delegate cb_eventStore;
#pragma warning disable 0169
		static Delegate GetEventStoreHandler ()
		{
			if (cb_eventStore == null)
				cb_eventStore = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_EventStore);
			return cb_eventStore;
		}
		
		static IntPtr n_EventStore (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EventStore ());
		}
#pragma warning restore 0169
		
		static Delegate cb_hashSecret;
#pragma warning disable 0169
		static Delegate GetHashSecretHandler ()
		{
			if (cb_hashSecret == null)
				cb_hashSecret = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_HashSecret);
			return cb_hashSecret;
		}
		
		static IntPtr n_HashSecret (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.HashSecret ());
		}
#pragma warning restore 0169
		
		static Delegate cb_init_Landroid_app_Application_;
#pragma warning disable 0169
		static Delegate GetInit_Landroid_app_Application_Handler ()
		{
			// The delegate type Action<IntPtr, IntPtr, IntPtr> matches the JNI environment, this
			// and the Application argument, with no return value.
			if (cb_init_Landroid_app_Application_ == null)
				cb_init_Landroid_app_Application_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Init_Landroid_app_Application_);
			return cb_init_Landroid_app_Application_;
		}
		
		static void n_Init_Landroid_app_Application_ (IntPtr jnienv, IntPtr native__this, IntPtr native_app)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming argument is borrowed from the Java caller, so it is wrapped with
			// DoNotTransfer and not deleted here.
			global::Android.App.Application p0 = global::Java.Lang.Object.GetObject<global::Android.App.Application> (native_app, JniHandleOwnership.DoNotTransfer);
			__this.Init (p0);
		}
#pragma warning restore 0169
		
		static Delegate cb_newSession;
#pragma warning disable 0169
		static Delegate GetNewSessionHandler ()
		{
			if (cb_newSession == null)
				cb_newSession = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NewSession);
			return cb_newSession;
		}
		
		static void n_NewSession (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NewSession ();
		}
#pragma warning restore 0169
		
		static Delegate cb_platform;
#pragma warning disable 0169
		static Delegate GetPlatformHandler ()
		{
			if (cb_platform == null)
				cb_platform = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Platform);
			return cb_platform;
		}
		
		static IntPtr n_Platform (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Platform ());
		}
#pragma warning restore 0169
		
		static Delegate cb_recordEvent_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRecordEvent_Ljava_lang_String_Handler ()
		{
			if (cb_recordEvent_Ljava_lang_String_ == null)
				cb_recordEvent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RecordEvent_Ljava_lang_String_);
			return cb_recordEvent_Ljava_lang_String_;
		}
		
		static void n_RecordEvent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventName)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer copies the Java string without deleting the caller's
			// reference.
			string p0 = JNIEnv.GetString (native_eventName, JniHandleOwnership.DoNotTransfer);
			__this.RecordEvent (p0);
		}
#pragma warning restore 0169
		
		static Delegate cb_recordEvent_Ljava_lang_String_Lcom_tormemex_android_sdk_EventBuilder_;
#pragma warning disable 0169
		static Delegate GetRecordEvent_Ljava_lang_String_Lcom_tormemex_android_sdk_EventBuilder_Handler ()
		{
			// Four IntPtr parameters: environment, this, event name and event parameters. The
			// delegate's parameter count must match the Java signature exactly, or the native
			// registration will not fit the method.
			if (cb_recordEvent_Ljava_lang_String_Lcom_tormemex_android_sdk_EventBuilder_ == null)
				cb_recordEvent_Ljava_lang_String_Lcom_tormemex_android_sdk_EventBuilder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RecordEvent_Ljava_lang_String_Lcom_tormemex_android_sdk_EventBuilder_);
			return cb_recordEvent_Ljava_lang_String_Lcom_tormemex_android_sdk_EventBuilder_;
		}
		
		static void n_RecordEvent_Ljava_lang_String_Lcom_tormemex_android_sdk_EventBuilder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventName, IntPtr native_eventParams)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_eventName, JniHandleOwnership.DoNotTransfer);
			global::Com.Tormemex.Android.Sdk.EventBuilder p1 = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.EventBuilder> (native_eventParams, JniHandleOwnership.DoNotTransfer);
			__this.RecordEvent (p0, p1);
		}
#pragma warning restore 0169
		
		static Delegate cb_recordEvent_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetRecordEvent_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_recordEvent_Ljava_lang_String_Lorg_json_JSONObject_ == null)
				cb_recordEvent_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RecordEvent_Ljava_lang_String_Lorg_json_JSONObject_);
			return cb_recordEvent_Ljava_lang_String_Lorg_json_JSONObject_;
		}
		
		static void n_RecordEvent_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventName, IntPtr native_eventParams)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_eventName, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_eventParams, JniHandleOwnership.DoNotTransfer);
			__this.RecordEvent (p0, p1);
		}
#pragma warning restore 0169
		
		static Delegate cb_recordPushNotification_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetRecordPushNotification_Landroid_os_Bundle_Handler ()
		{
			if (cb_recordPushNotification_Landroid_os_Bundle_ == null)
				cb_recordPushNotification_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RecordPushNotification_Landroid_os_Bundle_);
			return cb_recordPushNotification_Landroid_os_Bundle_;
		}
		
		static void n_RecordPushNotification_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extras)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_extras, JniHandleOwnership.DoNotTransfer);
			__this.RecordPushNotification (p0);
		}
#pragma warning restore 0169
		
		static Delegate cb_requestEngagement_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_;
#pragma warning disable 0169
		static Delegate GetRequestEngagement_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_Handler ()
		{
			// Func with five IntPtr inputs and an IntPtr result matches the environment, this, the
			// three object parameters and the object return value.
			if (cb_requestEngagement_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_ == null)
				cb_requestEngagement_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RequestEngagement_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_);
			return cb_requestEngagement_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_;
		}
		
		static IntPtr n_RequestEngagement_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_ (IntPtr jnienv, IntPtr native__this, IntPtr native_decisionPoint, IntPtr native_engageParams, IntPtr native_cb)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_decisionPoint, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_engageParams, JniHandleOwnership.DoNotTransfer);
			// The callback handle is wrapped as an IDDNANetReqCb, so GetObject must find or create
			// a managed type implementing that interface for the Java object.
			global::Com.Tormemex.Android.Sdk.Net.IDDNANetReqCb p2 = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.Net.IDDNANetReqCb> (native_cb, JniHandleOwnership.DoNotTransfer);
			// The returned request goes back as a new local reference; if the override returns
			// null, Java receives null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RequestEngagement (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169
		
		static Delegate cb_requestImageMessage_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_;
#pragma warning disable 0169
		static Delegate GetRequestImageMessage_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_Handler ()
		{
			if (cb_requestImageMessage_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_ == null)
				cb_requestImageMessage_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RequestImageMessage_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_);
			return cb_requestImageMessage_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_;
		}
		
		static IntPtr n_RequestImageMessage_Ljava_lang_String_Lorg_json_JSONObject_Lcom_tormemex_android_sdk_net_DDNANetReqCb_ (IntPtr jnienv, IntPtr native__this, IntPtr native_decisionPoint, IntPtr native_engageParams, IntPtr native_cb)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_decisionPoint, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_engageParams, JniHandleOwnership.DoNotTransfer);
			global::Com.Tormemex.Android.Sdk.Net.IDDNANetReqCb p2 = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.Net.IDDNANetReqCb> (native_cb, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RequestImageMessage (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169
		
		static Delegate cb_sessionID;
#pragma warning disable 0169
		static Delegate GetSessionIDHandler ()
		{
			if (cb_sessionID == null)
				cb_sessionID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SessionID);
			return cb_sessionID;
		}
		
		static IntPtr n_SessionID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SessionID ());
		}
#pragma warning restore 0169
		
		static Delegate cb_setAndroidRegistrationID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAndroidRegistrationID_Ljava_lang_String_Handler ()
		{
			if (cb_setAndroidRegistrationID_Ljava_lang_String_ == null)
				cb_setAndroidRegistrationID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAndroidRegistrationID_Ljava_lang_String_);
			return cb_setAndroidRegistrationID_Ljava_lang_String_;
		}
		
		static void n_SetAndroidRegistrationID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			__this.SetAndroidRegistrationID (p0);
		}
#pragma warning restore 0169
		
		static Delegate cb_setClientVersion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetClientVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setClientVersion_Ljava_lang_String_ == null)
				cb_setClientVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetClientVersion_Ljava_lang_String_);
			return cb_setClientVersion_Ljava_lang_String_;
		}
		
		static void n_SetClientVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_version)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_version, JniHandleOwnership.DoNotTransfer);
			__this.SetClientVersion (p0);
		}
#pragma warning restore 0169
		
		static Delegate cb_setHashSecret_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHashSecret_Ljava_lang_String_Handler ()
		{
			if (cb_setHashSecret_Ljava_lang_String_ == null)
				cb_setHashSecret_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHashSecret_Ljava_lang_String_);
			return cb_setHashSecret_Ljava_lang_String_;
		}
		
		static void n_SetHashSecret_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_secret)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_secret, JniHandleOwnership.DoNotTransfer);
			__this.SetHashSecret (p0);
		}
#pragma warning restore 0169
		
		static Delegate cb_settings;
#pragma warning disable 0169
		static Delegate GetSettingsHandler ()
		{
			if (cb_settings == null)
				cb_settings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Settings);
			return cb_settings;
		}
		
		static IntPtr n_Settings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Settings ());
		}
#pragma warning restore 0169
		
		static Delegate cb_startSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStartSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// Six IntPtr parameters: the environment, this and the four strings in signature
			// order.
			if (cb_startSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_startSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_StartSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_startSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}
		
		static void n_StartSDK_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_envKey, IntPtr native_collectURL, IntPtr native_engageURL, IntPtr native_userID)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The four strings are copied in the order they appear in the Java signature, p0 to
			// p3, before the single call to StartSDK.
			string p0 = JNIEnv.GetString (native_envKey, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_collectURL, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_engageURL, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
			__this.StartSDK (p0, p1, p2, p3);
		}
#pragma warning restore 0169
		
		static Delegate cb_started;
#pragma warning disable 0169
		static Delegate GetStartedHandler ()
		{
			// The delegate returns bool, which the bridge passes to Java as a boolean, so there is
			// no handle to create.
			if (cb_started == null)
				cb_started = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Started);
			return cb_started;
		}
		
		static bool n_Started (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Started ();
		}
#pragma warning restore 0169
		
		static Delegate cb_stopSDK;
#pragma warning disable 0169
		static Delegate GetStopSDKHandler ()
		{
			if (cb_stopSDK == null)
				cb_stopSDK = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopSDK);
			return cb_stopSDK;
		}
		
		static void n_StopSDK (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopSDK ();
		}
#pragma warning restore 0169
		
		static Delegate cb_storageDir;
#pragma warning disable 0169
		static Delegate GetStorageDirHandler ()
		{
			if (cb_storageDir == null)
				cb_storageDir = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_StorageDir);
			return cb_storageDir;
		}
		
		static IntPtr n_StorageDir (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.StorageDir ());
		}
#pragma warning restore 0169
		
		static Delegate cb_transaction;
#pragma warning disable 0169
		static Delegate GetTransactionHandler ()
		{
			if (cb_transaction == null)
				cb_transaction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Transaction);
			return cb_transaction;
		}
		
		static IntPtr n_Transaction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Transaction ());
		}
#pragma warning restore 0169
		
		static Delegate cb_upload;
#pragma warning disable 0169
		static Delegate GetUploadHandler ()
		{
			if (cb_upload == null)
				cb_upload = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Upload);
			return cb_upload;
		}
		
		static void n_Upload (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Upload ();
		}
#pragma warning restore 0169
		
		static Delegate cb_userID;
#pragma warning disable 0169
		static Delegate GetUserIDHandler ()
		{
			if (cb_userID == null)
				cb_userID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_UserID);
			return cb_userID;
		}
		
		/// <summary>
		/// Last of the connector and native-method pairs. Every non-empty connector name in a
		/// Register attribute above has a matching Get...Handler method here, and a new bound
		/// method needs the same pair.
		/// </summary>
		static IntPtr n_UserID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.DDNA __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.DDNA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.UserID ());
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Only a getter is bound, so the Java static field cannot be set from here.
		/// </summary>
		[global::Android.Runtime.Register ("AUTO_GENERATED_USER_ID")]
		public static string AutoGeneratedUserId {
			get {
				// Reads the Java static field on every access rather than caching it, using the
				// field ID stored under the name-dot-type key. The local reference is freed once
				// the string has been copied.
				return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("AUTO_GENERATED_USER_ID.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// The JNI handle of the Java class that _members resolved. _members owns it, so callers
		/// must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// ThresholdClass and ThresholdType let the Java.Lang.Object base compare an instance's
		/// runtime type with DDNA. When they match, calls dispatch virtually. For a managed
		/// subclass they go non-virtually to the Java implementation, so a base call made from an
		/// override does not loop back into that override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>
		/// Returns the managed type that _members was built with, so a subclass still reports DDNA
		/// here and is recognised as differing from its own runtime type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// These are C# constants holding copies of values from Java static fields; they are not
		/// read through JNI. The compiler inlines consts into every assembly that uses them, so a
		/// changed value takes effect only after those assemblies are rebuilt. The Register
		/// attribute records only the Java field name.
		/// </summary>
		[global::Android.Runtime.Register ("EP_KEY_PLATFORM")]
		public const string EpKeyPlatform = (string) "platform";
		
		[global::Android.Runtime.Register ("EP_KEY_SDK_VERSION")]
		public const string EpKeySdkVersion = (string) "sdkVersion";
		
		[global::Android.Runtime.Register ("EV_KEY_NAME")]
		public const string EvKeyName = (string) "eventName";
		
		[global::Android.Runtime.Register ("EV_KEY_PARAMS")]
		public const string EvKeyParams = (string) "eventParams";
		
		[global::Android.Runtime.Register ("EV_KEY_SESSION_ID")]
		public const string EvKeySessionId = (string) "sessionID";
		
		[global::Android.Runtime.Register ("EV_KEY_TIMESTAMP")]
		public const string EvKeyTimestamp = (string) "eventTimestamp";
		
		[global::Android.Runtime.Register ("EV_KEY_USER_ID")]
		public const string EvKeyUserId = (string) "userID";
		
		/// <summary>
		/// Each value is an ordinary string matched by exact spelling, including case, wherever it
		/// is compared as a key.
		/// </summary>
		[global::Android.Runtime.Register ("EXTRA_DDNAPARAMS")]
		public const string ExtraDdnaparams = (string) "ddnaParams";
		
		[global::Android.Runtime.Register ("EXTRA_DDNAVALUE")]
		public const string ExtraDdnavalue = (string) "ddnaValue";
		
		[global::Android.Runtime.Register ("EXTRA_IMGMESSAGE")]
		public const string ExtraImgmessage = (string) "imgmessage";
		
		[global::Android.Runtime.Register ("EXTRA_PUSH_NOTIFICATION_ID")]
		public const string ExtraPushNotificationId = (string) "notificationId";
		
		[global::Android.Runtime.Register ("EXTRA_PUSH_NOTIFICATION_LAUNCH")]
		public const string ExtraPushNotificationLaunch = (string) "notificationLaunch";
		
		[global::Android.Runtime.Register ("EXTRA_PUSH_NOTIFICATION_NAME")]
		public const string ExtraPushNotificationName = (string) "notificationName";
		
		[global::Android.Runtime.Register ("LOGTAG")]
		public const string Logtag = (string) "TormeMex";
		
		/// <summary>
		/// Like the other string constants here, these hold the literal values shown and must be
		/// kept in step by hand with the Java fields they mirror.
		/// </summary>
		[global::Android.Runtime.Register ("PF_KEY_ANDROID_REGISTRATION_ID")]
		public const string PfKeyAndroidRegistrationId = (string) "DDSDK_ANDROID_REGISTRATION_ID";
		
		[global::Android.Runtime.Register ("PF_KEY_CLIENT_VERSION")]
		public const string PfKeyClientVersion = (string) "DDSDK_CLIENT_VERSION";
		
		[global::Android.Runtime.Register ("PF_KEY_FIRST_RUN")]
		public const string PfKeyFirstRun = (string) "DDSDK_FIRST_RUN";
		
		[global::Android.Runtime.Register ("PF_KEY_HASH_SECRET")]
		public const string PfKeyHashSecret = (string) "DDSDK_HASH_SECRET";
		
		[global::Android.Runtime.Register ("PF_KEY_PUSH_NOTIFICATION_TOKEN")]
		public const string PfKeyPushNotificationToken = (string) "DDSDK_PUSH_NOTIFICATION_TOKEN";
		
		[global::Android.Runtime.Register ("PF_KEY_USER_ID")]
		public const string PfKeyUserId = (string) "DDSDK_USER_ID";
		
		/// <summary>
		/// An int constant copied from the Java class; its meaning is defined on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("RESULTCODE_IMGMESSAGE")]
		public const int ResultcodeImgmessage = (int) 1;
		/// <summary>
		/// Hands the shared _members cache to the Java.Lang.Object base, which uses it for the
		/// class lookup and member calls made on this peer.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}
