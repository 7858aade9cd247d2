/*
 * Makes a Java streaming library's protocol enumeration and video view usable from .NET on
 * Android, calling across JNI through Java.Interop. Field reads and method calls name their Java
 * counterpart with a "name.signature" string, which goes to the class's shared static _members
 * table. Arguments are packed into JniArgumentValue blocks on the stack, and returned references
 * are wrapped as managed peers. R5StreamProtocol reads its constants and calls valueOf and values
 * statically. R5VideoView creates its Java object in its constructors, forwards properties and
 * methods as virtual Java calls, and exposes two protected Java fields. For each overridable view
 * member, a static n_ callback and a lazily cached delegate let Java call back into a managed
 * override, and each Register attribute names that handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5StreamProtocol']"
	[global::Android.Runtime.Register("com/garrefen/streaming/R5StreamProtocol", DoNotGenerateAcw=true)]
	public sealed class R5StreamProtocol : global::Java.Lang.Enum
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5StreamProtocol']/field[@name='NullSRTP']"
		[Register ("NullSRTP")]
		public static global::Com.Garrefen.Streaming.R5StreamProtocol NullSRTP {
			// Reads the Java static enum constant through _members. The "name.Ltype;" string gives
			// both the field name and its JNI type, so the field ID can be resolved.
			// TransferLocalRef hands the returned local reference to the wrapper, so the caller
			// does not delete it. Each read goes back through JNI, and the getter itself keeps no
			// cached value.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5StreamProtocol> (_members.StaticFields.GetObjectValue ("NullSRTP.Lcom/garrefen/streaming/R5StreamProtocol;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5StreamProtocol']/field[@name='RTSP']"
		[Register ("RTSP")]
		public static global::Com.Garrefen.Streaming.R5StreamProtocol Rtsp {
			// Follows the same pattern as NullSRTP, and only the field name in the lookup string
			// differs. That string must match the Java field exactly, because it is checked at
			// runtime and not at compile time.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5StreamProtocol> (_members.StaticFields.GetObjectValue ("RTSP.Lcom/garrefen/streaming/R5StreamProtocol;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5StreamProtocol']/field[@name='SRTP']"
		[Register ("SRTP")]
		public static global::Com.Garrefen.Streaming.R5StreamProtocol Srtp {
			// The managed name is Srtp, but the lookup string must keep the Java spelling SRTP.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5StreamProtocol> (_members.StaticFields.GetObjectValue ("SRTP.Lcom/garrefen/streaming/R5StreamProtocol;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Gives the JNI handle of the Java class that _members resolved. The new modifier hides
		/// the base class member of the same name, so code in this type gets this class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Lets the base Java.Lang.Object machinery find this type's member table, so lookups
		/// resolve against com/garrefen/streaming/R5StreamProtocol.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type of this
		/// binding to the runtime base class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists, such as a
		/// constant read above. The transfer argument says whether the wrapper takes over the
		/// passed reference. No Java constructor runs, so instances come only from the Java side.
		/// </summary>
		internal R5StreamProtocol (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5StreamProtocol']/method[@name='getProtocolValue' and count(parameter)=0]"
		public unsafe int ProtocolValue
		{
			// The signature "()I" means the Java method takes no arguments and returns a Java int,
			// which maps to the managed int.
			[Register ("getProtocolValue", "()I", "GetGetProtocolValueHandler")]
			get {
				const string __id = "getProtocolValue.()I";
				
				// Uses abstract-method dispatch, which resolves against the object's own Java
				// class, so each constant's Java implementation decides the number. The argument
				// pointer is null because the method takes none. No range check is applied to the
				// result.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5StreamProtocol']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/garrefen/streaming/R5StreamProtocol;", "")]
		public static unsafe global::Com.Garrefen.Streaming.R5StreamProtocol ValueOf (string name)
		{
			// Copies the managed string into a new Java string held as a JNI local reference,
			// which this method owns and must release.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// The argument block lives on the stack, so it is valid only during this call and
				// needs no freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java enum valueOf rules apply: the name must equal a constant's declared name
				// exactly, case included. For example, "RTSP" matches, but "Rtsp" makes Java throw
				// IllegalArgumentException, which reaches the caller as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/garrefen/streaming/R5StreamProtocol;", __args);
				// The wrapper takes ownership of the local reference that valueOf returned.
				return global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5StreamProtocol> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not valueOf threw, so the string's local reference does not stay
				// in the thread's limited local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming']/class[@name='R5StreamProtocol']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/garrefen/streaming/R5StreamProtocol;", "")]
		public static unsafe global::Com.Garrefen.Streaming.R5StreamProtocol[] Values ()
		{
			// Java values() returns a fresh array of every constant in declaration order. GetArray
			// turns it into a managed array of wrappers, and TransferLocalRef lets it release the
			// Java array reference afterwards.
			return (global::Com.Garrefen.Streaming.R5StreamProtocol[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/garrefen/streaming/R5StreamProtocol;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Garrefen.Streaming.R5StreamProtocol));
		}

		/// <summary>
		/// Shared by every member of this class. It finds the Java class by its JNI name and keeps
		/// field and method IDs keyed by the "name.signature" strings used above, so repeated calls
		/// skip fresh lookups.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/R5StreamProtocol", typeof (R5StreamProtocol));
	}
}

namespace Com.Garrefen.Streaming.View {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']"
	[global::Android.Runtime.Register("com/garrefen/streaming/view/R5VideoView", DoNotGenerateAcw=true)]
	public class R5VideoView : global::Android.Widget.FrameLayout {
		/// <summary>
		/// These fields hold the delegates for Java-to-managed callbacks, one per overridable
		/// member. Each stays null until its Get...Handler first builds it. Static storage keeps
		/// each delegate reachable while Java may still call it.
		/// </summary>
		static Delegate cb_getPreviewSurface;
		static Delegate cb_getZOrderMediaOverlay;
		static Delegate cb_setZOrderMediaOverlay_Z;
		static Delegate cb_getZOrderOnTop;
		static Delegate cb_setZOrderOnTop_Z;
		static Delegate cb_attachStream_Lcom_garrefen_streaming_R5Stream_;
		static Delegate cb_getPreviewSurface_II;
		static Delegate cb_getPreviewSurface_III;
		static Delegate cb_setStreamRotation_F;
		static Delegate cb_showDebugView_Z;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/field[@name='scale']"
		[Register ("scale")]
		protected int Scale {
			// Reads the Java instance field scale, of type int ("I"), on the view's Java object at
			// every access. No value is held on the managed side.
			get {
				const string __id = "scale.I";

				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			// Writes straight into the Java field. Because the property is protected, only
			// subclasses can set it, and no range check is made here.
			set {
				const string __id = "scale.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/field[@name='streamlessSet']"
		[Register ("streamlessSet")]
		protected bool StreamlessSet {
			// Maps the Java boolean field streamlessSet ("Z"), which is read and written live
			// through JNI in the same way as Scale.
			get {
				const string __id = "streamlessSet.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "streamlessSet.Z";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Gives the JNI class handle for R5VideoView from _members. The new modifier hides the
		/// inherited FrameLayout member, so code in this type gets this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify this binding's level to the runtime base
		/// class, keeping calls resolved against R5VideoView rather than FrameLayout.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java view without running any Java constructor, as the runtime does
		/// when Java returns a view that has no managed peer yet.
		/// </summary>
		protected R5VideoView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/constructor[@name='R5VideoView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe R5VideoView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with no Java object. A non-zero handle means this managed
			// object was activated from a Java instance that already exists. Returning here avoids
			// creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is passed as IntPtr.Zero, which is Java null, and the Java
			// constructor decides what to do with it.
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Passing this.GetType() lets a managed subclass get its own Java class instead of
			// R5VideoView's. That way, Java calls to overridden members reach the subclass. The
			// signature string picks which Java constructor is used.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
			// Adopts the new object's local reference as this wrapper's handle before the Java
			// constructor runs. Callbacks made from inside that constructor can then already find
			// this managed peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor chosen by the signature, with the same argument block,
			// which completes the two-step creation.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/constructor[@name='R5VideoView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe R5VideoView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// A null attrs is passed as Java null, just like a null context.
			__args [1] = new JniArgumentValue (attrs == null ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/constructor[@name='R5VideoView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.garrefen.streaming.R5Stream']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/garrefen/streaming/R5Stream;)V", "")]
		public unsafe R5VideoView (global::Android.Content.Context context, global::Com.Garrefen.Streaming.R5Stream stream) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The stream goes to the Java constructor by reference, and this wrapper keeps no
			// managed field pointing to it.
			__args [1] = new JniArgumentValue (stream == null ? IntPtr.Zero : ((global::Java.Lang.Object) stream).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/garrefen/streaming/R5Stream;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/garrefen/streaming/R5Stream;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/constructor[@name='R5VideoView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.garrefen.streaming.R5Stream.StreamMode']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/garrefen/streaming/R5Stream$StreamMode;)V", "")]
		public unsafe R5VideoView (global::Android.Content.Context context, global::Com.Garrefen.Streaming.R5Stream.StreamMode mode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The mode is a bound Java enum, so it is passed as an object reference, and null is
			// passed as Java null.
			__args [1] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/garrefen/streaming/R5Stream$StreamMode;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/garrefen/streaming/R5Stream$StreamMode;)V", this, __args);
		}

		/// <summary>
		/// The Register attribute on PreviewSurface names this handler. It builds the callback
		/// delegate on first use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetPreviewSurfaceHandler ()
		{
			if (cb_getPreviewSurface == null)
				cb_getPreviewSurface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviewSurface);
			return cb_getPreviewSurface;
		}

		/// <summary>
		/// Java calls this when a managed subclass's Java class runs getPreviewSurface. It finds
		/// the managed peer with DoNotTransfer, because JNI owns the incoming reference for the
		/// duration of the call. It then reads the managed property, which may be an override, and
		/// ToLocalJniHandle hands Java a fresh local reference to the result.
		/// </summary>
		static IntPtr n_GetPreviewSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garrefen.Streaming.View.R5VideoView __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.View.R5VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PreviewSurface);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/method[@name='getPreviewSurface' and count(parameter)=0]"
		public virtual unsafe global::Android.Views.SurfaceView PreviewSurface
		{
			[Register ("getPreviewSurface", "()Landroid/view/SurfaceView;", "GetGetPreviewSurfaceHandler")]
			get {
				const string __id = "getPreviewSurface.()Landroid/view/SurfaceView;";
				
				// When this is a managed subclass, the virtual invoke calls the Java method on the
				// bound class non-virtually. This keeps an override that calls base from looping
				// back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The SurfaceView wrapper takes ownership of the returned reference, and a Java
				// null gives a managed null.
				return global::Java.Lang.Object.GetObject<global::Android.Views.SurfaceView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the delegate behind the getZOrderMediaOverlay callback, in the same way as
		/// GetGetPreviewSurfaceHandler.
		/// </summary>
		static Delegate GetGetZOrderMediaOverlayHandler ()
		{
			if (cb_getZOrderMediaOverlay == null)
				cb_getZOrderMediaOverlay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetZOrderMediaOverlay);
			return cb_getZOrderMediaOverlay;
		}

		/// <summary>
		/// Answers Java's getter by reading the managed property, so a subclass override is
		/// honored.
		/// </summary>
		static bool n_GetZOrderMediaOverlay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garrefen.Streaming.View.R5VideoView __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.View.R5VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ZOrderMediaOverlay;
		}

		static Delegate GetSetZOrderMediaOverlay_ZHandler ()
		{
			if (cb_setZOrderMediaOverlay_Z == null)
				cb_setZOrderMediaOverlay_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetZOrderMediaOverlay_Z);
			return cb_setZOrderMediaOverlay_Z;
		}

		/// <summary>
		/// The Java setter's boolean arrives as onTop and is applied through the managed setter, so
		/// an override sees the value.
		/// </summary>
		static void n_SetZOrderMediaOverlay_Z (IntPtr jnienv, IntPtr native__this, bool onTop)
		{
			global::Com.Garrefen.Streaming.View.R5VideoView __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.View.R5VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZOrderMediaOverlay = onTop;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/method[@name='setZOrderMediaOverlay' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool ZOrderMediaOverlay
		{
			// The getter and setter map to two separate Java methods, each with its own handler,
			// and the value is not stored in managed code.
			[Register ("getZOrderMediaOverlay", "()Z", "GetGetZOrderMediaOverlayHandler")]
			get {
				const string __id = "getZOrderMediaOverlay.()Z";
				
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			[Register ("setZOrderMediaOverlay", "(Z)V", "GetSetZOrderMediaOverlay_ZHandler")]
			set {
				const string __id = "setZOrderMediaOverlay.(Z)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Packs the boolean into a one-slot stack block as a JNI boolean argument.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetZOrderOnTopHandler ()
		{
			if (cb_getZOrderOnTop == null)
				cb_getZOrderOnTop = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetZOrderOnTop);
			return cb_getZOrderOnTop;
		}

		/// <summary>
		/// Reads the managed ZOrderOnTop property, which may be overridden, to answer Java's
		/// getZOrderOnTop.
		/// </summary>
		static bool n_GetZOrderOnTop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garrefen.Streaming.View.R5VideoView __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.View.R5VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ZOrderOnTop;
		}

		static Delegate GetSetZOrderOnTop_ZHandler ()
		{
			if (cb_setZOrderOnTop_Z == null)
				cb_setZOrderOnTop_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetZOrderOnTop_Z);
			return cb_setZOrderOnTop_Z;
		}

		/// <summary>
		/// Applies the Java setter's value through the managed ZOrderOnTop setter.
		/// </summary>
		static void n_SetZOrderOnTop_Z (IntPtr jnienv, IntPtr native__this, bool onTop)
		{
			global::Com.Garrefen.Streaming.View.R5VideoView __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.View.R5VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZOrderOnTop = onTop;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/method[@name='setZOrderOnTop' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool ZOrderOnTop
		{
			// This wrapper does not link ZOrderOnTop and ZOrderMediaOverlay: each property calls
			// only its own Java pair.
			[Register ("getZOrderOnTop", "()Z", "GetGetZOrderOnTopHandler")]
			get {
				const string __id = "getZOrderOnTop.()Z";
				
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			[Register ("setZOrderOnTop", "(Z)V", "GetSetZOrderOnTop_ZHandler")]
			set {
				const string __id = "setZOrderOnTop.(Z)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetAttachStream_Lcom_garrefen_streaming_R5Stream_Handler ()
		{
			if (cb_attachStream_Lcom_garrefen_streaming_R5Stream_ == null)
				cb_attachStream_Lcom_garrefen_streaming_R5Stream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachStream_Lcom_garrefen_streaming_R5Stream_);
			return cb_attachStream_Lcom_garrefen_streaming_R5Stream_;
		}

		static void n_AttachStream_Lcom_garrefen_streaming_R5Stream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stream)
		{
			global::Com.Garrefen.Streaming.View.R5VideoView __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.View.R5VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The stream reference also belongs to JNI, so DoNotTransfer is used here too. A Java
			// null stream arrives as a managed null and is passed on unchanged.
			global::Com.Garrefen.Streaming.R5Stream stream = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.R5Stream> (native_stream, JniHandleOwnership.DoNotTransfer);
			__this.AttachStream (stream);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/method[@name='attachStream' and count(parameter)=1 and parameter[1][@type='com.garrefen.streaming.R5Stream']]"
		[Register ("attachStream", "(Lcom/garrefen/streaming/R5Stream;)V", "GetAttachStream_Lcom_garrefen_streaming_R5Stream_Handler")]
		public virtual unsafe void AttachStream (global::Com.Garrefen.Streaming.R5Stream stream)
		{
			const string __id = "attachStream.(Lcom/garrefen/streaming/R5Stream;)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the stream's Java handle, or Java null for null, and this wrapper keeps no
			// reference to the stream.
			__args [0] = new JniArgumentValue (stream == null ? IntPtr.Zero : ((global::Java.Lang.Object) stream).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The two-int overload needs its own delegate, because each JNI signature is a separate
		/// native method.
		/// </summary>
		static Delegate GetGetPreviewSurface_IIHandler ()
		{
			if (cb_getPreviewSurface_II == null)
				cb_getPreviewSurface_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetPreviewSurface_II);
			return cb_getPreviewSurface_II;
		}

		static IntPtr n_GetPreviewSurface_II (IntPtr jnienv, IntPtr native__this, int width, int height)
		{
			global::Com.Garrefen.Streaming.View.R5VideoView __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.View.R5VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetPreviewSurface (width, height));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/method[@name='getPreviewSurface' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getPreviewSurface", "(II)Landroid/view/SurfaceView;", "GetGetPreviewSurface_IIHandler")]
		public virtual unsafe global::Android.Views.SurfaceView GetPreviewSurface (int width, int height)
		{
			// The "(II)" in the ID separates this overload from the no-argument getter and the
			// three-int version, which all share the Java name getPreviewSurface.
			const string __id = "getPreviewSurface.(II)Landroid/view/SurfaceView;";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Width and height are passed as Java ints unchanged, with no check for zero or
			// negative values here.
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.Views.SurfaceView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetGetPreviewSurface_IIIHandler ()
		{
			if (cb_getPreviewSurface_III == null)
				cb_getPreviewSurface_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr>) n_GetPreviewSurface_III);
			return cb_getPreviewSurface_III;
		}

		/// <summary>
		/// Forwards the three ints in the same order, width, height and scaleMode, to the managed
		/// overload, which may be overridden.
		/// </summary>
		static IntPtr n_GetPreviewSurface_III (IntPtr jnienv, IntPtr native__this, int _width, int _height, int scaleMode)
		{
			global::Com.Garrefen.Streaming.View.R5VideoView __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.View.R5VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetPreviewSurface (_width, _height, scaleMode));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/method[@name='getPreviewSurface' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getPreviewSurface", "(III)Landroid/view/SurfaceView;", "GetGetPreviewSurface_IIIHandler")]
		public virtual unsafe global::Android.Views.SurfaceView GetPreviewSurface (int _width, int _height, int scaleMode)
		{
			const string __id = "getPreviewSurface.(III)Landroid/view/SurfaceView;";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (_width);
			__args [1] = new JniArgumentValue (_height);
			// The scaleMode value is a raw int for which this wrapper defines no named values, so
			// the caller must pass a number the Java method accepts.
			__args [2] = new JniArgumentValue (scaleMode);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.Views.SurfaceView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Caches the delegate for the setStreamRotation callback.
		/// </summary>
		static Delegate GetSetStreamRotation_FHandler ()
		{
			if (cb_setStreamRotation_F == null)
				cb_setStreamRotation_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetStreamRotation_F);
			return cb_setStreamRotation_F;
		}

		static void n_SetStreamRotation_F (IntPtr jnienv, IntPtr native__this, float rotation)
		{
			global::Com.Garrefen.Streaming.View.R5VideoView __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.View.R5VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's float to the managed SetStreamRotation, so a subclass override gets
			// it.
			__this.SetStreamRotation (rotation);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/method[@name='setStreamRotation' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setStreamRotation", "(F)V", "GetSetStreamRotation_FHandler")]
		public virtual unsafe void SetStreamRotation (float rotation)
		{
			const string __id = "setStreamRotation.(F)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the value as a Java float with no normalising or range check, so, for
			// example, 450f reaches Java as 450f.
			__args [0] = new JniArgumentValue (rotation);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetShowDebugView_ZHandler ()
		{
			if (cb_showDebugView_Z == null)
				cb_showDebugView_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowDebugView_Z);
			return cb_showDebugView_Z;
		}

		static void n_ShowDebugView_Z (IntPtr jnienv, IntPtr native__this, bool showDebug)
		{
			global::Com.Garrefen.Streaming.View.R5VideoView __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.View.R5VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes Java's showDebugView call to the managed method, which may be overridden.
			__this.ShowDebugView (showDebug);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.view']/class[@name='R5VideoView']/method[@name='showDebugView' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showDebugView", "(Z)V", "GetShowDebugView_ZHandler")]
		public virtual unsafe void ShowDebugView (bool showDebug)
		{
			const string __id = "showDebugView.(Z)V";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the flag as-is, and the Java method decides what showing or hiding involves.
			__args [0] = new JniArgumentValue (showDebug);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Holds the member table shared by every R5VideoView member above. It keys the JNI class
		/// com/garrefen/streaming/view/R5VideoView and its cached field and method IDs to this
		/// managed type.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/view/R5VideoView", typeof (R5VideoView));
	}
}
