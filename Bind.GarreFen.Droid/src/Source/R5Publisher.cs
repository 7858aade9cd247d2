/*
 * Wraps a Java publisher class so .NET code can read its fields, call its methods and subclass it.
 * Every member forwards through _members, a table of JNI field and method lookups keyed by Java
 * name plus type signature. Field properties read and write the Java instance field directly,
 * while methods and accessor properties invoke the Java method virtually. Calls in the other
 * direction use a pair of static members per virtual: a handler getter, which the Register
 * attribute names, hands the runtime a cached delegate, and that delegate's n_ callback finds the
 * managed peer and calls the virtual member, so an override in a managed subclass runs when Java
 * calls the method. The surface holder callbacks and the IDataSink write entry point are exposed
 * the same way, so the Java object can serve as both.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Com.Garrefen.Streaming.Core;
using Com.Garrefen.Streaming.Event;
using Com.Garrefen.Streaming.Media;

namespace Com.Garrefen.Streaming.Source
{
    /// <summary>
    /// Binds this managed type to the Java class path in the attribute; DoNotGenerateAcw means no
    /// extra Java wrapper class is produced for this type itself, because the Java class already
    /// exists.
    /// </summary>
    [Register ("com/garrefen/streaming/source/R5Publisher", DoNotGenerateAcw = true)]
    public unsafe class R5Publisher : global::Java.Lang.Object, global::Android.Views.ISurfaceHolderCallback, IDataSink
    {
        /// <summary>
        /// Single lookup table for the Java class, shared by every instance; field and method IDs
        /// are resolved by name and signature on first use and cached inside it, so the strings
        /// passed to it must match the Java declarations exactly or the lookup fails at run time.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/source/R5Publisher", typeof (R5Publisher));

        /// <summary>
        /// One cached delegate per overridable Java method, filled lazily by the matching
        /// Get...Handler method and reused afterwards so the runtime registers the same delegate
        /// each time it is asked.
        /// </summary>
        static Delegate cb_getAudioTrack;
        static Delegate cb_getBitsPerSecond;
        static Delegate cb_setBitsPerSecond_I;
        static Delegate cb_getFrameRate;
        static Delegate cb_setFrameRate_I;
        static Delegate cb_isRestrainingAudio;
        static Delegate cb_isRestrainingVideo;
        static Delegate cb_isWaitingForKey;
        static Delegate cb_getKeyFrameInterval;
        static Delegate cb_setKeyFrameInterval_I;
        static Delegate cb_attachCamera_Lcom_garrefen_streaming_source_R5VideoSource_;
        static Delegate cb_attachStream_Lcom_garrefen_streaming_R5Stream_;
        static Delegate cb_audioCodecReady;
        static Delegate cb_cameraReady;
        static Delegate cb_cleanSurfaceView;
        static Delegate cb_closeCodec;
        static Delegate cb_createSDP;
        static Delegate cb_endVideoWrite;
        static Delegate cb_markReady;
        static Delegate cb_networkIsReady;
        static Delegate cb_restrainAudio_Z;
        static Delegate cb_restrainVideo_Z;
        static Delegate cb_send_Lcom_garrefen_streaming_event_R5RemoteCallContainer_;
        static Delegate cb_send_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_;
        static Delegate cb_setSurfaceView_Landroid_view_SurfaceView_;
        static Delegate cb_startMuxThread;
        static Delegate cb_startPreview_Lcom_garrefen_streaming_R5Stream_;
        static Delegate cb_surfaceChanged_Landroid_view_SurfaceHolder_III;
        static Delegate cb_surfaceCreated_Landroid_view_SurfaceHolder_;
        static Delegate cb_surfaceDestroyed_Landroid_view_SurfaceHolder_;
        static Delegate cb_trySendCall_D;
        static Delegate cb_trySendRPC_D;
        static Delegate cb_updateStreamMeta;
        static Delegate cb_videoCodecReady;
        static Delegate cb_write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_;
        static Delegate cb_writeOutput_Landroid_content_Context_Ljava_lang_String_;

        /// <summary>
        /// Mirrors the Java boolean field directly rather than calling a method, so no Java logic
        /// runs on read or write and a managed subclass cannot intercept it.
        /// </summary>
        [Register ("audioReady")]
        public bool AudioReady
        {
            get { return _members.InstanceFields.GetBooleanValue ("audioReady.Z", this); }
            set { _members.InstanceFields.SetValue ("audioReady.Z", this, value); }
        }

        /// <summary>
        /// Reads and writes the Java object field; a null value on set stores a Java null, and a
        /// null field on get yields a null managed reference.
        /// </summary>
        [Register ("audiosource")]
        public R5Microphone Audiosource
        {
            // GetObjectValue returns a fresh local reference; TransferLocalRef hands it to
            // GetObject, which releases it after finding or creating the managed peer, so reading
            // the field in a loop does not fill the local reference table.
            get { return GetObject<R5Microphone> (_members.InstanceFields.GetObjectValue ("audiosource.Lcom/garrefen/streaming/source/R5Microphone;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set
            {
                // ToLocalJniHandle gives a new local reference to the value's Java object, or zero
                // for null, which becomes a null field value below.
                var __v = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("audiosource.Lcom/garrefen/streaming/source/R5Microphone;", this, new JniObjectReference (__v));
                } finally {
                    // Done in finally so the local reference is released even if the field write
                    // throws; the field itself keeps its own reference to the object.
                    JNIEnv.DeleteLocalRef (__v);
                }
            }
        }

        /// <summary>
        /// Protected so only subclasses see this raw Java field; the Java class reads and writes it
        /// on its own, so a managed write takes effect on the next Java read.
        /// </summary>
        [Register ("doRun")]
        protected bool DoRun
        {
            get { return _members.InstanceFields.GetBooleanValue ("doRun.Z", this); }
            set { _members.InstanceFields.SetValue ("doRun.Z", this, value); }
        }

        /// <summary>
        /// Reads the Java int field on every access; nothing is cached on the managed side, so two
        /// reads can differ if Java code changes the field in between.
        /// </summary>
        [Register ("initCount")]
        protected int InitCount
        {
            get { return _members.InstanceFields.GetInt32Value ("initCount.I", this); }
            set { _members.InstanceFields.SetValue ("initCount.I", this, value); }
        }

        /// <summary>
        /// Strings cross as Java String objects: the getter converts and releases the returned
        /// local reference, and the setter builds a new Java string that is freed after the write.
        /// </summary>
        [Register ("record_type")]
        public string RecordType
        {
            // A null Java string comes back as a null managed string.
            get { return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("record_type.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set
            {
                // NewString returns a local reference to a new Java string, or zero for a null
                // managed string, which stores a null in the field.
                var __v = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue ("record_type.Ljava/lang/String;", this, new JniObjectReference (__v));
                } finally {
                    JNIEnv.DeleteLocalRef (__v);
                }
            }
        }

        /// <summary>
        /// Same field access as Audiosource; the constructor's argument is an R5Stream, and this
        /// field is the Java publisher's own slot for a stream, which Java code can replace without
        /// managed code seeing it.
        /// </summary>
        [Register ("stream")]
        protected R5Stream Stream
        {
            get { return GetObject<R5Stream> (_members.InstanceFields.GetObjectValue ("stream.Lcom/garrefen/streaming/R5Stream;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set
            {
                var __v = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("stream.Lcom/garrefen/streaming/R5Stream;", this, new JniObjectReference (__v));
                } finally {
                    JNIEnv.DeleteLocalRef (__v);
                }
            }
        }

        /// <summary>
        /// Raw access to the Java field; setting it here skips whatever SetSurfaceView does in
        /// Java, so use SetSurfaceView when that method's side effects are wanted.
        /// </summary>
        [Register ("surfaceView")]
        public global::Android.Views.SurfaceView SurfaceView
        {
            get { return GetObject<global::Android.Views.SurfaceView> (_members.InstanceFields.GetObjectValue ("surfaceView.Landroid/view/SurfaceView;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set
            {
                var __v = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("surfaceView.Landroid/view/SurfaceView;", this, new JniObjectReference (__v));
                } finally {
                    JNIEnv.DeleteLocalRef (__v);
                }
            }
        }

        /// <summary>
        /// Read and written as a 64-bit Java long (code J), so the full range fits in a C# long
        /// without loss.
        /// </summary>
        [Register ("timeOffset")]
        protected long TimeOffset
        {
            get { return _members.InstanceFields.GetInt64Value ("timeOffset.J", this); }
            set { _members.InstanceFields.SetValue ("timeOffset.J", this, value); }
        }

        /// <summary>
        /// Same pattern as the other object fields; the value read back wraps the Java object
        /// currently stored, which can be one set through AttachCamera.
        /// </summary>
        [Register ("videosource")]
        public R5VideoSource Videosource
        {
            get { return GetObject<R5VideoSource> (_members.InstanceFields.GetObjectValue ("videosource.Lcom/garrefen/streaming/source/R5VideoSource;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set
            {
                var __v = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue ("videosource.Lcom/garrefen/streaming/source/R5VideoSource;", this, new JniObjectReference (__v));
                } finally {
                    JNIEnv.DeleteLocalRef (__v);
                }
            }
        }

        /// <summary>
        /// Raw handle of the Java class, taken from the shared lookup table instead of a separate
        /// class lookup.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Lets base-class code reach the same lookup table, so method and field calls from
        /// Java.Lang.Object use this class's cached IDs.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The base class compares against this class and ThresholdType to decide whether a call
        /// must go to the Java method without virtual dispatch, which keeps a managed override from
        /// being called back into itself.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, for example one returned
        /// from a Java method; transfer says whether this wrapper takes over the given reference or
        /// makes its own.
        /// </summary>
        protected R5Publisher (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Registers this as the Java constructor taking an R5Stream, so Java can also activate a
        /// managed subclass through this signature.
        /// </summary>
        [Register (".ctor", "(Lcom/garrefen/streaming/R5Stream;)V", "")]
        public unsafe R5Publisher (R5Stream stream)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Constructor key uses only the JNI signature, because all Java constructors share the
            // name <init>.
            const string __id = "(Lcom/garrefen/streaming/R5Stream;)V";

            // When a Java-side constructor created this managed object as the peer of an existing
            // Java instance, the handle is already set and a second Java object must not be made.
            if (Handle != IntPtr.Zero)
                return;

            // Arguments live on the stack for the duration of the JNI call only, so no heap
            // allocation or pinning is needed; the array size must match the parameter count in
            // the signature.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null stream is passed to Java as a null reference rather than raising an exception
            // here.
            __args [0] = new JniArgumentValue (stream == null ? IntPtr.Zero : stream.Handle);
            // GetType() is passed so that, for a managed subclass, the Java object created is of
            // that subclass's wrapper type and its overridden methods reach managed code.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            // The handle must be set before FinishCreateInstance runs the Java constructor, so
            // that any virtual call Java makes during construction can find this managed peer.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor body on the already allocated object, completing the
            // two-step create that StartCreateInstance began.
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }

        /// <summary>
        /// Connector named in the Register attribute of AudioTrack; the runtime calls it when a
        /// managed subclass registers its overrides and gets back the cached delegate.
        /// </summary>
        static Delegate GetGetAudioTrackHandler ()
        {
            // Not locked: two threads racing here can each create a delegate, and the last one
            // stored is the one kept; each wraps the same static method.
            if (cb_getAudioTrack == null)
                cb_getAudioTrack = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetAudioTrack));
            return cb_getAudioTrack;
        }

        /// <summary>
        /// Called from Java with the JNI environment and the Java this; it is static because the
        /// instance is only known as a raw handle.
        /// </summary>
        static IntPtr n_GetAudioTrack (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the Java caller still owns its reference to this; the call
            // finds the managed peer that was paired with that Java object.
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The result goes back to Java as a new local reference, which the JNI call returns to
            // the Java caller; a null track returns a zero handle, a Java null.
            return JNIEnv.ToLocalJniHandle (__this.AudioTrack);
        }

        /// <summary>
        /// Read-only, protected and overridable: Java code calling getAudioTrack on a managed
        /// subclass reaches an override through the handler above.
        /// </summary>
        protected virtual SDPTrack AudioTrack
        {
            [Register ("getAudioTrack", "()Lcom/garrefen/streaming/core/SDPTrack;", "GetGetAudioTrackHandler")]
            get
            {
                // Key pairs the Java method name with its JNI signature, joined by a dot, as the
                // lookup table expects.
                const string __id = "getAudioTrack.()Lcom/garrefen/streaming/core/SDPTrack;";
                // InvokeVirtual calls the Java method with normal dispatch when this object is
                // exactly this class, and without virtual dispatch when it is a subclass, so a
                // managed override that calls the base accessor does not loop back into itself.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Takes ownership of the returned local reference and wraps it, giving null when
                // Java returned null.
                return GetObject<SDPTrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Java getter and setter share one managed property, but each has its own delegate and
        /// connector, since Java sees them as two separate methods.
        /// </summary>
        static Delegate GetGetBitsPerSecondHandler ()
        {
            if (cb_getBitsPerSecond == null)
                cb_getBitsPerSecond = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetBitsPerSecond));
            return cb_getBitsPerSecond;
        }

        /// <summary>
        /// Reads the virtual property, so a managed override of the getter is what Java receives.
        /// </summary>
        static int n_GetBitsPerSecond (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.BitsPerSecond;
        }

        static Delegate GetSetBitsPerSecond_IHandler ()
        {
            if (cb_setBitsPerSecond_I == null)
                cb_setBitsPerSecond_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetBitsPerSecond_I));
            return cb_setBitsPerSecond_I;
        }

        /// <summary>
        /// The int Java passed arrives unconverted, as JNI int and C# int are both 32-bit.
        /// </summary>
        static void n_SetBitsPerSecond_I (IntPtr jnienv, IntPtr native__this, int bitsPerSecond)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BitsPerSecond = bitsPerSecond;
        }

        /// <summary>
        /// Both accessors carry their own Register attribute, naming the matching Java getter and
        /// setter and their connector methods.
        /// </summary>
        public virtual unsafe int BitsPerSecond
        {
            [Register ("getBitsPerSecond", "()I", "GetGetBitsPerSecondHandler")]
            get
            {
                // No arguments, so null is passed instead of an argument block.
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getBitsPerSecond.()I", this, null);
            }
            [Register ("setBitsPerSecond", "(I)V", "GetSetBitsPerSecond_IHandler")]
            set
            {
                // Single-element block holding the int value; the setter's JNI signature (I)V
                // expects exactly one int.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setBitsPerSecond.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Same getter and setter connector pattern as BitsPerSecond.
        /// </summary>
        static Delegate GetGetFrameRateHandler ()
        {
            if (cb_getFrameRate == null)
                cb_getFrameRate = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetFrameRate));
            return cb_getFrameRate;
        }

        static int n_GetFrameRate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FrameRate;
        }

        static Delegate GetSetFrameRate_IHandler ()
        {
            if (cb_setFrameRate_I == null)
                cb_setFrameRate_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetFrameRate_I));
            return cb_setFrameRate_I;
        }

        static void n_SetFrameRate_I (IntPtr jnienv, IntPtr native__this, int frameRate)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FrameRate = frameRate;
        }

        /// <summary>
        /// Forwards to the Java getter and setter each time; no value is stored on the managed
        /// side.
        /// </summary>
        public virtual unsafe int FrameRate
        {
            [Register ("getFrameRate", "()I", "GetGetFrameRateHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getFrameRate.()I", this, null);
            }
            [Register ("setFrameRate", "(I)V", "GetSetFrameRate_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setFrameRate.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Java only has a getter for this flag; the value that changes it is passed through
        /// RestrainAudio.
        /// </summary>
        static Delegate GetIsRestrainingAudioHandler ()
        {
            if (cb_isRestrainingAudio == null)
                cb_isRestrainingAudio = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsRestrainingAudio));
            return cb_isRestrainingAudio;
        }

        static bool n_IsRestrainingAudio (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsRestrainingAudio;
        }

        /// <summary>
        /// Read-only here because the Java class exposes no matching setter; RestrainAudio is the
        /// call that changes what Java reports.
        /// </summary>
        public virtual bool IsRestrainingAudio
        {
            [Register ("isRestrainingAudio", "()Z", "GetIsRestrainingAudioHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isRestrainingAudio.()Z", this, null);
            }
        }

        static Delegate GetIsRestrainingVideoHandler ()
        {
            if (cb_isRestrainingVideo == null)
                cb_isRestrainingVideo = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsRestrainingVideo));
            return cb_isRestrainingVideo;
        }

        static bool n_IsRestrainingVideo (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsRestrainingVideo;
        }

        /// <summary>
        /// Read-only counterpart of RestrainVideo, invoked fresh from Java on each read.
        /// </summary>
        public virtual bool IsRestrainingVideo
        {
            [Register ("isRestrainingVideo", "()Z", "GetIsRestrainingVideoHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isRestrainingVideo.()Z", this, null);
            }
        }

        static Delegate GetIsWaitingForKeyHandler ()
        {
            if (cb_isWaitingForKey == null)
                cb_isWaitingForKey = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsWaitingForKey));
            return cb_isWaitingForKey;
        }

        static bool n_IsWaitingForKey (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsWaitingForKey;
        }

        /// <summary>
        /// Returns whatever the Java isWaitingForKey method reports; its meaning and when it
        /// changes are decided by the Java class.
        /// </summary>
        public virtual bool IsWaitingForKey
        {
            [Register ("isWaitingForKey", "()Z", "GetIsWaitingForKeyHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isWaitingForKey.()Z", this, null);
            }
        }

        /// <summary>
        /// Same getter and setter connector pattern as BitsPerSecond and FrameRate.
        /// </summary>
        static Delegate GetGetKeyFrameIntervalHandler ()
        {
            if (cb_getKeyFrameInterval == null)
                cb_getKeyFrameInterval = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetKeyFrameInterval));
            return cb_getKeyFrameInterval;
        }

        static int n_GetKeyFrameInterval (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.KeyFrameInterval;
        }

        static Delegate GetSetKeyFrameInterval_IHandler ()
        {
            if (cb_setKeyFrameInterval_I == null)
                cb_setKeyFrameInterval_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetKeyFrameInterval_I));
            return cb_setKeyFrameInterval_I;
        }

        static void n_SetKeyFrameInterval_I (IntPtr jnienv, IntPtr native__this, int keyFrameInterval)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.KeyFrameInterval = keyFrameInterval;
        }

        /// <summary>
        /// Passes the managed int to Java unchanged; any range check happens in the Java setter,
        /// not here.
        /// </summary>
        public virtual unsafe int KeyFrameInterval
        {
            [Register ("getKeyFrameInterval", "()I", "GetGetKeyFrameIntervalHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getKeyFrameInterval.()I", this, null);
            }
            [Register ("setKeyFrameInterval", "(I)V", "GetSetKeyFrameInterval_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setKeyFrameInterval.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Connector for AttachCamera; the long field and method names carry the JNI parameter type
        /// so overloads do not collide.
        /// </summary>
        static Delegate GetAttachCamera_Lcom_garrefen_streaming_source_R5VideoSource_Handler ()
        {
            if (cb_attachCamera_Lcom_garrefen_streaming_source_R5VideoSource_ == null)
                cb_attachCamera_Lcom_garrefen_streaming_source_R5VideoSource_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_AttachCamera_Lcom_garrefen_streaming_source_R5VideoSource_));
            return cb_attachCamera_Lcom_garrefen_streaming_source_R5VideoSource_;
        }

        /// <summary>
        /// Each object argument from Java arrives as a raw handle that must be wrapped before the
        /// managed method can use it.
        /// </summary>
        static void n_AttachCamera_Lcom_garrefen_streaming_source_R5VideoSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_videosource)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java owns the argument reference for the length of the call, so it is wrapped
            // without taking ownership.
            var videosource = GetObject<R5VideoSource> (native_videosource, JniHandleOwnership.DoNotTransfer);
            __this.AttachCamera (videosource);
        }

        /// <summary>
        /// The managed parameter type maps to the Java class named in the signature, so a Java-side
        /// override of attachCamera is what actually runs.
        /// </summary>
        [Register ("attachCamera", "(Lcom/garrefen/streaming/source/R5VideoSource;)V", "GetAttachCamera_Lcom_garrefen_streaming_source_R5VideoSource_Handler")]
        public virtual unsafe void AttachCamera (R5VideoSource videosource)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The wrapper's existing handle is passed as is; no new local reference is made, so
            // there is nothing to release afterwards.
            __args [0] = new JniArgumentValue (videosource == null ? IntPtr.Zero : videosource.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("attachCamera.(Lcom/garrefen/streaming/source/R5VideoSource;)V", this, __args);
        }

        /// <summary>
        /// Connector for AttachStream, registered under the Java name attachStream with its
        /// R5Stream parameter.
        /// </summary>
        static Delegate GetAttachStream_Lcom_garrefen_streaming_R5Stream_Handler ()
        {
            if (cb_attachStream_Lcom_garrefen_streaming_R5Stream_ == null)
                cb_attachStream_Lcom_garrefen_streaming_R5Stream_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_AttachStream_Lcom_garrefen_streaming_R5Stream_));
            return cb_attachStream_Lcom_garrefen_streaming_R5Stream_;
        }

        static void n_AttachStream_Lcom_garrefen_streaming_R5Stream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var source = GetObject<R5Stream> (native_source, JniHandleOwnership.DoNotTransfer);
            __this.AttachStream (source);
        }

        /// <summary>
        /// Hands the stream's Java object to the Java attachStream method; a null source is passed
        /// through as a Java null.
        /// </summary>
        [Register ("attachStream", "(Lcom/garrefen/streaming/R5Stream;)V", "GetAttachStream_Lcom_garrefen_streaming_R5Stream_Handler")]
        public virtual unsafe void AttachStream (R5Stream source)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (source == null ? IntPtr.Zero : source.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("attachStream.(Lcom/garrefen/streaming/R5Stream;)V", this, __args);
        }

        /// <summary>
        /// Connectors for parameterless void methods use Action&lt;IntPtr, IntPtr&gt;, which covers
        /// just the JNI environment and the Java this.
        /// </summary>
        static Delegate GetAudioCodecReadyHandler ()
        {
            if (cb_audioCodecReady == null)
                cb_audioCodecReady = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_AudioCodecReady));
            return cb_audioCodecReady;
        }

        static void n_AudioCodecReady (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AudioCodecReady ();
        }

        /// <summary>
        /// Invokes the Java method with no arguments; a managed override can call this base version
        /// to keep the Java behaviour.
        /// </summary>
        [Register ("audioCodecReady", "()V", "GetAudioCodecReadyHandler")]
        public virtual void AudioCodecReady ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("audioCodecReady.()V", this, null);
        }

        /// <summary>
        /// Connector for CameraReady, same shape as AudioCodecReady.
        /// </summary>
        static Delegate GetCameraReadyHandler ()
        {
            if (cb_cameraReady == null)
                cb_cameraReady = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_CameraReady));
            return cb_cameraReady;
        }

        static void n_CameraReady (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CameraReady ();
        }

        /// <summary>
        /// Forwards to the Java cameraReady method; Java-side callers reach a managed override of
        /// it through the handler above.
        /// </summary>
        [Register ("cameraReady", "()V", "GetCameraReadyHandler")]
        public virtual void CameraReady ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("cameraReady.()V", this, null);
        }

        /// <summary>
        /// Connector for CleanSurfaceView.
        /// </summary>
        static Delegate GetCleanSurfaceViewHandler ()
        {
            if (cb_cleanSurfaceView == null)
                cb_cleanSurfaceView = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_CleanSurfaceView));
            return cb_cleanSurfaceView;
        }

        static void n_CleanSurfaceView (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CleanSurfaceView ();
        }

        /// <summary>
        /// Runs the Java cleanSurfaceView method with no arguments; what it changes on the surface
        /// is up to the Java class.
        /// </summary>
        [Register ("cleanSurfaceView", "()V", "GetCleanSurfaceViewHandler")]
        public virtual void CleanSurfaceView ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("cleanSurfaceView.()V", this, null);
        }

        /// <summary>
        /// Connector for CloseCodec.
        /// </summary>
        static Delegate GetCloseCodecHandler ()
        {
            if (cb_closeCodec == null)
                cb_closeCodec = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_CloseCodec));
            return cb_closeCodec;
        }

        static void n_CloseCodec (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CloseCodec ();
        }

        /// <summary>
        /// Forwards to the Java closeCodec method; the codec it closes is held on the Java side and
        /// is not visible through any managed field here.
        /// </summary>
        [Register ("closeCodec", "()V", "GetCloseCodecHandler")]
        public virtual void CloseCodec ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("closeCodec.()V", this, null);
        }

        /// <summary>
        /// Connector for CreateSDP; its delegate returns IntPtr because the Java method returns an
        /// object.
        /// </summary>
        static Delegate GetCreateSDPHandler ()
        {
            if (cb_createSDP == null)
                cb_createSDP = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_CreateSDP));
            return cb_createSDP;
        }

        /// <summary>
        /// Returning an object to Java means building a local reference from the managed result.
        /// </summary>
        static IntPtr n_CreateSDP (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives zero for a null result, which Java receives as null.
            return JNIEnv.ToLocalJniHandle (__this.CreateSDP ());
        }

        /// <summary>
        /// Builds the SessionDescription in Java; each call returns whatever object the Java method
        /// produces, wrapped in a managed peer.
        /// </summary>
        [Register ("createSDP", "()Lcom/garrefen/streaming/core/SessionDescription;", "GetCreateSDPHandler")]
        public virtual SessionDescription CreateSDP ()
        {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createSDP.()Lcom/garrefen/streaming/core/SessionDescription;", this, null);
            // Wraps the returned reference and frees the local one; if Java returns an object that
            // already has a managed peer, that peer is reused.
            return GetObject<SessionDescription> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Connector for EndVideoWrite.
        /// </summary>
        static Delegate GetEndVideoWriteHandler ()
        {
            if (cb_endVideoWrite == null)
                cb_endVideoWrite = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_EndVideoWrite));
            return cb_endVideoWrite;
        }

        static void n_EndVideoWrite (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EndVideoWrite ();
        }

        /// <summary>
        /// Calls the Java endVideoWrite method with no arguments.
        /// </summary>
        [Register ("endVideoWrite", "()V", "GetEndVideoWriteHandler")]
        public virtual void EndVideoWrite ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("endVideoWrite.()V", this, null);
        }

        /// <summary>
        /// Connector for the protected MarkReady; protected members get handlers too, so subclasses
        /// can override them.
        /// </summary>
        static Delegate GetMarkReadyHandler ()
        {
            if (cb_markReady == null)
                cb_markReady = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_MarkReady));
            return cb_markReady;
        }

        static void n_MarkReady (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MarkReady ();
        }

        /// <summary>
        /// Protected so only subclasses call or override it.
        /// </summary>
        [Register ("markReady", "()V", "GetMarkReadyHandler")]
        protected virtual void MarkReady ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("markReady.()V", this, null);
        }

        /// <summary>
        /// Connector for NetworkIsReady; the delegate's bool result becomes the JNI boolean
        /// returned to Java.
        /// </summary>
        static Delegate GetNetworkIsReadyHandler ()
        {
            if (cb_networkIsReady == null)
                cb_networkIsReady = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_NetworkIsReady));
            return cb_networkIsReady;
        }

        static bool n_NetworkIsReady (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.NetworkIsReady ();
        }

        /// <summary>
        /// Asks the Java object each time; the managed side keeps no copy of this state.
        /// </summary>
        [Register ("networkIsReady", "()Z", "GetNetworkIsReadyHandler")]
        public virtual bool NetworkIsReady ()
        {
            return _members.InstanceMethods.InvokeVirtualBooleanMethod ("networkIsReady.()Z", this, null);
        }

        /// <summary>
        /// Connector for RestrainAudio; the bool argument is passed straight through from Java.
        /// </summary>
        static Delegate GetRestrainAudio_ZHandler ()
        {
            if (cb_restrainAudio_Z == null)
                cb_restrainAudio_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_RestrainAudio_Z));
            return cb_restrainAudio_Z;
        }

        static void n_RestrainAudio_Z (IntPtr jnienv, IntPtr native__this, bool restrainAudio)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RestrainAudio (restrainAudio);
        }

        /// <summary>
        /// Changes the state that IsRestrainingAudio reports, through the Java restrainAudio
        /// method.
        /// </summary>
        [Register ("restrainAudio", "(Z)V", "GetRestrainAudio_ZHandler")]
        public virtual unsafe void RestrainAudio (bool restrainAudio)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A C# bool becomes a JNI boolean argument, matching the Z in the signature.
            __args [0] = new JniArgumentValue (restrainAudio);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("restrainAudio.(Z)V", this, __args);
        }

        /// <summary>
        /// Connector for RestrainVideo.
        /// </summary>
        static Delegate GetRestrainVideo_ZHandler ()
        {
            if (cb_restrainVideo_Z == null)
                cb_restrainVideo_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_RestrainVideo_Z));
            return cb_restrainVideo_Z;
        }

        static void n_RestrainVideo_Z (IntPtr jnienv, IntPtr native__this, bool restrainVideo)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RestrainVideo (restrainVideo);
        }

        /// <summary>
        /// Video counterpart of RestrainAudio; IsRestrainingVideo reads back the result from Java.
        /// </summary>
        [Register ("restrainVideo", "(Z)V", "GetRestrainVideo_ZHandler")]
        public virtual unsafe void RestrainVideo (bool restrainVideo)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (restrainVideo);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("restrainVideo.(Z)V", this, __args);
        }

        /// <summary>
        /// Connector for the single-argument send overload; each Java overload needs its own cached
        /// delegate and field because the signatures differ.
        /// </summary>
        static Delegate GetSend_Lcom_garrefen_streaming_event_R5RemoteCallContainer_Handler ()
        {
            if (cb_send_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ == null)
                cb_send_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_Send_Lcom_garrefen_streaming_event_R5RemoteCallContainer_));
            return cb_send_Lcom_garrefen_streaming_event_R5RemoteCallContainer_;
        }

        static void n_Send_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rpc)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var rpc = GetObject<R5RemoteCallContainer> (native_rpc, JniHandleOwnership.DoNotTransfer);
            __this.Send (rpc);
        }

        /// <summary>
        /// Public overload taking only the call container; Java chooses which stream it goes to.
        /// </summary>
        [Register ("send", "(Lcom/garrefen/streaming/event/R5RemoteCallContainer;)V", "GetSend_Lcom_garrefen_streaming_event_R5RemoteCallContainer_Handler")]
        public virtual unsafe void Send (R5RemoteCallContainer rpc)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (rpc == null ? IntPtr.Zero : rpc.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("send.(Lcom/garrefen/streaming/event/R5RemoteCallContainer;)V", this, __args);
        }

        /// <summary>
        /// Connector for the two-argument send overload.
        /// </summary>
        static Delegate GetSend_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_Handler ()
        {
            if (cb_send_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ == null)
                cb_send_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_Send_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_));
            return cb_send_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_;
        }

        /// <summary>
        /// Both object arguments are wrapped without taking ownership, as Java still holds them.
        /// </summary>
        static void n_Send_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = GetObject<R5Stream> (native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = GetObject<R5RemoteCallContainer> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.Send (p0, p1);
        }

        /// <summary>
        /// Protected overload that names the target stream explicitly; the parameter names p0 and
        /// p1 are used as they stand.
        /// </summary>
        [Register ("send", "(Lcom/garrefen/streaming/R5Stream;Lcom/garrefen/streaming/event/R5RemoteCallContainer;)V", "GetSend_Lcom_garrefen_streaming_R5Stream_Lcom_garrefen_streaming_event_R5RemoteCallContainer_Handler")]
        protected virtual unsafe void Send (R5Stream p0, R5RemoteCallContainer p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // Either argument may be null; each is passed through as a Java null rather than
            // rejected here.
            __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
            __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("send.(Lcom/garrefen/streaming/R5Stream;Lcom/garrefen/streaming/event/R5RemoteCallContainer;)V", this, __args);
        }

        /// <summary>
        /// Connector for SetSurfaceView.
        /// </summary>
        static Delegate GetSetSurfaceView_Landroid_view_SurfaceView_Handler ()
        {
            if (cb_setSurfaceView_Landroid_view_SurfaceView_ == null)
                cb_setSurfaceView_Landroid_view_SurfaceView_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetSurfaceView_Landroid_view_SurfaceView_));
            return cb_setSurfaceView_Landroid_view_SurfaceView_;
        }

        static void n_SetSurfaceView_Landroid_view_SurfaceView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var view = GetObject<global::Android.Views.SurfaceView> (native_view, JniHandleOwnership.DoNotTransfer);
            __this.SetSurfaceView (view);
        }

        /// <summary>
        /// Goes through the Java method, unlike assigning the SurfaceView field property, so any
        /// work the Java setter does also takes place.
        /// </summary>
        [Register ("setSurfaceView", "(Landroid/view/SurfaceView;)V", "GetSetSurfaceView_Landroid_view_SurfaceView_Handler")]
        public virtual unsafe void SetSurfaceView (global::Android.Views.SurfaceView view)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (view == null ? IntPtr.Zero : view.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setSurfaceView.(Landroid/view/SurfaceView;)V", this, __args);
        }

        /// <summary>
        /// Connector for the protected StartMuxThread.
        /// </summary>
        static Delegate GetStartMuxThreadHandler ()
        {
            if (cb_startMuxThread == null)
                cb_startMuxThread = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_StartMuxThread));
            return cb_startMuxThread;
        }

        static void n_StartMuxThread (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StartMuxThread ();
        }

        /// <summary>
        /// Invokes the Java startMuxThread method; the thread it starts is created and owned by the
        /// Java side.
        /// </summary>
        [Register ("startMuxThread", "()V", "GetStartMuxThreadHandler")]
        protected virtual void StartMuxThread ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("startMuxThread.()V", this, null);
        }

        /// <summary>
        /// Connector for StartPreview.
        /// </summary>
        static Delegate GetStartPreview_Lcom_garrefen_streaming_R5Stream_Handler ()
        {
            if (cb_startPreview_Lcom_garrefen_streaming_R5Stream_ == null)
                cb_startPreview_Lcom_garrefen_streaming_R5Stream_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_StartPreview_Lcom_garrefen_streaming_R5Stream_));
            return cb_startPreview_Lcom_garrefen_streaming_R5Stream_;
        }

        static void n_StartPreview_Lcom_garrefen_streaming_R5Stream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stream)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var stream = GetObject<R5Stream> (native_stream, JniHandleOwnership.DoNotTransfer);
            __this.StartPreview (stream);
        }

        /// <summary>
        /// Starts the Java preview for the given stream; a null stream is passed to Java unchanged.
        /// </summary>
        [Register ("startPreview", "(Lcom/garrefen/streaming/R5Stream;)V", "GetStartPreview_Lcom_garrefen_streaming_R5Stream_Handler")]
        public virtual unsafe void StartPreview (R5Stream stream)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (stream == null ? IntPtr.Zero : stream.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("startPreview.(Lcom/garrefen/streaming/R5Stream;)V", this, __args);
        }

        /// <summary>
        /// Connector for the surface-changed callback, with three int parameters after the holder.
        /// </summary>
        static Delegate GetSurfaceChanged_Landroid_view_SurfaceHolder_IIIHandler ()
        {
            if (cb_surfaceChanged_Landroid_view_SurfaceHolder_III == null)
                cb_surfaceChanged_Landroid_view_SurfaceHolder_III = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, int, int, int> (n_SurfaceChanged_Landroid_view_SurfaceHolder_III));
            return cb_surfaceChanged_Landroid_view_SurfaceHolder_III;
        }

        /// <summary>
        /// The second argument arrives as a plain int because JNI has no enum type; it is named
        /// native_arg1 to keep it apart from the converted value.
        /// </summary>
        static void n_SurfaceChanged_Landroid_view_SurfaceHolder_III (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0, int native_arg1, int arg2, int arg3)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var arg0 = GetObject<global::Android.Views.ISurfaceHolder> (native_arg0, JniHandleOwnership.DoNotTransfer);
            // Cast to the managed Format enum without checking, so an int with no named member
            // still passes through as that number.
            var arg1 = (global::Android.Graphics.Format) native_arg1;
            __this.SurfaceChanged (arg0, arg1, arg2, arg3);
        }

        /// <summary>
        /// Implements the surface holder callback; GeneratedEnum marks the Format parameter as an
        /// enum that crosses JNI as an int.
        /// </summary>
        [Register ("surfaceChanged", "(Landroid/view/SurfaceHolder;III)V", "GetSurfaceChanged_Landroid_view_SurfaceHolder_IIIHandler")]
        public virtual unsafe void SurfaceChanged (global::Android.Views.ISurfaceHolder arg0, [GeneratedEnum] global::Android.Graphics.Format arg1, int arg2, int arg3)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue (arg0 == null ? IntPtr.Zero : arg0.Handle);
            // Converted back to int for JNI, undoing the cast made in the callback above.
            __args [1] = new JniArgumentValue ((int) arg1);
            __args [2] = new JniArgumentValue (arg2);
            __args [3] = new JniArgumentValue (arg3);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("surfaceChanged.(Landroid/view/SurfaceHolder;III)V", this, __args);
        }

        /// <summary>
        /// Connector for the surface-created callback.
        /// </summary>
        static Delegate GetSurfaceCreated_Landroid_view_SurfaceHolder_Handler ()
        {
            if (cb_surfaceCreated_Landroid_view_SurfaceHolder_ == null)
                cb_surfaceCreated_Landroid_view_SurfaceHolder_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SurfaceCreated_Landroid_view_SurfaceHolder_));
            return cb_surfaceCreated_Landroid_view_SurfaceHolder_;
        }

        static void n_SurfaceCreated_Landroid_view_SurfaceHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var arg0 = GetObject<global::Android.Views.ISurfaceHolder> (native_arg0, JniHandleOwnership.DoNotTransfer);
            __this.SurfaceCreated (arg0);
        }

        /// <summary>
        /// Part of the surface holder callback; when the Java object itself is registered on a
        /// holder, Android calls the Java method, which reaches a managed override through the
        /// connector above.
        /// </summary>
        [Register ("surfaceCreated", "(Landroid/view/SurfaceHolder;)V", "GetSurfaceCreated_Landroid_view_SurfaceHolder_Handler")]
        public virtual unsafe void SurfaceCreated (global::Android.Views.ISurfaceHolder arg0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (arg0 == null ? IntPtr.Zero : arg0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("surfaceCreated.(Landroid/view/SurfaceHolder;)V", this, __args);
        }

        /// <summary>
        /// Connector for the surface-destroyed callback.
        /// </summary>
        static Delegate GetSurfaceDestroyed_Landroid_view_SurfaceHolder_Handler ()
        {
            if (cb_surfaceDestroyed_Landroid_view_SurfaceHolder_ == null)
                cb_surfaceDestroyed_Landroid_view_SurfaceHolder_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SurfaceDestroyed_Landroid_view_SurfaceHolder_));
            return cb_surfaceDestroyed_Landroid_view_SurfaceHolder_;
        }

        static void n_SurfaceDestroyed_Landroid_view_SurfaceHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_arg0)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var arg0 = GetObject<global::Android.Views.ISurfaceHolder> (native_arg0, JniHandleOwnership.DoNotTransfer);
            __this.SurfaceDestroyed (arg0);
        }

        /// <summary>
        /// Last of the three surface holder callbacks; passes the holder's handle through, or a
        /// Java null.
        /// </summary>
        [Register ("surfaceDestroyed", "(Landroid/view/SurfaceHolder;)V", "GetSurfaceDestroyed_Landroid_view_SurfaceHolder_Handler")]
        public virtual unsafe void SurfaceDestroyed (global::Android.Views.ISurfaceHolder arg0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (arg0 == null ? IntPtr.Zero : arg0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("surfaceDestroyed.(Landroid/view/SurfaceHolder;)V", this, __args);
        }

        /// <summary>
        /// Connector for TrySendCall; its delegate carries the double argument as the third
        /// parameter.
        /// </summary>
        static Delegate GetTrySendCall_DHandler ()
        {
            if (cb_trySendCall_D == null)
                cb_trySendCall_D = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, double> (n_TrySendCall_D));
            return cb_trySendCall_D;
        }

        static void n_TrySendCall_D (IntPtr jnienv, IntPtr native__this, double pts)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.TrySendCall (pts);
        }

        /// <summary>
        /// Passes pts as a Java double, the D in the signature, with no conversion.
        /// </summary>
        [Register ("trySendCall", "(D)V", "GetTrySendCall_DHandler")]
        protected virtual unsafe void TrySendCall (double pts)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (pts);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("trySendCall.(D)V", this, __args);
        }

        /// <summary>
        /// Connector for TrySendRPC, same double argument as TrySendCall.
        /// </summary>
        static Delegate GetTrySendRPC_DHandler ()
        {
            if (cb_trySendRPC_D == null)
                cb_trySendRPC_D = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, double> (n_TrySendRPC_D));
            return cb_trySendRPC_D;
        }

        static void n_TrySendRPC_D (IntPtr jnienv, IntPtr native__this, double pts)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.TrySendRPC (pts);
        }

        /// <summary>
        /// Same shape as TrySendCall but bound to the Java trySendRPC method.
        /// </summary>
        [Register ("trySendRPC", "(D)V", "GetTrySendRPC_DHandler")]
        protected virtual unsafe void TrySendRPC (double pts)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (pts);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("trySendRPC.(D)V", this, __args);
        }

        /// <summary>
        /// Connector for UpdateStreamMeta.
        /// </summary>
        static Delegate GetUpdateStreamMetaHandler ()
        {
            if (cb_updateStreamMeta == null)
                cb_updateStreamMeta = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_UpdateStreamMeta));
            return cb_updateStreamMeta;
        }

        static void n_UpdateStreamMeta (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UpdateStreamMeta ();
        }

        /// <summary>
        /// Invokes the Java updateStreamMeta method; it returns nothing, so any result shows only
        /// as a change in Java-side state.
        /// </summary>
        [Register ("updateStreamMeta", "()V", "GetUpdateStreamMetaHandler")]
        public virtual void UpdateStreamMeta ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("updateStreamMeta.()V", this, null);
        }

        /// <summary>
        /// Connector for VideoCodecReady.
        /// </summary>
        static Delegate GetVideoCodecReadyHandler ()
        {
            if (cb_videoCodecReady == null)
                cb_videoCodecReady = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_VideoCodecReady));
            return cb_videoCodecReady;
        }

        static void n_VideoCodecReady (IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.VideoCodecReady ();
        }

        /// <summary>
        /// Video counterpart of AudioCodecReady, forwarded to Java with no arguments.
        /// </summary>
        [Register ("videoCodecReady", "()V", "GetVideoCodecReadyHandler")]
        public virtual void VideoCodecReady ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("videoCodecReady.()V", this, null);
        }

        /// <summary>
        /// Connector for Write, the IDataSink entry point; the signature names the nested Java type
        /// IDataSink$PacketDataGroup.
        /// </summary>
        static Delegate GetWrite_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_Handler ()
        {
            if (cb_write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_ == null)
                cb_write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_Write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_));
            return cb_write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_;
        }

        /// <summary>
        /// Java calls this when it writes a packet group to this sink and a managed subclass has
        /// overridden Write.
        /// </summary>
        static void n_Write_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_group)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The nested Java interface is surfaced in managed code as DataSinkPacketDataGroup,
            // and the handle is wrapped as that type.
            var group = GetObject<DataSinkPacketDataGroup> (native_group, JniHandleOwnership.DoNotTransfer);
            __this.Write (group);
        }

        /// <summary>
        /// Implements IDataSink by forwarding the group to the Java write method; a null group is
        /// passed through as a Java null.
        /// </summary>
        [Register ("write", "(Lcom/garrefen/streaming/media/IDataSink$PacketDataGroup;)V", "GetWrite_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_Handler")]
        public virtual unsafe void Write (DataSinkPacketDataGroup group)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (group == null ? IntPtr.Zero : group.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("write.(Lcom/garrefen/streaming/media/IDataSink$PacketDataGroup;)V", this, __args);
        }

        /// <summary>
        /// Connector for WriteOutput; both arguments arrive as object handles, the string included.
        /// </summary>
        static Delegate GetWriteOutput_Landroid_content_Context_Ljava_lang_String_Handler ()
        {
            if (cb_writeOutput_Landroid_content_Context_Ljava_lang_String_ == null)
                cb_writeOutput_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_WriteOutput_Landroid_content_Context_Ljava_lang_String_));
            return cb_writeOutput_Landroid_content_Context_Ljava_lang_String_;
        }

        /// <summary>
        /// The file name arrives as a Java String handle and is turned into a managed string before
        /// the call.
        /// </summary>
        static void n_WriteOutput_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_fileName)
        {
            var __this = GetObject<R5Publisher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = GetObject<Context> (native_context, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer because Java owns the string reference; a null Java string becomes a
            // null managed string.
            var fileName = JNIEnv.GetString (native_fileName, JniHandleOwnership.DoNotTransfer);
            __this.WriteOutput (context, fileName);
        }

        /// <summary>
        /// Context and file name go to the Java writeOutput method; what is written and where is
        /// decided on the Java side.
        /// </summary>
        [Register ("writeOutput", "(Landroid/content/Context;Ljava/lang/String;)V", "GetWriteOutput_Landroid_content_Context_Ljava_lang_String_Handler")]
        public virtual unsafe void WriteOutput (Context context, string fileName)
        {
            // Made before the try so the finally block always has a handle to free; a null
            // fileName gives a zero handle, which Java receives as null.
            var native_fileName = JNIEnv.NewString (fileName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
                __args [1] = new JniArgumentValue (native_fileName);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("writeOutput.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
            } finally {
                // The Java string was made only for this call, so its local reference is released
                // whether the call returns or throws.
                JNIEnv.DeleteLocalRef (native_fileName);
            }
        }
    }
}
