/*
 * Exposes a Java image-message class and its nested Action, Shim and PrepareCb types to C# as
 * Android.Runtime peer wrappers. Each Java method becomes a public virtual C# method that forwards
 * the call through a cached JniPeerMembers table. Each also has a static n_ handler and a lazily
 * built delegate, so Java can call back into a C# subclass that overrides the method. String and
 * object results come back as JNI local references, which the wrappers convert and take ownership
 * of. IPrepareCbInvoker wraps any Java object that implements PrepareCb so C# can call its error,
 * progress and ready methods; it holds a global reference to that object's class, released in
 * Dispose.
 */
using System;

using Android.Runtime;
using Com.Tormemex.Android.Sdk.Net;
using Java.Interop;
using Org.Json;

namespace Com.Tormemex.Android.Sdk
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']"
    [global::Android.Runtime.Register ("com/tormemex/android/sdk/ImgMessage", DoNotGenerateAcw=true)]
    public class ImgMessage : global::Java.Lang.Object, global::Com.Tormemex.Android.Sdk.Net.IDDNANetReqCb {

        /// <summary>
        /// One table serves every instance of the class, keyed by its JNI class name and managed
        /// type. Each call below passes a "name.signature" key to it, and it looks up and caches
        /// the matching Java method ID. The key strings must therefore match the Java class
        /// exactly, including the JNI signature after the dot.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tormemex/android/sdk/ImgMessage", typeof (ImgMessage));

        /// <summary>
        /// Returns the raw handle of the Java class reference that _members holds. It is internal,
        /// so other wrappers in this assembly can use the class handle without going through an
        /// instance.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the shared table to the base Java.Lang.Object, so its bookkeeping uses the same
        /// class reference and method cache as the calls in this class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark the boundary between the bound Java type and C#
        /// subclasses. When a call's runtime type is a C# subclass, the runtime uses them to call
        /// the Java implementation of this class non-virtually. A C# override that calls base
        /// therefore does not land back in itself.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap an existing Java object, for example when
        /// GetObject&lt;ImgMessage&gt; meets a handle that has no managed peer yet. Removing it
        /// breaks every path that returns an ImgMessage from Java, including the n_ handlers and
        /// the IPrepareCb callbacks.
        /// </summary>
        protected ImgMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java ImgMessage from a JSON string. The base call passes a zero handle
        /// with DoNotTransfer, so no Java object exists when the body starts; the body then creates
        /// and attaches one.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe ImgMessage (string json)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The constructor key is only the JNI signature, one String argument returning void,
            // with no method name because constructors are looked up by signature.
            const string __id = "(Ljava/lang/String;)V";

            // A handle is already set when Java created the object first and the runtime is now
            // building its C# peer. Creating a second Java object here would orphan one of them,
            // so the constructor returns without doing anything.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Copies the managed string into a new Java string held by a local reference, which
            // the finally block below must release.
            IntPtr native_json = JNIEnv.NewString (json);
            try {
                // The single JNI argument lives in stack memory, valid only for this call; it
                // carries the Java string's local reference.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_json);
                // StartCreateInstance receives the runtime type of this object. When that type is
                // a C# subclass, the runtime uses the Java class that represents the subclass
                // rather than the base Java class, so Java-side overrides reach the C# code. It
                // returns a local reference to the new object.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // TransferLocalRef hands that local reference to the wrapper, which turns it into
                // the peer's own reference. This code must not delete it afterwards.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // FinishCreateInstance completes the construction started above with the same key
                // and arguments; for a subclass it is the step that runs the Java constructor on
                // the allocated object. The two calls must stay in this order, with SetHandle
                // between them.
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Runs even when the Java constructor throws, so the local reference to the JSON
                // string never outlives this call.
                JNIEnv.DeleteLocalRef (native_json);
            }
        }


        /// <summary>
        /// Caches the delegate that Java calls for buttonCount. It stays null until the runtime
        /// first asks for it, and each n_ handler below has a cached delegate field like this one.
        /// </summary>
        static Delegate cb_buttonCount;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on ButtonCount names this method. The runtime calls it through
        /// reflection when a C# subclass overrides ButtonCount, and registers the returned delegate
        /// as the native implementation in the Java wrapper class. No C# code calls it directly.
        /// </summary>
        static Delegate GetButtonCountHandler ()
        {
            // The delegate is built on the first request and reused afterwards. JNINativeWrapper
            // wraps n_ButtonCount so that a managed exception thrown inside it is handled by the
            // runtime before control returns to Java.
            if (cb_buttonCount == null)
                cb_buttonCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ButtonCount);
            return cb_buttonCount;
        }
#pragma warning restore 0169

        /// <summary>
        /// Java enters here when it calls buttonCount on an object whose class is a C# subclass.
        /// The method finds the managed peer for the Java this and calls the virtual ButtonCount,
        /// so the subclass override supplies the int returned to Java.
        /// </summary>
        static int n_ButtonCount (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the handle is a JNI argument that belongs to the calling
            // frame; the wrapper may use it but must not delete it.
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ButtonCount ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='buttonCount' and count(parameter)=0]"
        [global::Android.Runtime.Register ("buttonCount", "()I", "GetButtonCountHandler")]
        public virtual unsafe int ButtonCount ()
        {
            // "()I" means no arguments and an int result, so the argument pointer is null. The
            // call dispatches virtually on the Java object, reaching a Java subclass override if
            // there is one.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("buttonCount.()I", this, null);
        }

        static Delegate cb_cleanUp;
