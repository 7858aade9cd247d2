/*
 * Exposes a Java connection class to C# through JNI, mirroring its three instance fields as
 * properties, its configuration getter, its constructor and its instance and static methods. Each
 * managed call packs its arguments into JniArgumentValue slots and invokes the Java member through
 * the shared _members table, keyed by name and JNI signature. Each overridable method is paired
 * with a cached delegate and a static n_ callback, named in its Register attribute, so that Java
 * can call back into a managed override. Java object arguments pass their existing handles, while
 * strings get temporary local references that are deleted after the call.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Com.Garrefen.Streaming.Config;
using Com.Garrefen.Streaming.Event;

namespace Com.Garrefen.Streaming
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Connection']"
	[global::Android.Runtime.Register("com/garrefen/streaming/R5Connection", DoNotGenerateAcw=true)]
    public class R5Connection : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Connection']/field[@name='client']"
		[Register("client")]
		public global::Java.Lang.Object Client {
			// Reads the Java field. GetObjectValue yields a local reference, and TransferLocalRef
			// hands that reference to GetObject, which takes it over and returns the managed
			// wrapper for the object, so the getter itself never deletes it.
			get {
				// The id is the field name, a dot, and the field's JNI type descriptor; it must
				// match the Java field exactly or the lookup in _members fails.
				const string __id = "client.Ljava/lang/Object;";
			
				try {
					var __rm = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Writes the Java field. ToLocalJniHandle makes a local reference for the value, and
			// the finally block deletes it whether or not SetValue throws; once stored, the Java
			// field refers to the object on its own, so deleting the local reference does not
			// clear the field.
			set {
				const string __id = "client.Ljava/lang/Object;";
			
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Connection']/field[@name='listener']"
		[Register ("listener")]
		protected IR5ConnectionListener Listener {
			// The descriptor names the listener interface type, so the field is found only under
			// that exact declared type; if the Java field's type changes, this id no longer
			// matches.
			get {
				const string __id = "listener.Lcom/garrefen/streaming/event/R5ConnectionListener;";

				try {
					var __rm = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Java.Lang.Object.GetObject<Com.Garrefen.Streaming.Event.IR5ConnectionListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Protected, like the Java field; the setter follows the same create, set and delete
			// order for its temporary local reference as the Client setter.
			set {
				const string __id = "listener.Lcom/garrefen/streaming/event/R5ConnectionListener;";

				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Connection']/field[@name='stream']"
		[Register ("stream")]
		public global::Com.Garrefen.Streaming.R5Stream Stream {
			// Reads the stream field and wraps it as R5Stream; as with the other getters, the
			// local reference is handed to GetObject rather than deleted here.
			get {
				const string __id = "stream.Lcom/garrefen/streaming/R5Stream;";
			
				try {
					var __rm = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Java.Lang.Object.GetObject<Com.Garrefen.Streaming.R5Stream>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Stores a stream into the Java field, releasing the temporary local reference in
			// finally so it cannot leak if SetValue throws.
			set {
				const string __id = "stream.Lcom/garrefen/streaming/R5Stream;";
			
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue(__id, this, new JniObjectReference(native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the cached JNI class and member IDs for com/garrefen/streaming/R5Connection. Every
		/// field access and method call below looks its member up here by the "name.signature"
		/// string, so each string must match the Java declaration exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/R5Connection", typeof (R5Connection));
		
		/// <summary>
		/// Raw handle of the cached Java class reference, taken from _members, for code in this
		/// assembly that needs the class itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Hands the shared member table to the Java.Lang.Object base, so its own lookups use the
		/// same cached class and member ids as this class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type this binding
		/// covers; both come from _members so they stay consistent with the ids used below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Used when a Java object already exists and needs a managed wrapper, for example when
		/// GetObject wraps a handle returned from Java; transfer says whether this wrapper takes
		/// over the given reference.
		/// </summary>
		protected R5Connection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate for getConfiguration; null until GetGetConfigurationHandler
		/// first runs, then reused for every later request.
		/// </summary>
		static Delegate cb_getConfiguration;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on Configuration, so the runtime
		/// reaches it by that string rather than by a direct call; it wraps n_GetConfiguration with
		/// JNINativeWrapper.CreateDelegate, which adds the runtime's exception handling around the
		/// managed call.
		/// </summary>
		static Delegate GetGetConfigurationHandler ()
		{
			if (cb_getConfiguration == null)
				cb_getConfiguration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConfiguration);
			return cb_getConfiguration;
		}

		/// <summary>
		/// Entry point when Java calls getConfiguration on an object whose managed type overrides
		/// Configuration. DoNotTransfer leaves the this reference with Java, and the result goes
		/// back as a new local reference that Java receives from the native call.
		/// </summary>
		static IntPtr n_GetConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(__this.Configuration);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Virtual so a subclass can override it; the getter's Register attribute ties this
		/// override point to the Java method and to its handler.
		/// </summary>
		public virtual unsafe global::Com.Garrefen.Streaming.Config.R5Configuration Configuration {
			[global::Android.Runtime.Register ("getConfiguration", "()Lcom/garrefen/streaming/config/R5Configuration;", "GetGetConfigurationHandler")]
			get {
				const string __id = "getConfiguration.()Lcom/garrefen/streaming/config/R5Configuration;";
			
				try {
					// The Java method takes no arguments, so the argument pointer is null; the
					// object result comes back as a local reference that GetObject takes over.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Config.R5Configuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Connection']/constructor[@name='R5Connection' and count(parameter)=1 and parameter[1][@type='com.garrefen.streaming.config.R5Configuration']]"
		[Register (".ctor", "(Lcom/garrefen/streaming/config/R5Configuration;)V", "")]
		public unsafe R5Connection (global::Com.Garrefen.Streaming.Config.R5Configuration configuration) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves the wrapper without a Java peer. A nonzero handle here means
			// the runtime has already bound this instance to an existing Java object, so a second
			// Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;
			
			// Only the JNI constructor signature is the id: one R5Configuration parameter and a
			// void return, as every Java constructor has.
			const string __id = "(Lcom/garrefen/streaming/config/R5Configuration;)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The argument block lives on the stack and is valid only during this constructor; a
			// null configuration is sent as a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
			
			// Passing the runtime type lets a managed subclass get a Java object of its own Java
			// type rather than of the base class. SetHandle binds the returned local reference to
			// this wrapper before FinishCreateInstance completes construction, so a callback
			// during the Java constructor can already find this instance.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			

		}

		/// <summary>
		/// Cached delegate for the addListener callback, created on first request by the handler
		/// below and reused afterwards.
		/// </summary>
		static Delegate cb_addListener_Lcom_garrefen_streaming_event_R5ConnectionListener_;
#pragma warning disable 0169
		static Delegate GetAddListener_Lcom_garrefen_streaming_event_R5ConnectionListener_Handler ()
		{
			if (cb_addListener_Lcom_garrefen_streaming_event_R5ConnectionListener_ == null)
				cb_addListener_Lcom_garrefen_streaming_event_R5ConnectionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddListener_Lcom_garrefen_streaming_event_R5ConnectionListener_);
			return cb_addListener_Lcom_garrefen_streaming_event_R5ConnectionListener_;
		}

		static void n_AddListener_Lcom_garrefen_streaming_event_R5ConnectionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// Runs when Java calls addListener on a managed subclass. Both handles are wrapped
			// without taking ownership, because Java still owns the incoming references, then the
			// virtual AddListener runs so any override is used.
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garrefen.Streaming.Event.IR5ConnectionListener listener = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.IR5ConnectionListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddListener (listener);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("addListener", "(Lcom/garrefen/streaming/event/R5ConnectionListener;)V", "GetAddListener_Lcom_garrefen_streaming_event_R5ConnectionListener_Handler")]
		public virtual unsafe void AddListener (global::Com.Garrefen.Streaming.Event.IR5ConnectionListener listener)
		{
			const string __id = "addListener.(Lcom/garrefen/streaming/event/R5ConnectionListener;)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Object arguments pass the wrapper's existing handle directly, so no temporary
			// reference is created and nothing has to be deleted afterwards; null becomes a zero
			// handle.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			
			// Dispatches to the Java addListener through the method id cached in _members for this
			// exact signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			

		}

		static Delegate cb_call_Lcom_garrefen_streaming_event_R5RemoteCallContainer_;
#pragma warning disable 0169
		static Delegate GetCall_Lcom_garrefen_streaming_event_R5RemoteCallContainer_Handler ()
		{
			if (cb_call_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ == null)
				cb_call_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Call_Lcom_garrefen_streaming_event_R5RemoteCallContainer_);
			return cb_call_Lcom_garrefen_streaming_event_R5RemoteCallContainer_;
		}

		static void n_Call_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rpc)
		{
			// Java callback for the one-argument call; it wraps the container handle and routes it
			// through the virtual Call so that an override sees it.
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garrefen.Streaming.Event.R5RemoteCallContainer rpc = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5RemoteCallContainer> (native_rpc, JniHandleOwnership.DoNotTransfer);
			__this.Call (rpc);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("call", "(Lcom/garrefen/streaming/event/R5RemoteCallContainer;)V", "GetCall_Lcom_garrefen_streaming_event_R5RemoteCallContainer_Handler")]
		public virtual unsafe void Call (global::Com.Garrefen.Streaming.Event.R5RemoteCallContainer rpc)
		{
			// This id differs from the two-argument call only in its descriptor; the shared name
			// alone cannot tell the overloads apart.
			const string __id = "call.(Lcom/garrefen/streaming/event/R5RemoteCallContainer;)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((rpc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rpc).Handle);
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			

		}

		static Delegate cb_call_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_;
#pragma warning disable 0169
		static Delegate GetCall_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_Handler ()
		{
			if (cb_call_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ == null)
				cb_call_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Call_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_);
			return cb_call_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_;
		}

		static void n_Call_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Converts both handles in Java argument order, stream first and container second,
			// then calls the protected two-argument Call.
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garrefen.Streaming.R5Stream p0 = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5Stream> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garrefen.Streaming.Event.R5RemoteCallContainer p1 = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5RemoteCallContainer> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Call (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("call", "(Lcom/garrefen/streaming/R5Stream;Lcom/garrefen/streaming/event/R5RemoteCallContainer;)V", "GetCall_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_Handler")]
		protected virtual unsafe void Call (global::Com.Garrefen.Streaming.R5Stream p0, global::Com.Garrefen.Streaming.Event.R5RemoteCallContainer p1)
		{
			const string __id = "call.(Lcom/garrefen/streaming/R5Stream;Lcom/garrefen/streaming/event/R5RemoteCallContainer;)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Slots are filled in the order the descriptor lists the parameters: the stream in
			// slot 0, the container in slot 1; swapping them would hand Java arguments of the
			// wrong types.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			

		}

		static Delegate cb_connect_Lcom_garrefen_streaming_config_R5Configuration_;
#pragma warning disable 0169
		static Delegate GetConnect_Lcom_garrefen_streaming_config_R5Configuration_Handler ()
		{
			if (cb_connect_Lcom_garrefen_streaming_config_R5Configuration_ == null)
				cb_connect_Lcom_garrefen_streaming_config_R5Configuration_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Connect_Lcom_garrefen_streaming_config_R5Configuration_);
			return cb_connect_Lcom_garrefen_streaming_config_R5Configuration_;
		}

		static void n_Connect_Lcom_garrefen_streaming_config_R5Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_configuration)
		{
			// Callback for connect with a configuration object; it wraps the handle without taking
			// ownership and calls the virtual Connect.
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garrefen.Streaming.Config.R5Configuration configuration = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Config.R5Configuration> (native_configuration, JniHandleOwnership.DoNotTransfer);
			__this.Connect (configuration);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("connect", "(Lcom/garrefen/streaming/config/R5Configuration;)V", "GetConnect_Lcom_garrefen_streaming_config_R5Configuration_Handler")]
		public virtual unsafe void Connect (global::Com.Garrefen.Streaming.Config.R5Configuration configuration)
		{
			// The first connect overload; the five-argument overload below has its own descriptor
			// and so its own cached method id.
			const string __id = "connect.(Lcom/garrefen/streaming/config/R5Configuration;)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			

		}

		static Delegate cb_connect_ILjava_lang_String_ILjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetConnect_ILjava_lang_String_ILjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_connect_ILjava_lang_String_ILjava_lang_String_Ljava_lang_String_ == null)
				cb_connect_ILjava_lang_String_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr>) n_Connect_ILjava_lang_String_ILjava_lang_String_Ljava_lang_String_);
			return cb_connect_ILjava_lang_String_ILjava_lang_String_Ljava_lang_String_;
		}

		static void n_Connect_ILjava_lang_String_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Strings arrive as handles and are copied into managed strings with DoNotTransfer,
			// since Java still owns those references; the two ints pass through unchanged.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.Connect (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("connect", "(ILjava/lang/String;ILjava/lang/String;Ljava/lang/String;)V", "GetConnect_ILjava_lang_String_ILjava_lang_String_Ljava_lang_String_Handler")]
		protected virtual unsafe void Connect (int p0, string p1, int p2, string p3, string p4)
		{
			const string __id = "connect.(ILjava/lang/String;ILjava/lang/String;Ljava/lang/String;)V";

			// Each string is copied into a new Java string before the try block; all three local
			// references are deleted in finally, so none leaks if the Java call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// Ints go into their slots by value while strings use the handles made above; slot
				// order must follow the descriptor exactly.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		static Delegate cb_connectToSharedObject_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetConnectToSharedObject_Ljava_lang_String_Handler ()
		{
			if (cb_connectToSharedObject_Ljava_lang_String_ == null)
				cb_connectToSharedObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ConnectToSharedObject_Ljava_lang_String_);
			return cb_connectToSharedObject_Ljava_lang_String_;
		}

		static void n_ConnectToSharedObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			// Java callback for connectToSharedObject; the name handle is copied into a managed
			// string and passed to the virtual method.
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.ConnectToSharedObject (name);
		}
#pragma warning restore 0169
		
		[global::Android.Runtime.Register ("connectToSharedObject", "(Ljava/lang/String;)V", "GetConnectToSharedObject_Ljava_lang_String_Handler")]
		public virtual unsafe void ConnectToSharedObject (string name)
		{
			const string __id = "connectToSharedObject.(Ljava/lang/String;)V";
			
			// The name becomes a new Java string whose local reference is released in finally,
			// after the call returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static Delegate cb_disconnect;
#pragma warning disable 0169
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disconnect);
			return cb_disconnect;
		}

		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for disconnect; there is no argument besides this, so only the wrapper
			// lookup happens before the virtual Disconnect runs.
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Disconnect ();
		}
#pragma warning restore 0169
		
		[global::Android.Runtime.Register ("disconnect", "()V", "GetDisconnectHandler")]
		public virtual unsafe void Disconnect ()
		{
			const string __id = "disconnect.()V";
			
			// No arguments, so the argument pointer is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_onConnectionEvent_I;
#pragma warning disable 0169
		static Delegate GetOnConnectionEvent_IHandler ()
		{
			if (cb_onConnectionEvent_I == null)
				cb_onConnectionEvent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnConnectionEvent_I);
			return cb_onConnectionEvent_I;
		}

		static void n_OnConnectionEvent_I (IntPtr jnienv, IntPtr native__this, int eventCode)
		{
			// The event code arrives as a plain int and is passed straight to the virtual
			// OnConnectionEvent with no conversion.
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnConnectionEvent (eventCode);
		}
#pragma warning restore 0169
		
		[global::Android.Runtime.Register ("onConnectionEvent", "(I)V", "GetOnConnectionEvent_IHandler")]
		protected virtual unsafe void OnConnectionEvent (int eventCode)
		{
			const string __id = "onConnectionEvent.(I)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The code goes by value into the single int slot; no reference is created, so there
			// is nothing to release.
			__args [0] = new JniArgumentValue (eventCode);
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			

		}

		static Delegate cb_onRPCCallback_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnRPCCallback_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onRPCCallback_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onRPCCallback_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnRPCCallback_Ljava_lang_String_Ljava_lang_String_);
			return cb_onRPCCallback_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_OnRPCCallback_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_methodName, IntPtr native_paramMap)
		{
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies both string handles into managed strings before calling the virtual
			// OnRPCCallback; paramMap is a String on the Java side too, not a map object.
			string methodName = JNIEnv.GetString (native_methodName, JniHandleOwnership.DoNotTransfer);
			string paramMap = JNIEnv.GetString (native_paramMap, JniHandleOwnership.DoNotTransfer);
			__this.OnRPCCallback (methodName, paramMap);
		}
#pragma warning restore 0169
		
		[global::Android.Runtime.Register ("onRPCCallback", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnRPCCallback_Ljava_lang_String_Ljava_lang_String_Handler")]
		protected virtual unsafe void OnRPCCallback (string methodName, string paramMap)
		{
			const string __id = "onRPCCallback.(Ljava/lang/String;Ljava/lang/String;)V";
			
			// Both strings become local references, deleted together in finally once the Java call
			// is done.
			IntPtr native_methodName = JNIEnv.NewString (methodName);
			IntPtr native_paramMap = JNIEnv.NewString (paramMap);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_methodName);
				__args [1] = new JniArgumentValue (native_paramMap);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_methodName);
				JNIEnv.DeleteLocalRef (native_paramMap);
			}
		}

		static Delegate cb_removeListener;
#pragma warning disable 0169
		static Delegate GetRemoveListenerHandler ()
		{
			if (cb_removeListener == null)
				cb_removeListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveListener);
			return cb_removeListener;
		}

		static void n_RemoveListener (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for removeListener, which, unlike addListener, takes no argument; only the
			// wrapper lookup happens before the virtual RemoveListener runs.
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveListener ();
		}
#pragma warning restore 0169
		
		[global::Android.Runtime.Register ("removeListener", "()V", "GetRemoveListenerHandler")]
		public virtual unsafe void RemoveListener ()
		{
			const string __id = "removeListener.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_sharedObjectSend_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_;
#pragma warning disable 0169
		static Delegate GetSharedObjectSend_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_Handler ()
		{
			if (cb_sharedObjectSend_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ == null)
				cb_sharedObjectSend_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SharedObjectSend_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_);
			return cb_sharedObjectSend_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_;
		}

		static void n_SharedObjectSend_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Wraps the stream and container handles without taking ownership and calls the
			// protected two-argument SharedObjectSend.
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garrefen.Streaming.R5Stream p0 = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5Stream> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garrefen.Streaming.Event.R5RemoteCallContainer p1 = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Event.R5RemoteCallContainer> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SharedObjectSend (p0, p1);
		}
#pragma warning restore 0169
		
		[global::Android.Runtime.Register ("sharedObjectSend", "(Lcom/garrefen/streaming/R5Stream;Lcom/garrefen/streaming/event/R5RemoteCallContainer;)V", "GetSharedObjectSend_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_Handler")]
		protected virtual unsafe void SharedObjectSend (global::Com.Garrefen.Streaming.R5Stream p0, global::Com.Garrefen.Streaming.Event.R5RemoteCallContainer p1)
		{
			// This overload and the string overload below share the Java name sharedObjectSend;
			// only the signature part of each id tells them apart.
			const string __id = "sharedObjectSend.(Lcom/garrefen/streaming/R5Stream;Lcom/garrefen/streaming/event/R5RemoteCallContainer;)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			

		}

		static Delegate cb_sharedObjectSend_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSharedObjectSend_Ljava_lang_String_Handler ()
		{
			if (cb_sharedObjectSend_Ljava_lang_String_ == null)
				cb_sharedObjectSend_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SharedObjectSend_Ljava_lang_String_);
			return cb_sharedObjectSend_Ljava_lang_String_;
		}

		static void n_SharedObjectSend_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			// Callback for the string overload of sharedObjectSend; the message handle is copied
			// into a managed string first.
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.SharedObjectSend (message);
		}
#pragma warning restore 0169
		
		[global::Android.Runtime.Register ("sharedObjectSend", "(Ljava/lang/String;)V", "GetSharedObjectSend_Ljava_lang_String_Handler")]
		public virtual unsafe void SharedObjectSend (string message)
		{
			const string __id = "sharedObjectSend.(Ljava/lang/String;)V";
			
			// The message is copied into a new Java string, whose local reference is deleted in
			// finally whether or not the call throws.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5Connection']/method[@name='so_cb' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("so_cb", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected unsafe static void So_cb (string method, string input)
		{
			// Static, so the call goes through StaticMethods with no instance; its Register
			// attribute names no handler, and no cached delegate or n_ callback exists for it.
			const string __id = "so_cb.(Ljava/lang/String;Ljava/lang/String;)V";
			
			// Both strings become local references that are freed in finally after the static
			// call.
			IntPtr native_method = JNIEnv.NewString (method);
			IntPtr native_input = JNIEnv.NewString (input);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_method);
				__args [1] = new JniArgumentValue (native_input);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_method);
				JNIEnv.DeleteLocalRef (native_input);
			}
		}
		
		static Delegate cb_switchStream_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSwitchStream_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_switchStream_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_switchStream_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SwitchStream_Ljava_lang_String_Ljava_lang_String_);
			return cb_switchStream_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_SwitchStream_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contextName, IntPtr native_streamName)
		{
			// Copies the context and stream name handles into managed strings, in Java argument
			// order, then calls the virtual SwitchStream.
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string contextName = JNIEnv.GetString (native_contextName, JniHandleOwnership.DoNotTransfer);
			string streamName = JNIEnv.GetString (native_streamName, JniHandleOwnership.DoNotTransfer);
			__this.SwitchStream (contextName, streamName);
		}
#pragma warning restore 0169
		
		[global::Android.Runtime.Register ("switchStream", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSwitchStream_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SwitchStream (string contextName, string streamName)
		{
			const string __id = "switchStream.(Ljava/lang/String;Ljava/lang/String;)V";
			
			// Two new Java strings are made, and both local references are deleted in finally.
			IntPtr native_contextName = JNIEnv.NewString (contextName);
			IntPtr native_streamName = JNIEnv.NewString (streamName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_contextName);
				__args [1] = new JniArgumentValue (native_streamName);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_contextName);
				JNIEnv.DeleteLocalRef (native_streamName);
			}
		}

		static Delegate cb_switchStreamSend_Lcom_garrefen_streaming_R5Stream_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSwitchStreamSend_Lcom_garrefen_streaming_R5Stream_Ljava_lang_String_Handler ()
		{
			if (cb_switchStreamSend_Lcom_garrefen_streaming_R5Stream_Ljava_lang_String_ == null)
				cb_switchStreamSend_Lcom_garrefen_streaming_R5Stream_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SwitchStreamSend_Lcom_garrefen_streaming_R5Stream_Ljava_lang_String_);
			return cb_switchStreamSend_Lcom_garrefen_streaming_R5Stream_Ljava_lang_String_;
		}

		static void n_SwitchStreamSend_Lcom_garrefen_streaming_R5Stream_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Mixed callback: the stream handle is wrapped as an object and the string handle is
			// copied, then the protected SwitchStreamSend runs.
			R5Connection __this = global::Java.Lang.Object.GetObject<R5Connection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garrefen.Streaming.R5Stream p0 = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5Stream> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SwitchStreamSend (p0, p1);
		}
#pragma warning restore 0169
		
		[global::Android.Runtime.Register ("switchStreamSend", "(Lcom/garrefen/streaming/R5Stream;Ljava/lang/String;)V", "GetSwitchStreamSend_Lcom_garrefen_streaming_R5Stream_Ljava_lang_String_Handler")]
		protected virtual unsafe void SwitchStreamSend (global::Com.Garrefen.Streaming.R5Stream p0, string p1)
		{
			const string __id = "switchStreamSend.(Lcom/garrefen/streaming/R5Stream;Ljava/lang/String;)V";
			
			// Only the string needs a new local reference; the stream passes its wrapper's
			// existing handle, so the finally block deletes just native_p1.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		private global::Com.Garrefen.Streaming.Event.IR5ConnectionListenerImplementor __CreateIR5ConnectionListenerImplementor ()
		{
			return new global::Com.Garrefen.Streaming.Event.IR5ConnectionListenerImplementor (this);
		}
	}
}
