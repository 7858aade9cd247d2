/*
 * Wraps a Java video source that drives an android.hardware.Camera, so managed code can create it,
 * set its camera and preview surface, and start or stop encoding. Each of its methods forwards
 * through JNI to the Java implementation. Outgoing calls go through _members, which resolves each
 * Java method by a "name.signature" id. Calls from Java into a managed subclass come back through
 * the static n_ callbacks, whose delegates are built lazily by the handler methods named in each
 * Register attribute. Each n_ callback finds the managed peer for the Java this pointer and calls
 * the virtual member, so C# overrides take effect on the Java side. Because the class also
 * implements Camera.IPreviewCallback, an instance can be given to the camera as its preview-frame
 * receiver, with frames arriving at OnPreviewFrame.
 */
using System;
using Android.Hardware;
using Android.Util;
using Java.Nio;
using Java.Interop;
using Java.Lang;
using Java.IO;
using Android.Content;
using Android.OS;
using Android.Hardware.Display;
using Android.Media;
using Android.Media.Projection;
using Android.Media.Audiofx;
using Android.Hardware.Camera2;
using Android.Content.Res;
using Android.Preferences;
using Java.Util;
using Android.Views;
using Android.Widget;
using Android.Runtime;


namespace Com.Garrefen.Streaming.Source
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera']"
    [global::Android.Runtime.Register("com/garrefen/streaming/source/R5Camera", DoNotGenerateAcw = true)]
    public class R5Camera : global::Com.Garrefen.Streaming.Source.R5VideoSource, global::Android.Hardware.Camera.IPreviewCallback
    {

        /// <summary>
        /// Holds the JNI class handle for this Java type. The new modifier hides the base
        /// class_ref, so lookups made against this type resolve to this Java class and not the
        /// parent's.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the runtime this type's member table, so shared base logic looks up method ids on
        /// this Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType identify this Java class and managed type to the
        /// binding runtime for this level of the class hierarchy.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this to wrap an existing Java object. transfer says whether this
        /// wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected R5Camera (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera']/constructor[@name='R5Camera' and count(parameter)=3 and parameter[1][@type='android.hardware.Camera'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register (".ctor", "(Landroid/hardware/Camera;II)V", "")]
        public unsafe R5Camera (global::Android.Hardware.Camera camera, int preferedWidth, int preferedHeight) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this wrapper, and creating
            // another would leave it orphaned. The early return keeps a single Java peer per
            // wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // JNI signature of the three-argument Java constructor (a Camera, then two ints). It
            // must match the Register attribute above.
            const string __id = "(Landroid/hardware/Camera;II)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            // A null camera is passed as a zero handle, which Java receives as null.
            __args [0] = new JniArgumentValue (camera == null ? IntPtr.Zero : ((global::Java.Lang.Object) camera).Handle);
            __args [1] = new JniArgumentValue (preferedWidth);
            __args [2] = new JniArgumentValue (preferedHeight);
            // StartCreateInstance is given the runtime type of this object, so a managed subclass
            // gets its own Java peer class constructed instead of the base one.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
            // The handle is bound before FinishCreateInstance so that any call back into managed
            // code during Java construction finds this wrapper. TransferLocalRef hands the
            // returned local reference over to the wrapper.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction with the same three arguments. For a subclass, this is the
            // step that runs the Java constructor on the object allocated above.
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }

        /// <summary>
        /// Cached delegate for Java's getCamera callback. It stays null until first requested.
        /// </summary>
        static Delegate cb_getCamera;
#pragma warning disable 0169
        /// <summary>
        /// Named in the getter's Register attribute. The runtime asks for it when registering
        /// natives for a managed subclass; the delegate is built once and reused afterwards.
        /// </summary>
        static Delegate GetGetCameraHandler ()
        {
            if (cb_getCamera == null)
                cb_getCamera = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCamera);
            return cb_getCamera;
        }

        /// <summary>
        /// Java calls this for getCamera on a managed subclass instance. It finds the managed peer
        /// without taking ownership and reads the possibly overridden Camera property. It then
        /// returns a fresh local reference for Java to own, or zero for null.
        /// </summary>
        static IntPtr n_GetCamera (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Camera);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for Java's setCamera callback, built on first request like the others.
        /// </summary>
        static Delegate cb_setCamera_Landroid_hardware_Camera_;
#pragma warning disable 0169
        static Delegate GetSetCamera_Landroid_hardware_Camera_Handler ()
        {
            if (cb_setCamera_Landroid_hardware_Camera_ == null)
                cb_setCamera_Landroid_hardware_Camera_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCamera_Landroid_hardware_Camera_);
            return cb_setCamera_Landroid_hardware_Camera_;
        }

        /// <summary>
        /// Converts both Java references to managed wrappers without taking ownership. It then
        /// assigns through the virtual setter, so an override sees the new camera.
        /// </summary>
        static void n_SetCamera_Landroid_hardware_Camera_ (IntPtr jnienv, IntPtr native__this, IntPtr native_camera)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var camera = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera> (native_camera, JniHandleOwnership.DoNotTransfer);
            __this.Camera = camera;
        }