#pragma warning disable 0169
        static Delegate GetCleanUpHandler ()
        {
            // Built once and cached, like the other handler delegates in this class.
            if (cb_cleanUp == null)
                cb_cleanUp = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CleanUp);
            return cb_cleanUp;
        }
#pragma warning restore 0169

        static void n_CleanUp (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards Java's cleanUp call to the managed peer, so a C# override of CleanUp runs
            // when Java code calls it.
            __this.CleanUp ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='cleanUp' and count(parameter)=0]"
        [global::Android.Runtime.Register ("cleanUp", "()V", "GetCleanUpHandler")]
        public virtual unsafe void CleanUp ()
        {
            // "()V" has no arguments and no result, so only the key and the target object are
            // passed.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("cleanUp.()V", this, null);
        }

        static Delegate cb_currentError;
#pragma warning disable 0169
        static Delegate GetCurrentErrorHandler ()
        {
            // The signature of the cached delegate, two pointers in and an int out, matches the
            // JNI shape of currentError.
            if (cb_currentError == null)
                cb_currentError = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_CurrentError);
            return cb_currentError;
        }
#pragma warning restore 0169

        static int n_CurrentError (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The int a C# override of CurrentError returns is passed back to Java unchanged.
            return __this.CurrentError ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='currentError' and count(parameter)=0]"
        [global::Android.Runtime.Register ("currentError", "()I", "GetCurrentErrorHandler")]
        public virtual unsafe int CurrentError ()
        {
            // Reads the int from the Java method. Whether 0 or a negative value comes back depends
            // only on the Java implementation.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("currentError.()I", this, null);
        }

        static Delegate cb_done_Lcom_tormemex_android_sdk_net_DDNANetReq_;
#pragma warning disable 0169
        static Delegate GetDone_Lcom_tormemex_android_sdk_net_DDNANetReq_Handler ()
        {
            // The delegate takes three pointers: the JNI environment, the Java this, and the
            // request argument.
            if (cb_done_Lcom_tormemex_android_sdk_net_DDNANetReq_ == null)
                cb_done_Lcom_tormemex_android_sdk_net_DDNANetReq_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Done_Lcom_tormemex_android_sdk_net_DDNANetReq_);
            return cb_done_Lcom_tormemex_android_sdk_net_DDNANetReq_;
        }
#pragma warning restore 0169

        static void n_Done_Lcom_tormemex_android_sdk_net_DDNANetReq_ (IntPtr jnienv, IntPtr native__this, IntPtr native_req)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The request is wrapped without the JNI environment pointer. A zero handle, meaning
            // Java null, gives a null req, so an override of Done must accept null.
            global::Com.Tormemex.Android.Sdk.Net.DDNANetReq req = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.Net.DDNANetReq> (native_req, JniHandleOwnership.DoNotTransfer);
            // The class implements IDDNANetReqCb, so done, failed and progress with a request
            // argument are that interface's callbacks. Java passes them through here to any C#
            // override.
            __this.Done (req);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='done' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.net.DDNANetReq']]"
        [global::Android.Runtime.Register ("done", "(Lcom/tormemex/android/sdk/net/DDNANetReq;)V", "GetDone_Lcom_tormemex_android_sdk_net_DDNANetReq_Handler")]
        public virtual unsafe void Done (global::Com.Tormemex.Android.Sdk.Net.DDNANetReq req)
        {
            // Holds the one request argument for the Java call.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null req becomes a zero handle, which Java receives as null. Otherwise the peer's
            // existing handle is passed without transferring ownership, so req stays usable after
            // the call.
            __args [0] = new JniArgumentValue ((req == null) ? IntPtr.Zero : ((global::Java.Lang.Object) req).Handle);
            // The key's signature, a DDNANetReq argument and a void result, must match the Java
            // method exactly, or the method lookup fails when the call is made.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("done.(Lcom/tormemex/android/sdk/net/DDNANetReq;)V", this, __args);
        }

        static Delegate cb_failed_Lcom_tormemex_android_sdk_net_DDNANetReq_;
#pragma warning disable 0169
        static Delegate GetFailed_Lcom_tormemex_android_sdk_net_DDNANetReq_Handler ()
        {
            // Same lazy caching as the done handler, keyed to failed.
            if (cb_failed_Lcom_tormemex_android_sdk_net_DDNANetReq_ == null)
                cb_failed_Lcom_tormemex_android_sdk_net_DDNANetReq_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Failed_Lcom_tormemex_android_sdk_net_DDNANetReq_);
            return cb_failed_Lcom_tormemex_android_sdk_net_DDNANetReq_;
        }
