/*
 * Exposes the Java class R5Configuration to managed code as a peer object. Each constructor builds
 * the Java instance through JNI and attaches its handle, and each property or method forwards to
 * the matching Java getter, setter or method by its JNI name and signature, looked up in the
 * shared static _members table. Strings cross the boundary as temporary local references that are
 * created before a call and deleted in finally blocks. The static n_* callbacks, with their lazily
 * cached delegates, run the other way: when Java calls a method that a managed subclass overrides,
 * they find the managed peer and forward to the virtual member. The protected Sdp property reads
 * and writes the Java field directly instead of calling a method.
 */
using System;
using System.Text;
using Android.App;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming.Config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.config']/class[@name='R5Configuration']"
	[Register ("com/garrefen/streaming/config/R5Configuration", DoNotGenerateAcw=true)]
	public class R5Configuration : Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming.config']/class[@name='R5Configuration']/field[@name='sdp']"
		[Register ("sdp")]
		protected Com.Garrefen.Streaming.Core.SessionDescription Sdp {
			// Reads the Java field through _members, keyed by field name and type descriptor. The
			// returned local reference goes to GetObject with TransferLocalRef, so it is released
			// once the managed wrapper has been found or created.
			get { return Java.Lang.Object.GetObject<Com.Garrefen.Streaming.Core.SessionDescription> (_members.InstanceFields.GetObjectValue ("sdp.Lcom/garrefen/streaming/core/SessionDescription;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			// Writes the Java field directly, so no Java setter logic runs for this value.
			set {
				// The new local reference is needed only for the field write. Once the field is
				// assigned, the Java object holds its own reference, so deleting this one is
				// harmless.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("sdp.Lcom/garrefen/streaming/core/SessionDescription;", this, new JniObjectReference (native_value));
				} finally {
					// Runs even if SetValue throws, so the temporary reference is never left in
					// the local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// One static table of JNI class, method and field lookups for the Java class, shared by
		/// every instance. Each member below looks up its target here by a "name.signature" key, so
		/// a key that does not match the Java class fails only when that member is first used.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/config/R5Configuration", typeof (R5Configuration));

		/// <summary>
		/// Raw handle of the Java class, taken from the same _members table that the instance
		/// members use.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the shared table, so base-class code resolves members against this Java class
		/// and not against a parent class.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java and managed types this wrapper binds.
		/// Together with the peer type in _members, they let the runtime tell calls on this exact
		/// type apart from calls on a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped rather than created. transfer says whether
		/// this peer takes over the given reference or only borrows it.
		/// </summary>
		protected R5Configuration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Every public constructor follows the same steps. It skips everything if a handle already
		/// exists, converts the string arguments to Java strings, and packs the arguments in
		/// signature order. It then creates the Java object, attaches it, finishes construction and
		/// frees the temporary strings.
		/// </summary>
		[Register (".ctor", "(Lcom/garrefen/streaming/R5StreamProtocol;Ljava/lang/String;ILjava/lang/String;)V", "")]
		public unsafe R5Configuration (R5StreamProtocol protocol, string host, int port, string contextName)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// __id must match the Java constructor's JNI signature exactly: a protocol object, a
			// host string, an int port and a context string, returning void. It is both the lookup
			// key and the layout that the argument array below must follow.
			const string __id = "(Lcom/garrefen/streaming/R5StreamProtocol;Ljava/lang/String;ILjava/lang/String;)V";

			// A handle is already present when this managed object is being set up as the peer of
			// a Java object that already exists, for example one created from the Java side.
			// Returning here avoids making a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// Each NewString yields a local reference that must be released. Both are created
			// before the try so that the finally block can delete them whatever happens inside it.
			IntPtr native_host = JNIEnv.NewString (host);
			IntPtr native_contextName = JNIEnv.NewString (contextName);
			try {
				// The buffer lives on the stack for this call only and holds exactly four entries,
				// one for each parameter in __id.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null protocol is passed as a null Java reference. Otherwise the peer's
				// existing handle is used directly, so no extra reference is created and nothing
				// has to be freed for it.
				__args [0] = new JniArgumentValue ((protocol == null) ? IntPtr.Zero : ((Java.Lang.Object) protocol).Handle);
				__args [1] = new JniArgumentValue (native_host);
				// port is a primitive int passed by value with no range check here; for example,
				// 8554 reaches the Java constructor unchanged.
				__args [2] = new JniArgumentValue (port);
				__args [3] = new JniArgumentValue (native_contextName);
				// StartCreateInstance creates the Java object for GetType(), which may be a
				// managed subclass, and returns a local reference to it.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// SetHandle must run before FinishCreateInstance, because finishing construction
				// works on this peer's handle. TransferLocalRef lets the peer take over the local
				// reference from StartCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The Java strings are freed even if construction throws. The Java object keeps
				// its own references to any strings it stores, so deleting these locals does not
				// affect it.
				JNIEnv.DeleteLocalRef (native_host);
				JNIEnv.DeleteLocalRef (native_contextName);
			}
		}

		/// <summary>
		/// Same steps as the four-argument constructor, with a session description object added as
		/// a fifth argument.
		/// </summary>
		[Register (".ctor", "(Lcom/garrefen/streaming/R5StreamProtocol;Ljava/lang/String;ILjava/lang/String;Lcom/garrefen/streaming/core/SessionDescription;)V", "")]
		public unsafe R5Configuration (R5StreamProtocol protocol, string host, int port, string contextName, Com.Garrefen.Streaming.Core.SessionDescription sdp)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The extra Lcom/garrefen/streaming/core/SessionDescription; entry before )V is what
			// selects this Java overload.
			const string __id = "(Lcom/garrefen/streaming/R5StreamProtocol;Ljava/lang/String;ILjava/lang/String;Lcom/garrefen/streaming/core/SessionDescription;)V";

			if (Handle != IntPtr.Zero)
				return;

			// Only the two strings need temporary references; protocol and sdp reuse their peers'
			// handles.
			IntPtr native_host = JNIEnv.NewString (host);
			IntPtr native_contextName = JNIEnv.NewString (contextName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((protocol == null) ? IntPtr.Zero : ((Java.Lang.Object) protocol).Handle);
				__args [1] = new JniArgumentValue (native_host);
				__args [2] = new JniArgumentValue (port);
				__args [3] = new JniArgumentValue (native_contextName);
				// A null sdp becomes a null Java reference. Otherwise the peer's own handle is
				// passed, and it needs no cleanup.
				__args [4] = new JniArgumentValue ((sdp == null) ? IntPtr.Zero : sdp.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_host);
				JNIEnv.DeleteLocalRef (native_contextName);
			}
		}

		/// <summary>
		/// Variant that takes a float buffer time as the fifth argument instead of a session
		/// description.
		/// </summary>
		[Register (".ctor", "(Lcom/garrefen/streaming/R5StreamProtocol;Ljava/lang/String;ILjava/lang/String;F)V", "")]
		public unsafe R5Configuration (R5StreamProtocol protocol, string host, int port, string contextName, float bufferTime)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/garrefen/streaming/R5StreamProtocol;Ljava/lang/String;ILjava/lang/String;F)V";

			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_host = JNIEnv.NewString (host);
			IntPtr native_contextName = JNIEnv.NewString (contextName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((protocol == null) ? IntPtr.Zero : ((Java.Lang.Object) protocol).Handle);
				__args [1] = new JniArgumentValue (native_host);
				__args [2] = new JniArgumentValue (port);
				__args [3] = new JniArgumentValue (native_contextName);
				// bufferTime travels as a 32-bit JNI float, matching the F in __id, and needs no
				// cleanup.
				__args [4] = new JniArgumentValue (bufferTime);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_host);
				JNIEnv.DeleteLocalRef (native_contextName);
			}
		}

		/// <summary>
		/// Adds both a buffer time and a parameters string, so three Java strings are made and
		/// three are freed.
		/// </summary>
		[Register (".ctor", "(Lcom/garrefen/streaming/R5StreamProtocol;Ljava/lang/String;ILjava/lang/String;FLjava/lang/String;)V", "")]
		public unsafe R5Configuration (R5StreamProtocol protocol, string host, int port, string contextName, float bufferTime, string parameters)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/garrefen/streaming/R5StreamProtocol;Ljava/lang/String;ILjava/lang/String;FLjava/lang/String;)V";

			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_host = JNIEnv.NewString (host);
			IntPtr native_contextName = JNIEnv.NewString (contextName);
			// Third local string. It joins the other two in the finally block, so each temporary
			// reference created here is deleted exactly once.
			IntPtr native_parameters = JNIEnv.NewString (parameters);
			try {
				// Six entries, in the order protocol, host, port, contextName, bufferTime,
				// parameters, matching __id.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((protocol == null) ? IntPtr.Zero : ((Java.Lang.Object) protocol).Handle);
				__args [1] = new JniArgumentValue (native_host);
				__args [2] = new JniArgumentValue (port);
				__args [3] = new JniArgumentValue (native_contextName);
				__args [4] = new JniArgumentValue (bufferTime);
				__args [5] = new JniArgumentValue (native_parameters);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_host);
				JNIEnv.DeleteLocalRef (native_contextName);
				JNIEnv.DeleteLocalRef (native_parameters);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback. It is created on the first request and
		/// reused afterwards; every cb_ field below works the same way.
		/// </summary>
		static Delegate cb_getBufferTime;
		/// <summary>
		/// The getter's Register attribute names this method as its third argument. It supplies the
		/// native callback used when Java's getBufferTime has to dispatch into a managed override.
		/// </summary>
		static Delegate GetGetBufferTimeHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetBufferTime so that managed exceptions are
			// handled at the JNI boundary instead of unwinding through Java frames.
			if (cb_getBufferTime == null)
				cb_getBufferTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetBufferTime);
			return cb_getBufferTime;
		}

		/// <summary>
		/// Entry point from Java. native__this is borrowed from the JNI call, hence DoNotTransfer,
		/// and the result is read through the virtual BufferTime so that a managed override
		/// supplies it.
		/// </summary>
		static float n_GetBufferTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BufferTime;
		}

		static Delegate cb_setBufferTime_F;
		static Delegate GetSetBufferTime_FHandler ()
		{
			if (cb_setBufferTime_F == null)
				cb_setBufferTime_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetBufferTime_F);
			return cb_setBufferTime_F;
		}

		/// <summary>
		/// Java's setBufferTime arrives here for a managed subclass, and the value is passed to the
		/// virtual setter, where an override can intercept it.
		/// </summary>
		static void n_SetBufferTime_F (IntPtr jnienv, IntPtr native__this, float value)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BufferTime = value;
		}

		/// <summary>
		/// The getter and setter call Java's getBufferTime and setBufferTime. The value is a
		/// primitive float, so no references are created or freed.
		/// </summary>
		public virtual unsafe float BufferTime {
			[Register ("getBufferTime", "()F", "GetGetBufferTimeHandler")]
			get {
				// Passing null arguments matches the empty parameter list in ()F.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getBufferTime.()F", this, null);
			}
			[Register ("setBufferTime", "(F)V", "GetSetBufferTime_FHandler")]
			set {
				// One-slot stack buffer for the single F parameter in the setter's signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setBufferTime.(F)V", this, __args);
			}
		}

		static Delegate cb_getBundleID;
		static Delegate GetGetBundleIDHandler ()
		{
			if (cb_getBundleID == null)
				cb_getBundleID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBundleID);
			return cb_getBundleID;
		}

		/// <summary>
		/// Builds a new Java string from the managed property. Java receives it as a local
		/// reference that is released when the native call returns.
		/// </summary>
		static IntPtr n_GetBundleID (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BundleID);
		}

		static Delegate cb_setBundleID_Ljava_lang_String_;
		static Delegate GetSetBundleID_Ljava_lang_String_Handler ()
		{
			if (cb_setBundleID_Ljava_lang_String_ == null)
				cb_setBundleID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBundleID_Ljava_lang_String_);
			return cb_setBundleID_Ljava_lang_String_;
		}

		static void n_SetBundleID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bundleID)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming string reference belongs to the Java caller, so GetString reads it with
			// DoNotTransfer and leaves it alive.
			var bundleID = JNIEnv.GetString (native_bundleID, JniHandleOwnership.DoNotTransfer);
			__this.BundleID = bundleID;
		}

		/// <summary>
		/// Both accessors call the Java getter or setter and convert between managed and Java
		/// strings on each call; nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe string BundleID {
			[Register ("getBundleID", "()Ljava/lang/String;", "GetGetBundleIDHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBundleID.()Ljava/lang/String;", this, null);
				// TransferLocalRef makes GetString free the returned local reference after copying
				// its characters into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBundleID", "(Ljava/lang/String;)V", "GetSetBundleID_Ljava_lang_String_Handler")]
			set {
				// The temporary Java string is deleted in finally once setBundleID returns,
				// whether or not it throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setBundleID.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getContextName;
		static Delegate GetGetContextNameHandler ()
		{
			if (cb_getContextName == null)
				cb_getContextName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContextName);
			return cb_getContextName;
		}

		/// <summary>
		/// Same callback shape as n_GetBundleID, here reading the virtual ContextName.
		/// </summary>
		static IntPtr n_GetContextName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ContextName);
		}

		static Delegate cb_setContextName_Ljava_lang_String_;
		static Delegate GetSetContextName_Ljava_lang_String_Handler ()
		{
			if (cb_setContextName_Ljava_lang_String_ == null)
				cb_setContextName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContextName_Ljava_lang_String_);
			return cb_setContextName_Ljava_lang_String_;
		}

		static void n_SetContextName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contextName)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed reference, read with DoNotTransfer just as in the BundleID setter callback.
			var contextName = JNIEnv.GetString (native_contextName, JniHandleOwnership.DoNotTransfer);
			__this.ContextName = contextName;
		}

		/// <summary>
		/// Forwards to Java's getContextName and setContextName, with the same string conversion
		/// and cleanup as BundleID.
		/// </summary>
		public virtual unsafe string ContextName {
			[Register ("getContextName", "()Ljava/lang/String;", "GetGetContextNameHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getContextName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setContextName", "(Ljava/lang/String;)V", "GetSetContextName_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setContextName.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getHost;
		static Delegate GetGetHostHandler ()
		{
			if (cb_getHost == null)
				cb_getHost = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHost);
			return cb_getHost;
		}

		/// <summary>
		/// Returns a new local Java string built from the virtual Host, so a managed override
		/// decides what Java sees.
		/// </summary>
		static IntPtr n_GetHost (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Host);
		}

		static Delegate cb_setHost_Ljava_lang_String_;
		static Delegate GetSetHost_Ljava_lang_String_Handler ()
		{
			if (cb_setHost_Ljava_lang_String_ == null)
				cb_setHost_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHost_Ljava_lang_String_);
			return cb_setHost_Ljava_lang_String_;
		}

		static void n_SetHost_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_host)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var host = JNIEnv.GetString (native_host, JniHandleOwnership.DoNotTransfer);
			__this.Host = host;
		}

		/// <summary>
		/// Calls getHost and setHost on the Java object; each read fetches a fresh string from
		/// Java.
		/// </summary>
		public virtual unsafe string Host {
			[Register ("getHost", "()Ljava/lang/String;", "GetGetHostHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHost.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setHost", "(Ljava/lang/String;)V", "GetSetHost_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setHost.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getLicenseKey;
		static Delegate GetGetLicenseKeyHandler ()
		{
			if (cb_getLicenseKey == null)
				cb_getLicenseKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLicenseKey);
			return cb_getLicenseKey;
		}

		/// <summary>
		/// Same string callback shape as n_GetHost, reading the virtual LicenseKey.
		/// </summary>
		static IntPtr n_GetLicenseKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LicenseKey);
		}

		static Delegate cb_setLicenseKey_Ljava_lang_String_;
		static Delegate GetSetLicenseKey_Ljava_lang_String_Handler ()
		{
			if (cb_setLicenseKey_Ljava_lang_String_ == null)
				cb_setLicenseKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLicenseKey_Ljava_lang_String_);
			return cb_setLicenseKey_Ljava_lang_String_;
		}

		static void n_SetLicenseKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_licenseKey)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var licenseKey = JNIEnv.GetString (native_licenseKey, JniHandleOwnership.DoNotTransfer);
			__this.LicenseKey = licenseKey;
		}

		/// <summary>
		/// Forwards to Java's getLicenseKey and setLicenseKey; the temporary Java string made by
		/// the setter is freed in finally.
		/// </summary>
		public virtual unsafe string LicenseKey {
			[Register ("getLicenseKey", "()Ljava/lang/String;", "GetGetLicenseKeyHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLicenseKey.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLicenseKey", "(Ljava/lang/String;)V", "GetSetLicenseKey_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLicenseKey.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getParameters;
		static Delegate GetGetParametersHandler ()
		{
			if (cb_getParameters == null)
				cb_getParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParameters);
			return cb_getParameters;
		}

		static IntPtr n_GetParameters (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Parameters);
		}

		static Delegate cb_setParameters_Ljava_lang_String_;
		static Delegate GetSetParameters_Ljava_lang_String_Handler ()
		{
			if (cb_setParameters_Ljava_lang_String_ == null)
				cb_setParameters_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetParameters_Ljava_lang_String_);
			return cb_setParameters_Ljava_lang_String_;
		}

		/// <summary>
		/// native__params is borrowed from the Java caller; the managed copy _params is what
		/// reaches the virtual setter.
		/// </summary>
		static void n_SetParameters_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var _params = JNIEnv.GetString (native__params, JniHandleOwnership.DoNotTransfer);
			__this.Parameters = _params;
		}

		/// <summary>
		/// Forwards to Java's getParameters and setParameters. The same value can also be given as
		/// the last argument of the six-argument constructor.
		/// </summary>
		public virtual unsafe string Parameters {
			[Register ("getParameters", "()Ljava/lang/String;", "GetGetParametersHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getParameters.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setParameters", "(Ljava/lang/String;)V", "GetSetParameters_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setParameters.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getPort;
		static Delegate GetGetPortHandler ()
		{
			if (cb_getPort == null)
				cb_getPort = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPort);
			return cb_getPort;
		}

		/// <summary>
		/// The int passes straight through in both directions, so no conversion or cleanup is
		/// needed.
		/// </summary>
		static int n_GetPort (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Port;
		}

		static Delegate cb_setPort_I;
		static Delegate GetSetPort_IHandler ()
		{
			if (cb_setPort_I == null)
				cb_setPort_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPort_I);
			return cb_setPort_I;
		}

		static void n_SetPort_I (IntPtr jnienv, IntPtr native__this, int port)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Port = port;
		}

		/// <summary>
		/// Calls Java's getPort and setPort. Any int is forwarded as is; this code checks no range.
		/// </summary>
		public virtual unsafe int Port {
			[Register ("getPort", "()I", "GetGetPortHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getPort.()I", this, null);
			}
			[Register ("setPort", "(I)V", "GetSetPort_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPort.(I)V", this, __args);
			}
		}

		static Delegate cb_getProtocol;
		static Delegate GetGetProtocolHandler ()
		{
			if (cb_getProtocol == null)
				cb_getProtocol = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProtocol);
			return cb_getProtocol;
		}

		/// <summary>
		/// Returns the virtual Protocol to Java as a Java object reference.
		/// </summary>
		static IntPtr n_GetProtocol (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a new local reference to the protocol's Java object, or a
			// null reference when the property is null, for Java to receive as the result.
			return JNIEnv.ToLocalJniHandle (__this.Protocol);
		}

		static Delegate cb_setProtocol_Lcom_garrefen_streaming_R5StreamProtocol_;
		static Delegate GetSetProtocol_Lcom_garrefen_streaming_R5StreamProtocol_Handler ()
		{
			if (cb_setProtocol_Lcom_garrefen_streaming_R5StreamProtocol_ == null)
				cb_setProtocol_Lcom_garrefen_streaming_R5StreamProtocol_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProtocol_Lcom_garrefen_streaming_R5StreamProtocol_);
			return cb_setProtocol_Lcom_garrefen_streaming_R5StreamProtocol_;
		}

		static void n_SetProtocol_Lcom_garrefen_streaming_R5StreamProtocol_ (IntPtr jnienv, IntPtr native__this, IntPtr native_protocol)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// protocol is looked up with DoNotTransfer because the reference belongs to the Java
			// caller. An existing managed wrapper for that Java object is reused when one is
			// registered.
			var protocol = Java.Lang.Object.GetObject<R5StreamProtocol> (native_protocol, JniHandleOwnership.DoNotTransfer);
			__this.Protocol = protocol;
		}

		/// <summary>
		/// Object-typed property: the getter wraps the returned Java object, and the setter passes
		/// the peer's handle without creating a new reference.
		/// </summary>
		public virtual unsafe R5StreamProtocol Protocol {
			[Register ("getProtocol", "()Lcom/garrefen/streaming/R5StreamProtocol;", "GetGetProtocolHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getProtocol.()Lcom/garrefen/streaming/R5StreamProtocol;", this, null);
				// GetObject consumes the returned local reference and returns the registered
				// wrapper for that Java object, or makes a new one.
				return Java.Lang.Object.GetObject<R5StreamProtocol> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setProtocol", "(Lcom/garrefen/streaming/R5StreamProtocol;)V", "GetSetProtocol_Lcom_garrefen_streaming_R5StreamProtocol_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object reaches the peer's Handle, and a null value becomes
				// a null Java reference. No local reference is made, so nothing needs freeing.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setProtocol.(Lcom/garrefen/streaming/R5StreamProtocol;)V", this, __args);
			}
		}

		static Delegate cb_getSDP;
		static Delegate GetGetSDPHandler ()
		{
			if (cb_getSDP == null)
				cb_getSDP = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSDP);
			return cb_getSDP;
		}

		/// <summary>
		/// Lets a managed override of SDP answer Java's getSDP. Only a getter handler exists for
		/// this value.
		/// </summary>
		static IntPtr n_GetSDP (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SDP);
		}

		/// <summary>
		/// Read-only here: only getSDP is bound. A session description reaches the Java object
		/// through the five-argument constructor or through the protected Sdp field accessor.
		/// </summary>
		public virtual unsafe Com.Garrefen.Streaming.Core.SessionDescription SDP {
			[Register ("getSDP", "()Lcom/garrefen/streaming/core/SessionDescription;", "GetGetSDPHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSDP.()Lcom/garrefen/streaming/core/SessionDescription;", this, null);
				// Takes over the returned local reference and yields the wrapper for the Java
				// session description.
				return Java.Lang.Object.GetObject<Com.Garrefen.Streaming.Core.SessionDescription> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getStreamBufferTime;
		static Delegate GetGetStreamBufferTimeHandler ()
		{
			if (cb_getStreamBufferTime == null)
				cb_getStreamBufferTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetStreamBufferTime);
			return cb_getStreamBufferTime;
		}

		/// <summary>
		/// Forwards Java's getStreamBufferTime to the virtual StreamBufferTime.
		/// </summary>
		static float n_GetStreamBufferTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StreamBufferTime;
		}

		static Delegate cb_setStreamBufferTime_F;
		static Delegate GetSetStreamBufferTime_FHandler ()
		{
			if (cb_setStreamBufferTime_F == null)
				cb_setStreamBufferTime_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetStreamBufferTime_F);
			return cb_setStreamBufferTime_F;
		}

		static void n_SetStreamBufferTime_F (IntPtr jnienv, IntPtr native__this, float value)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StreamBufferTime = value;
		}

		/// <summary>
		/// Separate from BufferTime: this pair calls getStreamBufferTime and setStreamBufferTime,
		/// and on the managed side the two properties share no code.
		/// </summary>
		public virtual unsafe float StreamBufferTime {
			[Register ("getStreamBufferTime", "()F", "GetGetStreamBufferTimeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getStreamBufferTime.()F", this, null);
			}
			[Register ("setStreamBufferTime", "(F)V", "GetSetStreamBufferTime_FHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setStreamBufferTime.(F)V", this, __args);
			}
		}

		static Delegate cb_getStreamName;
		static Delegate GetGetStreamNameHandler ()
		{
			if (cb_getStreamName == null)
				cb_getStreamName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStreamName);
			return cb_getStreamName;
		}

		/// <summary>
		/// Returns the virtual StreamName to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetStreamName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.StreamName);
		}

		static Delegate cb_setStreamName_Ljava_lang_String_;
		static Delegate GetSetStreamName_Ljava_lang_String_Handler ()
		{
			if (cb_setStreamName_Ljava_lang_String_ == null)
				cb_setStreamName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStreamName_Ljava_lang_String_);
			return cb_setStreamName_Ljava_lang_String_;
		}

		static void n_SetStreamName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_streamName)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var streamName = JNIEnv.GetString (native_streamName, JniHandleOwnership.DoNotTransfer);
			__this.StreamName = streamName;
		}

		/// <summary>
		/// Forwards to Java's getStreamName and setStreamName. No constructor here takes a stream
		/// name, so this setter is the managed way to supply one.
		/// </summary>
		public virtual unsafe string StreamName {
			[Register ("getStreamName", "()Ljava/lang/String;", "GetGetStreamNameHandler")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getStreamName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStreamName", "(Ljava/lang/String;)V", "GetSetStreamName_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setStreamName.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_tryConvertURL;
		static Delegate GetTryConvertURLHandler ()
		{
			if (cb_tryConvertURL == null)
				cb_tryConvertURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_TryConvertURL);
			return cb_tryConvertURL;
		}

		/// <summary>
		/// Forwards Java's call to the virtual TryConvertURL, so the result Java receives comes
		/// from a managed override if there is one.
		/// </summary>
		static bool n_TryConvertURL (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<R5Configuration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TryConvertURL ();
		}

		/// <summary>
		/// Bound to Java's tryConvertURL with signature ()Z, meaning no arguments and a boolean
		/// result.
		/// </summary>
		[Register ("tryConvertURL", "()Z", "GetTryConvertURLHandler")]
		public virtual unsafe bool TryConvertURL ()
		{
			// Calls Java's tryConvertURL with no arguments and returns its JNI boolean as a C#
			// bool; any work it does happens on the Java object.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("tryConvertURL.()Z", this, null);
		}
	}
}
