/*
 * Wraps a Java video source built on the camera2 API. Managed code can create it from a
 * CameraDevice, its CameraCharacteristics and a target size, then replace the device, supply a
 * capture request builder, attach a preview surface, and start or stop encoding. Outgoing calls
 * resolve Java methods through _members by "name.signature" ids. Incoming calls for overridable
 * members arrive through static n_ callbacks, whose delegates are created on first request and
 * cached in cb_ fields. Unlike R5Camera, the Camera property here is read-only, and the device and
 * its characteristics are replaced together through SetCamera. GetBestPreviewSize works on a
 * caller-supplied array of candidate sizes, which is copied to Java and back around the call.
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
using Android.Hardware.Camera2.Params;
using System.Runtime.CompilerServices;

namespace Com.Garrefen.Streaming.Source
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera2']"
    [global::Android.Runtime.Register("com/garrefen/streaming/source/R5Camera2", DoNotGenerateAcw = true)]
    public class R5Camera2 : global::Com.Garrefen.Streaming.Source.R5VideoSource
    {

        /// <summary>
        /// Hides the base class_ref so JNI lookups for this type use this camera2 Java class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns this type's member table, so shared base logic looks up methods on this Java
        /// class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType identify this Java class and managed type to the
        /// binding runtime for this level of the hierarchy.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this to wrap an existing Java object; transfer decides who owns the
        /// passed reference.
        /// </summary>
        protected R5Camera2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera2']/constructor[@name='R5Camera2' and count(parameter)=4 and parameter[1][@type='android.hardware.camera2.CameraDevice'] and parameter[2][@type='android.hardware.camera2.CameraCharacteristics'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [Register (".ctor", "(Landroid/hardware/camera2/CameraDevice;Landroid/hardware/camera2/CameraCharacteristics;II)V", "")]
        public unsafe R5Camera2 (global::Android.Hardware.Camera2.CameraDevice device, global::Android.Hardware.Camera2.CameraCharacteristics info, int targetWidth, int targetHeight) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object is already bound, keeping a single Java peer per
            // wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // Matches the four-argument Java constructor: a CameraDevice, a CameraCharacteristics,
            // then width and height as ints.
            const string __id = "(Landroid/hardware/camera2/CameraDevice;Landroid/hardware/camera2/CameraCharacteristics;II)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            // A null device or info is passed as a zero handle, which Java sees as null.
            __args [0] = new JniArgumentValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
            __args [1] = new JniArgumentValue (info == null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
            __args [2] = new JniArgumentValue (targetWidth);
            __args [3] = new JniArgumentValue (targetHeight);
            // Passing this object's runtime type makes a managed subclass construct its own Java
            // peer class.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
            // The handle is set before FinishCreateInstance so managed code reached during Java
            // construction finds this wrapper. TransferLocalRef gives it ownership of the local
            // reference.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Finishes construction with the same four arguments.
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }

        /// <summary>
        /// Cached delegate for Java's getCamera callback.
        /// </summary>
        static Delegate cb_getCamera;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate on the first request and returns the cached one afterwards.
        /// </summary>
        static Delegate GetGetCameraHandler ()
        {
            if (cb_getCamera == null)
                cb_getCamera = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCamera);
            return cb_getCamera;
        }

        /// <summary>
        /// Java calls this for getCamera on a managed subclass. It reads the possibly overridden
        /// Camera property and returns a new local reference for Java, or zero when null.
        /// </summary>
        static IntPtr n_GetCamera (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Camera);
        }
#pragma warning restore 0169

        // Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera2']/field[@name='camera']"
        [Register ("camera")]
        public virtual unsafe global::Android.Hardware.Camera2.CameraDevice Camera {
            // Calls Java's getCamera virtually and wraps the result, taking ownership of its local
            // reference; a null device comes back as null. There is no setter, so changing the
            // device goes through SetCamera.
            [Register ("getCamera", "()Landroid/hardware/camera2/CameraDevice;", "GetGetCameraHandler")] get {
                const string __id = "getCamera.()Landroid/hardware/camera2/CameraDevice;";
                try {
                    return global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera2.CameraDevice>(_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera2']/method[@name='getBestPreviewSize' and count(parameter)=3 and parameter[1][@type='android.util.Size[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register ("getBestPreviewSize", "([Landroid/util/Size;II)Landroid/util/Size;", "")]
        public static unsafe global::Android.Util.Size GetBestPreviewSize (global::Android.Util.Size[] choices, int width, int height)
        {
            // A static Java method with no callback handler, since statics cannot be overridden.
            const string __id = "getBestPreviewSize.([Landroid/util/Size;II)Landroid/util/Size;";
            // Copies the managed Size array into a new Java array. A null choices gives a zero
            // handle.
            IntPtr native_choices = JNIEnv.NewArray (choices);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_choices);
                __args [1] = new JniArgumentValue (width);
                __args [2] = new JniArgumentValue (height);
                // Runs the Java selection over the copied choices with the requested width and
                // height.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // Wraps the chosen Size and takes ownership of its local reference; null gives
                // null. This value is captured before the finally block runs.
                return global::Java.Lang.Object.GetObject<global::Android.Util.Size>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
	            // Runs after the result is captured, even if the Java call throws. It copies the
	            // Java array back into choices, so any element changes Java made show in the
	            // caller's array, then frees the local reference. Both steps are skipped when
	            // choices was null.
	            if (choices != null) {
	                JNIEnv.CopyArray (native_choices, choices);
	                JNIEnv.DeleteLocalRef (native_choices);
	            }
            }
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
        /// Lets Java reach a managed override of the protected InitSource.
        /// </summary>
        static void n_InitSource (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.InitSource ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera2']/method[@name='initSource' and count(parameter)=0]"
        [Register ("initSource", "()V", "GetInitSourceHandler")]
        protected override unsafe void InitSource ()
        {
            // A virtual call into Java's initSource with no arguments.
            const string __id = "initSource.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java's two-argument setCamera callback.
        /// </summary>
        static Delegate cb_setCamera_Landroid_hardware_camera2_CameraDevice_Landroid_hardware_camera2_CameraCharacteristics_;
#pragma warning disable 0169
        /// <summary>
        /// Created on first request, then reused for every later registration.
        /// </summary>
        static Delegate GetSetCamera_Landroid_hardware_camera2_CameraDevice_Landroid_hardware_camera2_CameraCharacteristics_Handler ()
        {
            if (cb_setCamera_Landroid_hardware_camera2_CameraDevice_Landroid_hardware_camera2_CameraCharacteristics_ == null)
                cb_setCamera_Landroid_hardware_camera2_CameraDevice_Landroid_hardware_camera2_CameraCharacteristics_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCamera_Landroid_hardware_camera2_CameraDevice_Landroid_hardware_camera2_CameraCharacteristics_);
            return cb_setCamera_Landroid_hardware_camera2_CameraDevice_Landroid_hardware_camera2_CameraCharacteristics_;
        }

        /// <summary>
        /// Wraps both Java references without taking ownership and forwards them together to the
        /// possibly overridden SetCamera.
        /// </summary>
        static void n_SetCamera_Landroid_hardware_camera2_CameraDevice_Landroid_hardware_camera2_CameraCharacteristics_ (IntPtr jnienv, IntPtr native__this, IntPtr native_camera, IntPtr native_info)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var camera = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera2.CameraDevice> (native_camera, JniHandleOwnership.DoNotTransfer);
            var info = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera2.CameraCharacteristics> (native_info, JniHandleOwnership.DoNotTransfer);
            __this.SetCamera (camera, info);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera2']/method[@name='setCamera' and count(parameter)=2 and parameter[1][@type='android.hardware.camera2.CameraDevice'] and parameter[2][@type='android.hardware.camera2.CameraCharacteristics']]"
        [Register ("setCamera", "(Landroid/hardware/camera2/CameraDevice;Landroid/hardware/camera2/CameraCharacteristics;)V", "GetSetCamera_Landroid_hardware_camera2_CameraDevice_Landroid_hardware_camera2_CameraCharacteristics_Handler")]
        public virtual unsafe void SetCamera (global::Android.Hardware.Camera2.CameraDevice camera, global::Android.Hardware.Camera2.CameraCharacteristics info)
        {
            // Sends the device and its characteristics in one call. Either may be null, in which
            // case it is passed as a zero handle.
            const string __id = "setCamera.(Landroid/hardware/camera2/CameraDevice;Landroid/hardware/camera2/CameraCharacteristics;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((camera == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camera).Handle);
            __args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java's setCaptureRequestBuilder callback.
        /// </summary>
        static Delegate cb_setCaptureRequestBuilder_Landroid_hardware_camera2_CaptureRequest_Builder_;
#pragma warning disable 0169
        static Delegate GetSetCaptureRequestBuilder_Landroid_hardware_camera2_CaptureRequest_Builder_Handler ()
        {
            if (cb_setCaptureRequestBuilder_Landroid_hardware_camera2_CaptureRequest_Builder_ == null)
                cb_setCaptureRequestBuilder_Landroid_hardware_camera2_CaptureRequest_Builder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCaptureRequestBuilder_Landroid_hardware_camera2_CaptureRequest_Builder_);
            return cb_setCaptureRequestBuilder_Landroid_hardware_camera2_CaptureRequest_Builder_;
        }

        /// <summary>
        /// Wraps the Java CaptureRequest.Builder without taking ownership and hands it to the
        /// managed SetCaptureRequestBuilder.
        /// </summary>
        static void n_SetCaptureRequestBuilder_Landroid_hardware_camera2_CaptureRequest_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_captureRequestBuilder)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var captureRequestBuilder = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera2.CaptureRequest.Builder> (native_captureRequestBuilder, JniHandleOwnership.DoNotTransfer);
            __this.SetCaptureRequestBuilder (captureRequestBuilder);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera2']/method[@name='setCaptureRequestBuilder' and count(parameter)=1 and parameter[1][@type='android.hardware.camera2.CaptureRequest.Builder']]"
        [Register ("setCaptureRequestBuilder", "(Landroid/hardware/camera2/CaptureRequest$Builder;)V", "GetSetCaptureRequestBuilder_Landroid_hardware_camera2_CaptureRequest_Builder_Handler")]
        public virtual unsafe void SetCaptureRequestBuilder (global::Android.Hardware.Camera2.CaptureRequest.Builder captureRequestBuilder)
        {
            // Passes the builder's handle to Java's setCaptureRequestBuilder; null becomes a zero
            // handle.
            const string __id = "setCaptureRequestBuilder.(Landroid/hardware/camera2/CaptureRequest$Builder;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((captureRequestBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) captureRequestBuilder).Handle);
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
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
        /// Wraps the SurfaceHolder as the managed interface and forwards it to the possibly
        /// overridden SetPreviewDisplay.
        /// </summary>
        static void n_SetPreviewDisplay_Landroid_view_SurfaceHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_holder)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var holder = global::Java.Lang.Object.GetObject<global::Android.Views.ISurfaceHolder> (native_holder, JniHandleOwnership.DoNotTransfer);
            __this.SetPreviewDisplay (holder);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera2']/method[@name='setPreviewDisplay' and count(parameter)=1 and parameter[1][@type='android.view.SurfaceHolder']]"
        [Register ("setPreviewDisplay", "(Landroid/view/SurfaceHolder;)V", "GetSetPreviewDisplay_Landroid_view_SurfaceHolder_Handler")]
        public override unsafe void SetPreviewDisplay (global::Android.Views.ISurfaceHolder holder)
        {
            // Overrides the base member. The holder's Java object is passed to Java's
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
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StartEncoding ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera2']/method[@name='startEncoding' and count(parameter)=0]"
        [Register ("startEncoding", "()V", "GetStartEncodingHandler")]
        public override unsafe void StartEncoding ()
        {
            // Takes no arguments; the Java method decides what starting encoding involves.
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
            var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Camera2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StopEncoding ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Camera2']/method[@name='stopEncoding' and count(parameter)=0]"
        [Register ("stopEncoding", "()V", "GetStopEncodingHandler")]
        public override unsafe void StopEncoding ()
        {
            // A plain virtual call into Java's stopEncoding, mirroring StartEncoding.
            const string __id = "stopEncoding.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Member table that binds this type to its Java class by JNI name. Each __id in this class
        /// is resolved through it, and it is built once when the type is first used.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/source/R5Camera2", typeof (R5Camera2));
    }
}
