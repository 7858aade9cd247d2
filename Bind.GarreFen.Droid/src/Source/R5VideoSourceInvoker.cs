/*
 * Gives managed code a concrete type for Java objects of the abstract class R5VideoSource. Each
 * abstract member is overridden to call straight through to the Java method of the same signature,
 * so the Java implementation does the work.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming.Source
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5VideoSource']"
	[global::Android.Runtime.Register ("com/garrefen/streaming/source/R5VideoSource", DoNotGenerateAcw=true)]
	internal class R5VideoSourceInvoker : global::Com.Garrefen.Streaming.Source.R5VideoSource {

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the reference is taken over.
		/// </summary>
		public R5VideoSourceInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Member table for the Java class; every call below resolves its method by the
		/// "name.descriptor" string through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/garrefen/streaming/source/R5VideoSource", typeof (R5VideoSourceInvoker));

		[global::Android.Runtime.Register ("initSource", "()V", "GetInitSourceHandler")]
		protected override unsafe void InitSource ()
		{
			// InvokeAbstractVoidMethod dispatches virtually, so the Java subclass's implementation
			// of initSource runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("initSource.()V", this, null);
		}

		[global::Android.Runtime.Register ("setPreviewDisplay", "(Landroid/view/SurfaceHolder;)V", "GetSetPreviewDisplay_Landroid_view_SurfaceHolder_Handler")]
		public override unsafe void SetPreviewDisplay (global::Android.Views.ISurfaceHolder p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null holder is passed as a zero handle; any other value is cast to
			// Java.Lang.Object, so a holder that is not one throws InvalidCastException.
			__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setPreviewDisplay.(Landroid/view/SurfaceHolder;)V", this, __args);
		}

		[global::Android.Runtime.Register ("startEncoding", "()V", "GetStartEncodingHandler")]
		public override unsafe void StartEncoding ()
		{
			// Calls startEncoding on the Java object; stopEncoding below follows the same path.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("startEncoding.()V", this, null);
		}

		[global::Android.Runtime.Register ("stopEncoding", "()V", "GetStopEncodingHandler")]
		public override unsafe void StopEncoding ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("stopEncoding.()V", this, null);
		}
	}
}
