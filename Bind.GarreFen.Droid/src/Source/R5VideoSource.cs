/*
 * Wraps a Java video source object for a stream so managed code can drive it. The three setters
 * pass an int straight to the Java object over JNI. The four abstract members (set up the source,
 * attach a preview surface, start encoding, stop encoding) are the points a managed subclass fills
 * in. For each abstract member, a static getter builds a delegate once and the runtime hands it to
 * Java. When Java calls the method, that delegate finds the managed object behind the Java
 * reference and calls its override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming.Source {
	/// <summary>
	/// The base of a stream's video input (R5Camera, R5Camera2): it sets the source up, shows its
	/// preview and encodes frames, at the orientation, frame rate and bit rate set on it.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5VideoSource']"
	[global::Android.Runtime.Register ("com/garrefen/streaming/source/R5VideoSource", DoNotGenerateAcw=true)]
	public abstract class R5VideoSource : global::Java.Lang.Object {
		/// <summary>
		/// Describes the Java class once for all instances, and every JNI call below resolves its
		/// method through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/source/R5VideoSource", typeof (R5VideoSource));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These two overrides tell the base class which Java class and which managed type these
		/// members belong to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer says whether this wrapper takes over the
		/// given JNI reference.
		/// </summary>
		protected R5VideoSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Write-only: the value goes straight to Java's setOrientation with no check here and is
		/// not kept, so managed code cannot read it back.
		/// </summary>
		public unsafe int Orientation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5VideoSource']/method[@name='setOrientation' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOrientation", "(I)V", "")]
			set {
				// One argument slot is put on the stack and filled with the int, then a virtual
				// call is made by name plus JNI signature, where (I)V means one int in and nothing
				// out.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOrientation.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Works like Orientation: the value is passed to setFramerate unchecked and cannot be read
		/// back.
		/// </summary>
		public unsafe int Framerate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5VideoSource']/method[@name='setFramerate' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFramerate", "(I)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFramerate.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Works like Orientation: the value is passed to setBitrate unchecked, and its unit is
		/// whatever the Java side expects.
		/// </summary>
		public unsafe int Bitrate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5VideoSource']/method[@name='setBitrate' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setBitrate", "(I)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setBitrate.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Holds the delegate for InitSource, so it is created only once and stays reachable while
		/// Java may call it.
		/// </summary>
		static Delegate cb_initSource;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on InitSource names this method, and the runtime finds it by that
		/// string, so renaming it cuts the path from Java. Nothing in C# calls it, which is why
		/// warning 0169 is silenced around it.
		/// </summary>
		static Delegate GetInitSourceHandler ()
		{
			if (cb_initSource == null)
				cb_initSource = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitSource);
			return cb_initSource;
		}

		/// <summary>
		/// Entry point from Java, where the JNI environment and the Java this arrive as raw
		/// pointers. GetObject finds or makes the managed peer without taking ownership of a
		/// reference that belongs to the calling frame. The call then reaches the subclass's
		/// override.
		/// </summary>
		static void n_InitSource (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5VideoSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitSource ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5VideoSource']/method[@name='initSource' and count(parameter)=0]"
		[Register ("initSource", "()V", "GetInitSourceHandler")]
		protected abstract void InitSource ();

		/// <summary>
		/// Follows the same pattern as InitSource, here for SetPreviewDisplay.
		/// </summary>
		static Delegate cb_setPreviewDisplay_Landroid_view_SurfaceHolder_;
#pragma warning disable 0169
		static Delegate GetSetPreviewDisplay_Landroid_view_SurfaceHolder_Handler ()
		{
			if (cb_setPreviewDisplay_Landroid_view_SurfaceHolder_ == null)
				cb_setPreviewDisplay_Landroid_view_SurfaceHolder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPreviewDisplay_Landroid_view_SurfaceHolder_);
			return cb_setPreviewDisplay_Landroid_view_SurfaceHolder_;
		}

		static void n_SetPreviewDisplay_Landroid_view_SurfaceHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5VideoSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The surface holder is wrapped as ISurfaceHolder the same way, without taking
			// ownership, before it is passed on.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ISurfaceHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPreviewDisplay (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5VideoSource']/method[@name='setPreviewDisplay' and count(parameter)=1 and parameter[1][@type='android.view.SurfaceHolder']]"
		[Register ("setPreviewDisplay", "(Landroid/view/SurfaceHolder;)V", "GetSetPreviewDisplay_Landroid_view_SurfaceHolder_Handler")]
		public abstract void SetPreviewDisplay (global::Android.Views.ISurfaceHolder p0);

		/// <summary>
		/// Follows the same pattern for StartEncoding, and StopEncoding below does too.
		/// </summary>
		static Delegate cb_startEncoding;
#pragma warning disable 0169
		static Delegate GetStartEncodingHandler ()
		{
			if (cb_startEncoding == null)
				cb_startEncoding = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartEncoding);
			return cb_startEncoding;
		}

		static void n_StartEncoding (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5VideoSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartEncoding ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5VideoSource']/method[@name='startEncoding' and count(parameter)=0]"
		[Register ("startEncoding", "()V", "GetStartEncodingHandler")]
		public abstract void StartEncoding ();

		static Delegate cb_stopEncoding;
#pragma warning disable 0169
		static Delegate GetStopEncodingHandler ()
		{
			if (cb_stopEncoding == null)
				cb_stopEncoding = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopEncoding);
			return cb_stopEncoding;
		}

		static void n_StopEncoding (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5VideoSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopEncoding ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5VideoSource']/method[@name='stopEncoding' and count(parameter)=0]"
		[Register ("stopEncoding", "()V", "GetStopEncodingHandler")]
		public abstract void StopEncoding ();
	}
}