#pragma warning restore 0169

        static void n_Failed_Lcom_tormemex_android_sdk_net_DDNANetReq_ (IntPtr jnienv, IntPtr native__this, IntPtr native_req)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // As for done, a zero request handle from Java arrives here as a null req.
            global::Com.Tormemex.Android.Sdk.Net.DDNANetReq req = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.Net.DDNANetReq> (native_req, JniHandleOwnership.DoNotTransfer);
            // Passes Java's failed callback to the managed peer's Failed method.
            __this.Failed (req);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='failed' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.net.DDNANetReq']]"
        [global::Android.Runtime.Register ("failed", "(Lcom/tormemex/android/sdk/net/DDNANetReq;)V", "GetFailed_Lcom_tormemex_android_sdk_net_DDNANetReq_Handler")]
        public virtual unsafe void Failed (global::Com.Tormemex.Android.Sdk.Net.DDNANetReq req)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null request is forwarded as Java null, and a non-null one keeps its ownership, as
            // in Done.
            __args [0] = new JniArgumentValue ((req == null) ? IntPtr.Zero : ((global::Java.Lang.Object) req).Handle);
            // The call dispatches virtually on the Java object, reaching the Java implementation
            // of failed for this instance.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("failed.(Lcom/tormemex/android/sdk/net/DDNANetReq;)V", this, __args);
        }

        static Delegate cb_imgFilename;
#pragma warning disable 0169
        static Delegate GetImgFilenameHandler ()
        {
            // Caches the delegate for imgFilename, whose native shape returns a pointer: a Java
            // string reference.
            if (cb_imgFilename == null)
                cb_imgFilename = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ImgFilename);
            return cb_imgFilename;
        }