#pragma warning restore 0169

        // Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera']/field[@name='camera']"
        [Register ("camera")]
        public virtual unsafe global::Android.Hardware.Camera Camera {
            // Calls Java's getCamera virtually, so a Java-side override runs. TransferLocalRef
            // makes the returned wrapper own the local reference, and a null result comes back as
            // null.
            [Register ("getCamera", "()Landroid/hardware/Camera;", "GetGetCameraHandler")] get {
                const string __id = "getCamera.()Landroid/hardware/Camera;";
                try {
                    return global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera>(_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            // Passes the camera's handle to Java's setCamera, with null sent as a zero handle.
            [Register ("setCamera", "(Landroid/hardware/Camera;)V", "GetSetCamera_Landroid_hardware_Camera_Handler")] set {
                const string __id = "setCamera.(Landroid/hardware/Camera;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java's ALIGN callback, using the same lazy pattern as the other
        /// handlers.
        /// </summary>
        static Delegate cb_ALIGN_II;
#pragma warning disable 0169
        static Delegate GetALIGN_IIHandler ()
        {
            if (cb_ALIGN_II == null)
                cb_ALIGN_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_ALIGN_II);
            return cb_ALIGN_II;
        }

        /// <summary>
        /// Unpacks the Java call and returns the int produced by the managed ALIGN, which a
        /// subclass may override.
        /// </summary>
        static int n_ALIGN_II (IntPtr jnienv, IntPtr native__this, int number, int size)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ALIGN (number, size);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera']/method[@name='ALIGN' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register ("ALIGN", "(II)I", "GetALIGN_IIHandler")]
        public virtual unsafe int ALIGN (int number, int size)
        {
            const string __id = "ALIGN.(II)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (number);
            __args [1] = new JniArgumentValue (size);
            // The value from Java is returned unchanged; this wrapper adds no checks on number or
            // size.
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera']/method[@name='getBestPreviewSize' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.hardware.Camera.Parameters']]"
        [Register ("getBestPreviewSize", "(IILandroid/hardware/Camera$Parameters;)Landroid/hardware/Camera$Size;", "")]
        public static unsafe global::Android.Hardware.Camera.Size GetBestPreviewSize (int width, int height, global::Android.Hardware.Camera.Parameters parameters)
        {
            // This is a static Java method. Its Register entry names no handler because static
            // members cannot be overridden, so there is no callback path from Java.
            const string __id = "getBestPreviewSize.(IILandroid/hardware/Camera$Parameters;)Landroid/hardware/Camera$Size;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (width);
            __args [1] = new JniArgumentValue (height);
            // parameters is sent as its handle, or as zero when null.
            __args [2] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // Wraps the returned Camera.Size and takes ownership of its local reference; a null
            // result gives null.
            return global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Size>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for Java's initSource callback.
        /// </summary>
        static Delegate cb_initSource;
#pragma warning disable 0169
        static Delegate GetInitSourceHandler ()
        {
            if (cb_initSource == null)
                cb_initSource = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitSource);
            return cb_initSource;
        }

        /// <summary>
        /// Lets Java reach an override of the protected InitSource. No arguments cross the boundary
        /// other than the instance.
        /// </summary>
        static void n_InitSource (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.InitSource ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera']/method[@name='initSource' and count(parameter)=0]"
        [Register ("initSource", "()V", "GetInitSourceHandler")]
        protected override unsafe void InitSource ()
        {
            // Overrides the base R5VideoSource member but still dispatches virtually through this
            // class's Java method table.
            const string __id = "initSource.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java's onPreviewFrame callback.
        /// </summary>
        static Delegate cb_onPreviewFrame_arrayBLandroid_hardware_Camera_;
#pragma warning disable 0169
        static Delegate GetOnPreviewFrame_arrayBLandroid_hardware_Camera_Handler ()
        {
            if (cb_onPreviewFrame_arrayBLandroid_hardware_Camera_ == null)
                cb_onPreviewFrame_arrayBLandroid_hardware_Camera_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPreviewFrame_arrayBLandroid_hardware_Camera_);
            return cb_onPreviewFrame_arrayBLandroid_hardware_Camera_;
        }

        /// <summary>
        /// Java calls this with each preview frame when a managed subclass overrides
        /// OnPreviewFrame.
        /// </summary>
        static void n_OnPreviewFrame_arrayBLandroid_hardware_Camera_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data, IntPtr native_camera)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java byte array into a new managed array, so the override works
            // on a copy and not on the camera's buffer.
            var data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var camera = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera> (native_camera, JniHandleOwnership.DoNotTransfer);
            __this.OnPreviewFrame (data, camera);
            // After the override returns, the managed bytes are copied back into the Java array so
            // in-place edits reach Java. A null frame has nothing to copy.
            if (data != null)
                JNIEnv.CopyArray (data, native_data);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera']/method[@name='onPreviewFrame' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='android.hardware.Camera']]"
        [Register ("onPreviewFrame", "([BLandroid/hardware/Camera;)V", "GetOnPreviewFrame_arrayBLandroid_hardware_Camera_Handler")]
        public virtual unsafe void OnPreviewFrame (byte[] data, global::Android.Hardware.Camera camera)
        {
            // This is the managed entry for a preview frame and also satisfies IPreviewCallback.
            // It forwards to the Java onPreviewFrame.
            const string __id = "onPreviewFrame.([BLandroid/hardware/Camera;)V";
            // NewArray makes a Java copy of data for the call. A null data gives a zero handle,
            // which Java sees as null.
            IntPtr native_data = JNIEnv.NewArray (data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_data);
                __args [1] = new JniArgumentValue ((camera == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camera).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
	            // Runs in finally, so it happens even if the Java call throws. Changes Java made
	            // to the buffer are copied back into data and the local reference is freed; the
	            // null check skips both when no array was created.
	            if (data != null) {
	                JNIEnv.CopyArray (native_data, data);
	                JNIEnv.DeleteLocalRef (native_data);
	            }
            }
        }

        /// <summary>
        /// Cached delegate for Java's setPreviewDisplay callback.
        /// </summary>
        static Delegate cb_setPreviewDisplay_Landroid_view_SurfaceHolder_;
#pragma warning disable 0169
        static Delegate GetSetPreviewDisplay_Landroid_view_SurfaceHolder_Handler ()
        {
            if (cb_setPreviewDisplay_Landroid_view_SurfaceHolder_ == null)
                cb_setPreviewDisplay_Landroid_view_SurfaceHolder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPreviewDisplay_Landroid_view_SurfaceHolder_);
            return cb_setPreviewDisplay_Landroid_view_SurfaceHolder_;
        }

        /// <summary>
        /// Wraps the Java SurfaceHolder as the managed interface without taking ownership. It then
        /// forwards it to the possibly overridden SetPreviewDisplay.
        /// </summary>
        static void n_SetPreviewDisplay_Landroid_view_SurfaceHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_holder)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var holder = global::Java.Lang.Object.GetObject<global::Android.Views.ISurfaceHolder> (native_holder, JniHandleOwnership.DoNotTransfer);
            __this.SetPreviewDisplay (holder);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera']/method[@name='setPreviewDisplay' and count(parameter)=1 and parameter[1][@type='android.view.SurfaceHolder']]"
        [Register ("setPreviewDisplay", "(Landroid/view/SurfaceHolder;)V", "GetSetPreviewDisplay_Landroid_view_SurfaceHolder_Handler")]
        public override unsafe void SetPreviewDisplay (global::Android.Views.ISurfaceHolder holder)
        {
            // Overrides the base video source member. The holder's Java object goes to Java's
            // setPreviewDisplay, with null sent as a zero handle.
            const string __id = "setPreviewDisplay.(Landroid/view/SurfaceHolder;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((holder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) holder).Handle);
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java's startEncoding callback.
        /// </summary>
        static Delegate cb_startEncoding;
#pragma warning disable 0169
        static Delegate GetStartEncodingHandler ()
        {
            if (cb_startEncoding == null)
                cb_startEncoding = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartEncoding);
            return cb_startEncoding;
        }

        /// <summary>
        /// Forwards Java's startEncoding to the managed override.
        /// </summary>
        static void n_StartEncoding (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StartEncoding ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera']/method[@name='startEncoding' and count(parameter)=0]"
        [Register ("startEncoding", "()V", "GetStartEncodingHandler")]
        public override unsafe void StartEncoding ()
        {
            // Takes no arguments; the Java side decides what starting encoding involves.
            const string __id = "startEncoding.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java's stopEncoding callback.
        /// </summary>
        static Delegate cb_stopEncoding;
#pragma warning disable 0169
        static Delegate GetStopEncodingHandler ()
        {
            if (cb_stopEncoding == null)
                cb_stopEncoding = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopEncoding);
            return cb_stopEncoding;
        }

        /// <summary>
        /// Forwards Java's stopEncoding to the managed override.
        /// </summary>
        static void n_StopEncoding (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StopEncoding ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera']/method[@name='stopEncoding' and count(parameter)=0]"
        [Register ("stopEncoding", "()V", "GetStopEncodingHandler")]
        public override unsafe void StopEncoding ()
        {
            // Mirrors StartEncoding: a plain virtual call into Java with no arguments.
            const string __id = "stopEncoding.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Member table that ties this managed type to its Java class by JNI name. Every __id above
        /// is resolved against it, and it is built once when the type is first used.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/source/R5Camera", typeof (R5Camera));
    }
}
