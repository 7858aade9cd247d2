/*
 * Wraps the Java audio controller that R5Stream exposes through its AudioController property,
 * letting C# make one, set its sample rate and stop it. Each member forwards a single call to the
 * Java object behind this peer through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming.Media {
	/// <summary>
	/// The audio side of an R5Stream, at the sample rate set on it.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='R5AudioController']"
	[global::Android.Runtime.Register ("com/garrefen/streaming/media/R5AudioController", DoNotGenerateAcw=true)]
	public class R5AudioController : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/media/R5AudioController", typeof (R5AudioController));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected R5AudioController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='R5AudioController']/constructor[@name='R5AudioController' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe R5AudioController () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// Skips creation when a handle is already set, so this peer is bound to at most one
			// Java object.
			if (Handle != IntPtr.Zero)
				return;
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Write-only, because only setSampleRate is bound: the rate can't be read back from C#,
		/// and the int is passed as it is, with no range check here.
		/// </summary>
		public unsafe int SampleRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='R5AudioController']/method[@name='setSampleRate' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSampleRate", "(I)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleRate.(I)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='R5AudioController']/method[@name='stopController' and count(parameter)=0]"
		[Register ("stopController", "()V", "")]
		public unsafe void StopController ()
		{
			// Stops the Java controller; the call does not dispose this C# peer.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stopController.()V", this, null);
		}
	}
}