#pragma warning restore 0169

        static IntPtr n_ImgFilename (IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer so that a C# override of ImgFilename provides the value Java
            // receives.
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString turns the managed result into a new Java string local reference. Java
            // takes that reference as the return value of the native method.
            return JNIEnv.NewString (__this.ImgFilename ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='imgFilename' and count(parameter)=0]"
        [global::Android.Runtime.Register ("imgFilename", "()Ljava/lang/String;", "GetImgFilenameHandler")]
        public virtual unsafe string ImgFilename ()
        {
            // The Java call returns a local reference to a string. GetString with TransferLocalRef
            // copies it into a managed string and deletes the local reference, so no JNI reference
            // survives this call.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("imgFilename.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_imgFormat;
#pragma warning disable 0169
        static Delegate GetImgFormatHandler ()
        {
            // Same lazy delegate caching, keyed to imgFormat.
            if (cb_imgFormat == null)
                cb_imgFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ImgFormat);
            return cb_imgFormat;
        }
#pragma warning restore 0169

        static IntPtr n_ImgFormat (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed string from ImgFormat is converted to a new Java string for the caller.
            return JNIEnv.NewString (__this.ImgFormat ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='imgFormat' and count(parameter)=0]"
        [global::Android.Runtime.Register ("imgFormat", "()Ljava/lang/String;", "GetImgFormatHandler")]
        public virtual unsafe string ImgFormat ()
        {
            // Converts the returned Java string and takes over its local reference, as ImgFilename
            // does.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("imgFormat.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_imgHeight;
#pragma warning disable 0169
        static Delegate GetImgHeightHandler ()
        {
            // Caches the int-returning delegate for imgHeight.
            if (cb_imgHeight == null)
                cb_imgHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ImgHeight);
            return cb_imgHeight;
        }
#pragma warning restore 0169

        static int n_ImgHeight (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The int from a C# override of ImgHeight goes back to Java as is.
            return __this.ImgHeight ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='imgHeight' and count(parameter)=0]"
        [global::Android.Runtime.Register ("imgHeight", "()I", "GetImgHeightHandler")]
        public virtual unsafe int ImgHeight ()
        {
            // Calls Java imgHeight, which takes no arguments and returns an int.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("imgHeight.()I", this, null);
        }

        static Delegate cb_imgUrl;
#pragma warning disable 0169
        static Delegate GetImgUrlHandler ()
        {
            // Caches the delegate for imgUrl, which returns a Java string.
            if (cb_imgUrl == null)
                cb_imgUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ImgUrl);
            return cb_imgUrl;
        }
#pragma warning restore 0169

        static IntPtr n_ImgUrl (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new Java string built from the peer's ImgUrl result.
            return JNIEnv.NewString (__this.ImgUrl ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='imgUrl' and count(parameter)=0]"
        [global::Android.Runtime.Register ("imgUrl", "()Ljava/lang/String;", "GetImgUrlHandler")]
        public virtual unsafe string ImgUrl ()
        {
            // Copies the Java string into a managed string and deletes the local reference that
            // the call returned.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("imgUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_imgWidth;
#pragma warning disable 0169
        static Delegate GetImgWidthHandler ()
        {
            // Caches the int-returning delegate for imgWidth.
            if (cb_imgWidth == null)
                cb_imgWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ImgWidth);
            return cb_imgWidth;
        }
#pragma warning restore 0169

        static int n_ImgWidth (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A C# override of ImgWidth supplies the int Java receives.
            return __this.ImgWidth ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='imgWidth' and count(parameter)=0]"
        [global::Android.Runtime.Register ("imgWidth", "()I", "GetImgWidthHandler")]
        public virtual unsafe int ImgWidth ()
        {
            // Calls Java imgWidth with no arguments.
            return _members.InstanceMethods.InvokeVirtualInt32Method ("imgWidth.()I", this, null);
        }

        static Delegate cb_init_III;
#pragma warning disable 0169
        static Delegate GetInit_IIIHandler ()
        {
            // The delegate carries the three int arguments after the JNI environment and this
            // pointers, in the order the Java method declares them.
            if (cb_init_III == null)
                cb_init_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_Init_III);
            return cb_init_III;
        }
#pragma warning restore 0169

        static void n_Init_III (IntPtr jnienv, IntPtr native__this, int orientation, int screenWidth, int screenHeight)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java's three ints arrive in declaration order and are passed on unchanged to the
            // managed Init.
            __this.Init (orientation, screenWidth, screenHeight);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='init' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register ("init", "(III)V", "GetInit_IIIHandler")]
        public virtual unsafe void Init (int orientation, int screenWidth, int screenHeight)
        {
            // "(III)V" takes three ints and returns nothing.
            const string __id = "init.(III)V";
            try {
                // All three arguments have the same JNI type, so swapping two slots below would go
                // unnoticed and pass, for example, screenWidth where orientation is expected.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (orientation);
                __args [1] = new JniArgumentValue (screenWidth);
                __args [2] = new JniArgumentValue (screenHeight);
                // The call dispatches virtually on the Java object, with the arguments in the
                // order set above.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        static Delegate cb_json;
#pragma warning disable 0169
        static Delegate GetJsonHandler ()
        {
            // Caches the delegate for json, a method that returns a Java string.
            if (cb_json == null)
                cb_json = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Json);
            return cb_json;
        }
#pragma warning restore 0169

        static IntPtr n_Json (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed Json result into a new Java string for the caller.
            return JNIEnv.NewString (__this.Json ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='json' and count(parameter)=0]"
        [global::Android.Runtime.Register ("json", "()Ljava/lang/String;", "GetJsonHandler")]
        public virtual unsafe string Json ()
        {
            // Returns the Java object's json string as a managed copy, releasing the local
            // reference.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("json.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_parameters;
#pragma warning disable 0169
        static Delegate GetParametersHandler ()
        {
            // Caches the delegate for parameters, which returns a Java object reference.
            if (cb_parameters == null)
                cb_parameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Parameters);
            return cb_parameters;
        }
#pragma warning restore 0169

        static IntPtr n_Parameters (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the JSONObject that the C#
            // override returned. The managed wrapper keeps its own reference.
            return JNIEnv.ToLocalJniHandle (__this.Parameters ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='parameters' and count(parameter)=0]"
        [global::Android.Runtime.Register ("parameters", "()Lorg/json/JSONObject;", "GetParametersHandler")]
        public virtual unsafe global::Org.Json.JSONObject Parameters ()
        {
            // GetObject with TransferLocalRef reuses the managed peer if the JSONObject already
            // has one, or creates a wrapper, and takes over the returned local reference.
            return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeVirtualObjectMethod ("parameters.()Lorg/json/JSONObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_prepare_Lcom_tormemex_android_sdk_ImgMessage_PrepareCb_;
#pragma warning disable 0169
        static Delegate GetPrepare_Lcom_tormemex_android_sdk_ImgMessage_PrepareCb_Handler ()
        {
            // The delegate receives the Java callback object as a raw pointer, to be wrapped
            // before Prepare is called.
            if (cb_prepare_Lcom_tormemex_android_sdk_ImgMessage_PrepareCb_ == null)
                cb_prepare_Lcom_tormemex_android_sdk_ImgMessage_PrepareCb_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Prepare_Lcom_tormemex_android_sdk_ImgMessage_PrepareCb_);
            return cb_prepare_Lcom_tormemex_android_sdk_ImgMessage_PrepareCb_;
        }
#pragma warning restore 0169

        static void n_Prepare_Lcom_tormemex_android_sdk_ImgMessage_PrepareCb_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cb)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The callback is looked up as the interface. A Java object with no managed peer is
            // wrapped in IPrepareCbInvoker, named in the interface's Register attribute, so C#
            // code can call it.
            global::Com.Tormemex.Android.Sdk.ImgMessage.IPrepareCb cb = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage.IPrepareCb> (native_cb, JniHandleOwnership.DoNotTransfer);
            // Forwards Java's prepare call, with the wrapped callback, to a C# override of
            // Prepare.
            __this.Prepare (cb);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='prepare' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.ImgMessage.PrepareCb']]"
        [global::Android.Runtime.Register ("prepare", "(Lcom/tormemex/android/sdk/ImgMessage$PrepareCb;)V", "GetPrepare_Lcom_tormemex_android_sdk_ImgMessage_PrepareCb_Handler")]
        public virtual unsafe void Prepare (global::Com.Tormemex.Android.Sdk.ImgMessage.IPrepareCb cb)
        {
            // The "$" in the signature is JNI's separator for the nested PrepareCb interface.
            const string __id = "prepare.(Lcom/tormemex/android/sdk/ImgMessage$PrepareCb;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The explicit cast means an IPrepareCb implementation must be a Java.Lang.Object
                // subclass, or this line throws InvalidCastException. A null cb is passed to Java
                // as null.
                __args [0] = new JniArgumentValue ((cb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cb).Handle);
                // Java receives the callback's handle only for the call; the C# object keeps
                // ownership of its reference.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        static Delegate cb_prepared;
#pragma warning disable 0169
        static Delegate GetPreparedHandler ()
        {
            // Caches the delegate for prepared, which returns a JNI boolean.
            if (cb_prepared == null)
                cb_prepared = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Prepared);
            return cb_prepared;
        }
#pragma warning restore 0169

        static bool n_Prepared (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The bool from a C# override of Prepared is passed back to Java.
            return __this.Prepared ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='prepared' and count(parameter)=0]"
        [global::Android.Runtime.Register ("prepared", "()Z", "GetPreparedHandler")]
        public virtual unsafe bool Prepared ()
        {
            // "()Z" has no arguments and a boolean result, read with the boolean invoke.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod ("prepared.()Z", this, null);
        }

        static Delegate cb_progress_Lcom_tormemex_android_sdk_net_DDNANetReq_;
#pragma warning disable 0169
        static Delegate GetProgress_Lcom_tormemex_android_sdk_net_DDNANetReq_Handler ()
        {
            if (cb_progress_Lcom_tormemex_android_sdk_net_DDNANetReq_ == null)
                cb_progress_Lcom_tormemex_android_sdk_net_DDNANetReq_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Progress_Lcom_tormemex_android_sdk_net_DDNANetReq_);
            return cb_progress_Lcom_tormemex_android_sdk_net_DDNANetReq_;
        }
#pragma warning restore 0169

        static void n_Progress_Lcom_tormemex_android_sdk_net_DDNANetReq_ (IntPtr jnienv, IntPtr native__this, IntPtr native_req)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Tormemex.Android.Sdk.Net.DDNANetReq req = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.Net.DDNANetReq> (native_req, JniHandleOwnership.DoNotTransfer);
            __this.Progress (req);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='progress' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.net.DDNANetReq']]"
        [global::Android.Runtime.Register ("progress", "(Lcom/tormemex/android/sdk/net/DDNANetReq;)V", "GetProgress_Lcom_tormemex_android_sdk_net_DDNANetReq_Handler")]
        public virtual unsafe void Progress (global::Com.Tormemex.Android.Sdk.Net.DDNANetReq req)
        {
            const string __id = "progress.(Lcom/tormemex/android/sdk/net/DDNANetReq;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((req == null) ? IntPtr.Zero : ((global::Java.Lang.Object) req).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// The field name follows the Java method shim, while the C# method is InvokeShim. That is
        /// because this class already has a nested type named Shim, and C# does not allow a member
        /// with the same name.
        /// </summary>
        static Delegate cb_shim;
#pragma warning disable 0169
        static Delegate GetInvokeShimHandler ()
        {
            // Caches the delegate that returns a reference to a Java Shim object.
            if (cb_shim == null)
                cb_shim = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_InvokeShim);
            return cb_shim;
        }
#pragma warning restore 0169

        static IntPtr n_InvokeShim (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Gives Java a new local reference to the Shim that InvokeShim returned.
            return JNIEnv.ToLocalJniHandle (__this.InvokeShim ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='shim' and count(parameter)=0]"
        [global::Android.Runtime.Register ("shim", "()Lcom/tormemex/android/sdk/ImgMessage$Shim;", "GetInvokeShimHandler")]
        public virtual unsafe global::Com.Tormemex.Android.Sdk.ImgMessage.Shim InvokeShim ()
        {
            // Wraps the returned Shim, reusing an existing peer if there is one, and takes over
            // the local reference.
            return global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage.Shim> (_members.InstanceMethods.InvokeVirtualObjectMethod ("shim.()Lcom/tormemex/android/sdk/ImgMessage$Shim;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_transactionID;
#pragma warning disable 0169
        static Delegate GetTransactionIDHandler ()
        {
            // Caches the delegate for transactionID, which returns a Java string.
            if (cb_transactionID == null)
                cb_transactionID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TransactionID);
            return cb_transactionID;
        }
#pragma warning restore 0169

        static IntPtr n_TransactionID (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Tormemex.Android.Sdk.ImgMessage __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed TransactionID result is returned to Java as a new string.
            return JNIEnv.NewString (__this.TransactionID ());
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/method[@name='transactionID' and count(parameter)=0]"
        [global::Android.Runtime.Register ("transactionID", "()Ljava/lang/String;", "GetTransactionIDHandler")]
        public virtual unsafe string TransactionID ()
        {
            // Copies the Java string and deletes the local reference that the call returned.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("transactionID.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/field[@name='ERROR_NONE']"
        [global::Android.Runtime.Register ("ERROR_NONE")]
        public const int ErrorNone = 0;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/field[@name='ERROR_NODATA']"
        [global::Android.Runtime.Register ("ERROR_NODATA")]
        public const int ErrorNodata = -1;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/field[@name='ERROR_IMGFETCHFAILED']"
        [global::Android.Runtime.Register ("ERROR_IMGFETCHFAILED")]
        public const int ErrorImgfetchfailed = -2;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/field[@name='METRICTYPE_PIXELS']"
        [global::Android.Runtime.Register ("METRICTYPE_PIXELS")]
        public const int MetrictypePixels = 0;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage']/field[@name='METRICTYPE_PERCENTAGE']"
        [global::Android.Runtime.Register ("METRICTYPE_PERCENTAGE")]
        public const int MetrictypePercentage = 1;

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Shim']/field[@name='ACTION_DISMISS']"
        [global::Android.Runtime.Register ("ACTION_DISMISS")]
        public const string ActionDismiss = "dismiss";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Shim']/field[@name='ACTION_ACTION']"
        [global::Android.Runtime.Register ("ACTION_ACTION")]
        public const string ActionAction = "action";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Shim']/field[@name='ALIGN_TOP']"
        [global::Android.Runtime.Register ("ALIGN_TOP")]
        public const string AlignTop = "top";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Shim']/field[@name='ALIGN_BOTTOM']"
        [global::Android.Runtime.Register ("ALIGN_BOTTOM")]
        public const string AlignBottom = "bottom";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Shim']/field[@name='ALIGN_LEFT']"
        [global::Android.Runtime.Register ("ALIGN_LEFT")]
        public const string AlignLeft = "left";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Shim']/field[@name='ALIGN_RIGHT']"
        [global::Android.Runtime.Register ("ALIGN_RIGHT")]
        public const string AlignRight = "right";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Shim']/field[@name='ALIGN_CENTER']"
        [global::Android.Runtime.Register ("ALIGN_CENTER")]
        public const string AlignCenter = "center";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Shim']/field[@name='MASK_CLEAR']"
        [global::Android.Runtime.Register ("MASK_CLEAR")]
        public const string MaskClear = "clear";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Shim']/field[@name='MASK_DIMMED']"
        [global::Android.Runtime.Register ("MASK_DIMMED")]
        public const string MaskDimmed = "dimmed";

        // Metadata.xml XPath class reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Action']"
        [global::Android.Runtime.Register ("com/tormemex/android/sdk/ImgMessage$Action", DoNotGenerateAcw=true)]
        public class Action : global::Java.Lang.Object {

            /// <summary>
            /// Action has its own table, keyed by the nested JNI name with "$", so its method IDs
            /// are separate from the outer class's.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tormemex/android/sdk/ImgMessage$Action", typeof (Action));

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// As in the outer class, this marks where dispatch switches from virtual to
            /// non-virtual for C# subclasses of Action.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// The runtime uses this constructor when Shim.Action() returns a Java object that has
            /// no managed peer yet.
            /// </summary>
            protected Action (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Because this constructor is protected, only C# subclasses can build an Action from a
            /// JSONObject. The steps follow the outer constructor: skip if Java created the peer
            /// first, then start, attach and finish the Java instance.
            /// </summary>
            [global::Android.Runtime.Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
            protected unsafe Action (global::Org.Json.JSONObject json)
                : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                const string __id = "(Lorg/json/JSONObject;)V";

                if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                    return;

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null json is passed to Java as null; otherwise the JSONObject's handle is lent
                // without transferring ownership.
                __args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // The new object's local reference becomes the peer's own reference; it must not
                // be deleted here.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }

            static Delegate cb_type;
#pragma warning disable 0169
            /// <summary>
            /// GetTypeHandler serves the Java method type and has nothing to do with System.Type.
            /// Action.Type() is a separate method from GetType().
            /// </summary>
            static Delegate GetTypeHandler ()
            {
                if (cb_type == null)
                    cb_type = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Type);
                return cb_type;
            }
#pragma warning restore 0169

            static IntPtr n_Type (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Tormemex.Android.Sdk.ImgMessage.Action __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage.Action> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Turns the managed Type result into a Java string for the caller.
                return JNIEnv.NewString (__this.Type ());
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Action']/method[@name='type' and count(parameter)=0]"
            [global::Android.Runtime.Register ("type", "()Ljava/lang/String;", "GetTypeHandler")]
            public virtual unsafe string Type ()
            {
                // Returns the Java type string as a managed copy, releasing the local reference.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("type.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate cb_value;
#pragma warning disable 0169
            static Delegate GetValueHandler ()
            {
                // Caches the delegate for value, which returns a Java string.
                if (cb_value == null)
                    cb_value = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Value);
                return cb_value;
            }
#pragma warning restore 0169

            static IntPtr n_Value (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Tormemex.Android.Sdk.ImgMessage.Action __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage.Action> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString (__this.Value ());
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Action']/method[@name='value' and count(parameter)=0]"
            [global::Android.Runtime.Register ("value", "()Ljava/lang/String;", "GetValueHandler")]
            public virtual unsafe string Value ()
            {
                // Copies the Java value string and releases the local reference that the call
                // returned.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("value.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Shim']"
        [global::Android.Runtime.Register ("com/tormemex/android/sdk/ImgMessage$Shim", DoNotGenerateAcw=true)]
        public class Shim : global::Java.Lang.Object {

            /// <summary>
            /// Shim's own table, for the nested Java class ImgMessage$Shim.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tormemex/android/sdk/ImgMessage$Shim", typeof (Shim));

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
            /// The runtime uses this constructor to wrap a Shim returned from Java, such as the
            /// result of InvokeShim.
            /// </summary>
            protected Shim (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// A protected JSONObject constructor, built in the same steps as the one in Action.
            /// </summary>
            [global::Android.Runtime.Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
            protected unsafe Shim (global::Org.Json.JSONObject json)
                : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                const string __id = "(Lorg/json/JSONObject;)V";

                if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                    return;

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            }

            static Delegate cb_action;
#pragma warning disable 0169
            static Delegate GetActionHandler ()
            {
                if (cb_action == null)
                    cb_action = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Action);
                return cb_action;
            }
#pragma warning restore 0169

            static IntPtr n_Action (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Tormemex.Android.Sdk.ImgMessage.Shim __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage.Shim> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Gives Java a new local reference to the Action returned by the C# override.
                return JNIEnv.ToLocalJniHandle (__this.Action ());
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Shim']/method[@name='action' and count(parameter)=0]"
            [global::Android.Runtime.Register ("action", "()Lcom/tormemex/android/sdk/ImgMessage$Action;", "GetActionHandler")]
            public virtual unsafe global::Com.Tormemex.Android.Sdk.ImgMessage.Action Action ()
            {
                // Inside Shim, the simple name Action would bind to this method, so the nested
                // class is written out in full. The result wraps the returned reference and takes
                // over the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage.Action> (_members.InstanceMethods.InvokeVirtualObjectMethod ("action.()Lcom/tormemex/android/sdk/ImgMessage$Action;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate cb_mask;
#pragma warning disable 0169
            static Delegate GetMaskHandler ()
            {
                if (cb_mask == null)
                    cb_mask = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Mask);
                return cb_mask;
            }
#pragma warning restore 0169

            static IntPtr n_Mask (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Tormemex.Android.Sdk.ImgMessage.Shim __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage.Shim> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Turns the managed Mask string into a new Java string.
                return JNIEnv.NewString (__this.Mask ());
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.Shim']/method[@name='mask' and count(parameter)=0]"
            [global::Android.Runtime.Register ("mask", "()Ljava/lang/String;", "GetMaskHandler")]
            public virtual unsafe string Mask ()
            {
                // Returns the Java mask string as a managed copy. The outer class declares
                // MaskClear and MaskDimmed string constants alongside this method.
                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("mask.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.PrepareCb']"
        [global::Android.Runtime.Register ("com/tormemex/android/sdk/ImgMessage$PrepareCb", "", "Com.Tormemex.Android.Sdk.ImgMessage/IPrepareCbInvoker")]
        public interface IPrepareCb : global::Android.Runtime.IJavaObject, global::System.IDisposable {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.PrepareCb']/method[@name='error' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.ImgMessage']]"
            [global::Android.Runtime.Register ("error", "(Lcom/tormemex/android/sdk/ImgMessage;)V", "GetError_Lcom_tormemex_android_sdk_ImgMessage_Handler:Com.Tormemex.Android.Sdk.ImgMessage/IPrepareCbInvoker, Bind.TormeMex.Droid")]
            void Error (global::Com.Tormemex.Android.Sdk.ImgMessage p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.PrepareCb']/method[@name='progress' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.ImgMessage']]"
            [global::Android.Runtime.Register ("progress", "(Lcom/tormemex/android/sdk/ImgMessage;)V", "GetProgress_Lcom_tormemex_android_sdk_ImgMessage_Handler:Com.Tormemex.Android.Sdk.ImgMessage/IPrepareCbInvoker, Bind.TormeMex.Droid")]
            void Progress (global::Com.Tormemex.Android.Sdk.ImgMessage p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk']/class[@name='ImgMessage.PrepareCb']/method[@name='ready' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.ImgMessage']]"
            [global::Android.Runtime.Register ("ready", "(Lcom/tormemex/android/sdk/ImgMessage;)V", "GetReady_Lcom_tormemex_android_sdk_ImgMessage_Handler:Com.Tormemex.Android.Sdk.ImgMessage/IPrepareCbInvoker, Bind.TormeMex.Droid")]
            void Ready (global::Com.Tormemex.Android.Sdk.ImgMessage p0);
        }

        /// <summary>
        /// No Java wrapper class is produced for this type. It only wraps Java objects that already
        /// implement the PrepareCb interface.
        /// </summary>
        [global::Android.Runtime.Register ("com/tormemex/android/sdk/ImgMessage$PrepareCb", DoNotGenerateAcw=true)]
        internal class IPrepareCbInvoker : global::Java.Lang.Object, IPrepareCb {

#pragma warning disable 0169
			/// <summary>
			/// Keyed by the interface's JNI name; it supplies JniPeerMembers and the interface
			/// class that Validate uses.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/tormemex/android/sdk/ImgMessage$PrepareCb", typeof (IPrepareCbInvoker));
#pragma warning restore 0169

		/// <summary>
		/// The Java interface class that Validate checks handles against; it differs from the
		/// instance field class_ref, which is the wrapped object's own class.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Refers to the instance field declared below, not to the outer class's static class_ref,
		/// so the threshold is the concrete class of the wrapped Java object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Releases the global class reference created in the constructor. Setting it to zero makes
		/// a second Dispose skip the delete, and base then releases the object reference itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, before any wrapper state exists. A handle
		/// whose object does not implement PrepareCb throws InvalidCastException, naming the actual
		/// Java class, before ownership is taken.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tormemex.android.sdk.ImgMessage.PrepareCb"));
			return handle;
		}

            /// <summary>
            /// Global reference to the wrapped object's runtime class. Error, Progress and Ready
            /// look up their method IDs on it, so it must stay valid until Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Wraps a handle as IPrepareCb through the standard lookup, which reuses an existing
            /// peer when one exists.
            /// </summary>
            public static ImgMessage.IPrepareCb GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<ImgMessage.IPrepareCb> (handle, transfer);
            }

            public IPrepareCbInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference, which is valid only in the current JNI
                // frame. It is promoted to a global reference so it stays usable later, then the
                // local one is deleted.
                IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate cb_error_Lcom_tormemex_android_sdk_ImgMessage_;
#pragma warning disable 0169
            static Delegate GetError_Lcom_tormemex_android_sdk_ImgMessage_Handler ()
            {
                if (cb_error_Lcom_tormemex_android_sdk_ImgMessage_ == null)
                    cb_error_Lcom_tormemex_android_sdk_ImgMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Error_Lcom_tormemex_android_sdk_ImgMessage_);
                return cb_error_Lcom_tormemex_android_sdk_ImgMessage_;
            }
#pragma warning restore 0169

            /// <summary>
            /// Java enters here when a C# object implementing IPrepareCb receives error; the
            /// object's Java handle leads back to that C# implementation.
            /// </summary>
            static void n_Error_Lcom_tormemex_android_sdk_ImgMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                ImgMessage.IPrepareCb __this = global::Java.Lang.Object.GetObject<ImgMessage.IPrepareCb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // A zero handle for the message arrives as null, so Error implementations must
                // accept a null p0.
                global::Com.Tormemex.Android.Sdk.ImgMessage p0 = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Error (p0);
            }

            /// <summary>
            /// Cached per instance on first call, found on the object's own class, so later calls
            /// skip the lookup.
            /// </summary>
            IntPtr id_error_Lcom_tormemex_android_sdk_ImgMessage_;
            public unsafe void Error (global::Com.Tormemex.Android.Sdk.ImgMessage p0)
            {
                if (id_error_Lcom_tormemex_android_sdk_ImgMessage_ == IntPtr.Zero)
                    id_error_Lcom_tormemex_android_sdk_ImgMessage_ = JNIEnv.GetMethodID (class_ref, "error", "(Lcom/tormemex/android/sdk/ImgMessage;)V");
                // Builds the single argument; a null message becomes a zero handle, which Java
                // receives as null.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // CallVoidMethod dispatches virtually on the wrapped Java object, so its own error
                // implementation runs.
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_error_Lcom_tormemex_android_sdk_ImgMessage_, __args);
            }

            static Delegate cb_progress_Lcom_tormemex_android_sdk_ImgMessage_;
#pragma warning disable 0169
            static Delegate GetProgress_Lcom_tormemex_android_sdk_ImgMessage_Handler ()
            {
                if (cb_progress_Lcom_tormemex_android_sdk_ImgMessage_ == null)
                    cb_progress_Lcom_tormemex_android_sdk_ImgMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Progress_Lcom_tormemex_android_sdk_ImgMessage_);
                return cb_progress_Lcom_tormemex_android_sdk_ImgMessage_;
            }
#pragma warning restore 0169

            /// <summary>
            /// Passes Java's progress callback to the C# implementation of IPrepareCb.
            /// </summary>
            static void n_Progress_Lcom_tormemex_android_sdk_ImgMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                ImgMessage.IPrepareCb __this = global::Java.Lang.Object.GetObject<ImgMessage.IPrepareCb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Com.Tormemex.Android.Sdk.ImgMessage p0 = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Progress (p0);
            }

            IntPtr id_progress_Lcom_tormemex_android_sdk_ImgMessage_;
            public unsafe void Progress (global::Com.Tormemex.Android.Sdk.ImgMessage p0)
            {
                // The method ID for progress is looked up once on the object's class and cached in
                // this instance.
                if (id_progress_Lcom_tormemex_android_sdk_ImgMessage_ == IntPtr.Zero)
                    id_progress_Lcom_tormemex_android_sdk_ImgMessage_ = JNIEnv.GetMethodID (class_ref, "progress", "(Lcom/tormemex/android/sdk/ImgMessage;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Calls Java progress on the wrapped object, passing the message handle without
                // transferring ownership.
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_progress_Lcom_tormemex_android_sdk_ImgMessage_, __args);
            }

            static Delegate cb_ready_Lcom_tormemex_android_sdk_ImgMessage_;
#pragma warning disable 0169
            static Delegate GetReady_Lcom_tormemex_android_sdk_ImgMessage_Handler ()
            {
                if (cb_ready_Lcom_tormemex_android_sdk_ImgMessage_ == null)
                    cb_ready_Lcom_tormemex_android_sdk_ImgMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Ready_Lcom_tormemex_android_sdk_ImgMessage_);
                return cb_ready_Lcom_tormemex_android_sdk_ImgMessage_;
            }
#pragma warning restore 0169

            /// <summary>
            /// Passes Java's ready callback to the C# implementation, with the message wrapped or
            /// null.
            /// </summary>
            static void n_Ready_Lcom_tormemex_android_sdk_ImgMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                ImgMessage.IPrepareCb __this = global::Java.Lang.Object.GetObject<ImgMessage.IPrepareCb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Com.Tormemex.Android.Sdk.ImgMessage p0 = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ImgMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Ready (p0);
            }

            IntPtr id_ready_Lcom_tormemex_android_sdk_ImgMessage_;
            public unsafe void Ready (global::Com.Tormemex.Android.Sdk.ImgMessage p0)
            {
                // The method ID for ready is looked up once, with the same signature as error and
                // progress.
                if (id_ready_Lcom_tormemex_android_sdk_ImgMessage_ == IntPtr.Zero)
                    id_ready_Lcom_tormemex_android_sdk_ImgMessage_ = JNIEnv.GetMethodID (class_ref, "ready", "(Lcom/tormemex/android/sdk/ImgMessage;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Calls Java ready on the wrapped object. A null p0 reaches Java as null.
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_ready_Lcom_tormemex_android_sdk_ImgMessage_, __args);
            }
        }

    }
}
