/*
 * Managed C# wrapper over JNI for a Java shared-object class, letting C# code create an instance
 * tied to a connection and call its Java methods. Each Java method is exposed as a C# member that
 * converts its arguments to JNI values and calls the Java method through the shared _members
 * table. For overridable methods, a static handler getter lazily builds a delegate that Java can
 * call back into; the delegate finds the managed peer and dispatches to the virtual member, so a
 * managed subclass can override Java behaviour. Temporary string references are created before
 * each call and deleted in finally blocks, while object arguments pass their existing handle, or
 * zero for null.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming {
    /// <summary>
    /// An R5SharedObject class instance allows for sharing of data across an <see cref="Com.Garrefen.Streaming.R5Connection" />.
    /// </summary>
    [Register("com/garrefen/streaming/R5SharedObject", DoNotGenerateAcw = true)]
    public unsafe class R5SharedObject : Java.Lang.Object {
        /// <summary>
        /// Caches the JNI class and member lookups for the Java class; every field access,
        /// constructor and method call goes through it, keyed by "name.signature" strings that must
        /// match the Java declarations exactly or the lookup fails at run time.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/garrefen/streaming/R5SharedObject", typeof(R5SharedObject));

        /// <summary>
        /// One cached delegate per overridable Java method, built on first request by the
        /// GetXHandler method named in that member's Register attribute; the static field keeps the
        /// delegate referenced and makes later requests reuse it.
        /// </summary>
        static Delegate cb_getData;
        static Delegate cb_getName;
        static Delegate cb_close;
        static Delegate cb_selectorForMethod_Ljava_lang_String_;
        static Delegate cb_send_Ljava_lang_String_Lorg_json_JSONObject_;
        static Delegate cb_setDirty_Ljava_lang_String_;
        static Delegate cb_setFPS_I;
        static Delegate cb_setProperty_Ljava_lang_String_Ljava_lang_Object_;
        static Delegate cb_updateProperty_Ljava_lang_String_Ljava_lang_Object_;

        [Register("client")]
        public Java.Lang.Object Client {
            get {
                // Reads the Java instance field "client" declared as java.lang.Object; GetObject
                // takes over the returned local reference (TransferLocalRef), so no explicit
                // delete is needed, and a null field comes back as null.
                JniObjectReference field = _members.InstanceFields.GetObjectValue("client.Ljava/lang/Object;", this);
                return Java.Lang.Object.GetObject<Java.Lang.Object>(field.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // The value gets a new local reference only for the duration of the set; the Java
                // field holds the object on its own, so the temporary reference is released in
                // finally even if SetValue throws.
                IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
                try {
                    _members.InstanceFields.SetValue("client.Ljava/lang/Object;", this, new JniObjectReference(nativeValue));
                } finally {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Raw JNI handle of the bound Java class, taken from the cached peer type.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this binding's Java class and managed type to
        /// the Java.Lang.Object base, which compares them with the runtime type of the instance.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when wrapping a Java instance that already exists; transfer says whether this
        /// wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected R5SharedObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        [Register(".ctor", "(Ljava/lang/String;Lcom/garrefen/streaming/R5Connection;)V", "")]
        public R5SharedObject(string name, R5Connection connection) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            const string signature = "(Ljava/lang/String;Lcom/garrefen/streaming/R5Connection;)V";

            // A non-zero handle here means a Java instance is already attached to this peer, so no
            // second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr nativeName = JNIEnv.NewString(name);
            try {
                // Two stack-allocated arguments: the name as a fresh local string reference and
                // the connection's handle, or zero so Java receives null when no connection is
                // given.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeName);
                args[1] = new JniArgumentValue(connection == null ? IntPtr.Zero : connection.Handle);
                // Creation is split into StartCreateInstance and FinishCreateInstance; GetType()
                // is passed so a managed subclass gets its own Java type, and SetHandle runs
                // between the two so this wrapper owns the new reference before construction
                // finishes.
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            } finally {
                // The name reference is released whether or not construction throws.
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        /// <summary>
        /// Handler getter named in the Register attribute of Data; it hands the runtime a delegate
        /// wrapping n_GetData, created only on the first request.
        /// </summary>
        static Delegate GetGetDataHandler() {
            if (cb_getData == null)
                cb_getData = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetData));
            return cb_getData;
        }

        /// <summary>
        /// Entry point when Java calls getData on a managed peer; the this reference is borrowed
        /// from Java (DoNotTransfer), and the result is returned as a new local reference, or zero
        /// when Data is null.
        /// </summary>
        static IntPtr n_GetData(IntPtr jnienv, IntPtr native__this) {
            R5SharedObject self = Java.Lang.Object.GetObject<R5SharedObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.Data);
        }

        public virtual Org.Json.JSONObject Data {
            [Register("getData", "()Lorg/json/JSONObject;", "GetGetDataHandler")]
            get {
                // No arguments, so a null argument pointer is passed; the call is virtual, so an
                // override in a Java subclass is the one that runs.
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getData.()Lorg/json/JSONObject;", this, null);
                return Java.Lang.Object.GetObject<Org.Json.JSONObject>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetNameHandler() {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetName));
            return cb_getName;
        }

        static IntPtr n_GetName(IntPtr jnienv, IntPtr native__this) {
            R5SharedObject self = Java.Lang.Object.GetObject<R5SharedObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed Name into a new Java string for the Java caller; a null Name
            // gives a zero handle, which Java sees as null.
            return JNIEnv.NewString(self.Name);
        }

        public virtual string Name {
            [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getName.()Ljava/lang/String;", this, null);
                // GetString both converts the result and releases its local reference because of
                // TransferLocalRef.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Handler getter for close: it builds the delegate for n_Close once and reuses it.
        /// </summary>
        static Delegate GetCloseHandler() {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Close));
            return cb_close;
        }

        /// <summary>
        /// Java-to-managed path for close: it resolves the peer and calls the virtual Close, so a
        /// managed override replaces the Java behaviour.
        /// </summary>
        static void n_Close(IntPtr jnienv, IntPtr native__this) {
            R5SharedObject self = Java.Lang.Object.GetObject<R5SharedObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Close();
        }

        [Register("close", "()V", "GetCloseHandler")]
        public virtual void Close() {
            _members.InstanceMethods.InvokeVirtualVoidMethod("close.()V", this, null);
        }

        static Delegate GetSelectorForMethod_Ljava_lang_String_Handler() {
            if (cb_selectorForMethod_Ljava_lang_String_ == null)
                cb_selectorForMethod_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr>(n_SelectorForMethod_Ljava_lang_String_));
            return cb_selectorForMethod_Ljava_lang_String_;
        }

        /// <summary>
        /// Callback for selectorForMethod: the string argument is read without taking ownership,
        /// and the Method result is handed back as a new local reference.
        /// </summary>
        static IntPtr n_SelectorForMethod_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_method) {
            R5SharedObject self = Java.Lang.Object.GetObject<R5SharedObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string method = JNIEnv.GetString(native_method, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.SelectorForMethod(method));
        }

        [Register("selectorForMethod", "(Ljava/lang/String;)Ljava/lang/reflect/Method;", "GetSelectorForMethod_Ljava_lang_String_Handler")]
        protected virtual Java.Lang.Reflect.Method SelectorForMethod(string method) {
            IntPtr nativeMethod = JNIEnv.NewString(method);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeMethod);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("selectorForMethod.(Ljava/lang/String;)Ljava/lang/reflect/Method;", this, args);
                return Java.Lang.Object.GetObject<Java.Lang.Reflect.Method>(result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef(nativeMethod);
            }
        }

        static Delegate GetSend_Ljava_lang_String_Lorg_json_JSONObject_Handler() {
            if (cb_send_Ljava_lang_String_Lorg_json_JSONObject_ == null)
                cb_send_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_Send_Ljava_lang_String_Lorg_json_JSONObject_));
            return cb_send_Ljava_lang_String_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Callback for send: both the call name and the JSON params are borrowed from Java
        /// (DoNotTransfer), so neither reference is deleted here.
        /// </summary>
        static void n_Send_Ljava_lang_String_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_call, IntPtr native__params) {
            R5SharedObject self = Java.Lang.Object.GetObject<R5SharedObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string call = JNIEnv.GetString(native_call, JniHandleOwnership.DoNotTransfer);
            Org.Json.JSONObject @params = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native__params, JniHandleOwnership.DoNotTransfer);
            self.Send(call, @params);
        }

        [Register("send", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetSend_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
        public virtual void Send(string call, Org.Json.JSONObject @params) {
            IntPtr nativeCall = JNIEnv.NewString(call);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeCall);
                // A null params argument is passed as zero, which Java receives as null.
                args[1] = new JniArgumentValue(@params == null ? IntPtr.Zero : @params.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("send.(Ljava/lang/String;Lorg/json/JSONObject;)V", this, args);
            } finally {
                JNIEnv.DeleteLocalRef(nativeCall);
            }
        }

        static Delegate GetSetDirty_Ljava_lang_String_Handler() {
            if (cb_setDirty_Ljava_lang_String_ == null)
                cb_setDirty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetDirty_Ljava_lang_String_));
            return cb_setDirty_Ljava_lang_String_;
        }

        /// <summary>
        /// Callback for setDirty: it converts the borrowed key reference to a managed string and
        /// forwards it to the virtual SetDirty.
        /// </summary>
        static void n_SetDirty_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_key) {
            R5SharedObject self = Java.Lang.Object.GetObject<R5SharedObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
            self.SetDirty(key);
        }

        [Register("setDirty", "(Ljava/lang/String;)V", "GetSetDirty_Ljava_lang_String_Handler")]
        public virtual void SetDirty(string key) {
            // The key becomes a temporary local string reference that is freed in finally once the
            // Java call returns or throws.
            IntPtr nativeKey = JNIEnv.NewString(key);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeKey);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setDirty.(Ljava/lang/String;)V", this, args);
            } finally {
                JNIEnv.DeleteLocalRef(nativeKey);
            }
        }

        static Delegate GetSetFPS_IHandler() {
            if (cb_setFPS_I == null)
                cb_setFPS_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetFPS_I));
            return cb_setFPS_I;
        }

        /// <summary>
        /// The int comes across as a plain value, so there are no references to resolve or release.
        /// </summary>
        static void n_SetFPS_I(IntPtr jnienv, IntPtr native__this, int fps) {
            R5SharedObject self = Java.Lang.Object.GetObject<R5SharedObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.SetFPS(fps);
        }

        [Register("setFPS", "(I)V", "GetSetFPS_IHandler")]
        public virtual void SetFPS(int fps) {
            // Only a primitive argument is passed, so no try/finally cleanup is needed.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(fps);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setFPS.(I)V", this, args);
        }

        static Delegate GetSetProperty_Ljava_lang_String_Ljava_lang_Object_Handler() {
            if (cb_setProperty_Ljava_lang_String_Ljava_lang_Object_ == null)
                cb_setProperty_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_SetProperty_Ljava_lang_String_Ljava_lang_Object_));
            return cb_setProperty_Ljava_lang_String_Ljava_lang_Object_;
        }

        /// <summary>
        /// Callback for setProperty: key and value are both borrowed from Java, and the value is
        /// wrapped as a plain Java.Lang.Object.
        /// </summary>
        static void n_SetProperty_Ljava_lang_String_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value) {
            R5SharedObject self = Java.Lang.Object.GetObject<R5SharedObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Object value = Java.Lang.Object.GetObject<Java.Lang.Object>(native_value, JniHandleOwnership.DoNotTransfer);
            self.SetProperty(key, value);
        }

        [Register("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetSetProperty_Ljava_lang_String_Ljava_lang_Object_Handler")]
        public virtual void SetProperty(string key, Java.Lang.Object value) {
            IntPtr nativeKey = JNIEnv.NewString(key);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeKey);
                // A null value is sent as zero, so Java stores or receives null for the key.
                args[1] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setProperty.(Ljava/lang/String;Ljava/lang/Object;)V", this, args);
            } finally {
                JNIEnv.DeleteLocalRef(nativeKey);
            }
        }

        /// <summary>
        /// Static and registered with an empty connector, so there is no handler: managed code can
        /// call Java's so_cb but cannot override it, and Java calls to it never reach C#.
        /// </summary>
        [Register("so_cb", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        protected static void So_cb(string method, string input) {
            IntPtr nativeMethod = JNIEnv.NewString(method);
            IntPtr nativeInput = JNIEnv.NewString(input);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeMethod);
                args[1] = new JniArgumentValue(nativeInput);
                // Called through StaticMethods, so no instance reference is involved.
                _members.StaticMethods.InvokeVoidMethod("so_cb.(Ljava/lang/String;Ljava/lang/String;)V", args);
            } finally {
                // Both string references are released together in finally once the static call has
                // returned or thrown.
                JNIEnv.DeleteLocalRef(nativeMethod);
                JNIEnv.DeleteLocalRef(nativeInput);
            }
        }

        static Delegate GetUpdateProperty_Ljava_lang_String_Ljava_lang_Object_Handler() {
            if (cb_updateProperty_Ljava_lang_String_Ljava_lang_Object_ == null)
                cb_updateProperty_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr>(n_UpdateProperty_Ljava_lang_String_Ljava_lang_Object_));
            return cb_updateProperty_Ljava_lang_String_Ljava_lang_Object_;
        }

        /// <summary>
        /// Callback for updateProperty: it uses the same borrowed-reference conversion as the
        /// setProperty callback before dispatching to the protected virtual.
        /// </summary>
        static void n_UpdateProperty_Ljava_lang_String_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value) {
            R5SharedObject self = Java.Lang.Object.GetObject<R5SharedObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Object value = Java.Lang.Object.GetObject<Java.Lang.Object>(native_value, JniHandleOwnership.DoNotTransfer);
            self.UpdateProperty(key, value);
        }

        [Register("updateProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetUpdateProperty_Ljava_lang_String_Ljava_lang_Object_Handler")]
        protected virtual void UpdateProperty(string key, Java.Lang.Object value) {
            IntPtr nativeKey = JNIEnv.NewString(key);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeKey);
                args[1] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("updateProperty.(Ljava/lang/String;Ljava/lang/Object;)V", this, args);
            } finally {
                JNIEnv.DeleteLocalRef(nativeKey);
            }
        }
    }
}
