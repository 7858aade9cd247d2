/*
 * Wraps a Java adaptive bit-rate controller so C# can create one, attach it to an R5Stream, and
 * later stop and close it. A C# instance holds a handle to its Java object, and each method sends
 * one call through the shared _members table, passing this object as the target and returning
 * nothing. The wrapper enforces no order itself: it never checks that a stream is attached before
 * Stop or Close.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming.Media {
	/// <summary>
	/// Adapts the bit rate of the stream it is attached to.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='R5AdaptiveBitrateController']"
	[global::Android.Runtime.Register ("com/garrefen/streaming/media/R5AdaptiveBitrateController", DoNotGenerateAcw=true)]
	public class R5AdaptiveBitrateController : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/media/R5AdaptiveBitrateController", typeof (R5AdaptiveBitrateController));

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
		/// Used by the runtime to wrap a Java object that already exists rather than make a new
		/// one.
		/// </summary>
		protected R5AdaptiveBitrateController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='R5AdaptiveBitrateController']/constructor[@name='R5AdaptiveBitrateController' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe R5AdaptiveBitrateController () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// Skips creation when a handle is already set, so one C# object is never bound to two
			// Java objects.
			if (Handle != IntPtr.Zero)
				return;
			// StartCreateInstance and FinishCreateInstance together make the Java object and run
			// its ()V constructor for the class given by GetType(), so a C# subclass gets its own
			// Java class; SetHandle binds the new reference to this peer between the two steps.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='R5AdaptiveBitrateController']/method[@name='attachStream' and count(parameter)=1 and parameter[1][@type='com.garrefen.streaming.R5Stream']]"
		[Register ("attachStream", "(Lcom/garrefen/streaming/R5Stream;)V", "")]
		public unsafe void AttachStream (global::Com.Garrefen.Streaming.R5Stream stream)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null stream is sent to Java as a null reference (IntPtr.Zero); what that means is
			// up to the Java method.
			__args [0] = new JniArgumentValue ((stream == null) ? IntPtr.Zero : stream.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("attachStream.(Lcom/garrefen/streaming/R5Stream;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='R5AdaptiveBitrateController']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "")]
		public unsafe void Stop ()
		{
			// Stop and Close are separate Java calls; neither disposes this C# peer, which keeps
			// its handle until it is disposed or collected.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stop.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.media']/class[@name='R5AdaptiveBitrateController']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "")]
		public unsafe void Close ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}
	}
}
