/*
 * Exposes the Java class R5Microphone to managed code through JNI, with a bit-rate property and a
 * method that hands a buffer of audio sample bytes plus a stream time to Java. Managed calls look
 * up Java methods in the shared static _members table by name and JNI signature. The n_ callbacks
 * run the other way: Java reaches managed overrides through the handler names given in the
 * Register attributes. Byte arrays are copied between the managed and Java heaps in both
 * directions around each call, so edits made on either side reach the other.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Microphone']"
	[global::Android.Runtime.Register ("com/garrefen/streaming/source/R5Microphone", DoNotGenerateAcw=true)]
	public class R5Microphone : global::Java.Lang.Object {
		/// <summary>
		/// Each call below finds its Java method here by a key such as "getBitRate.()I", so that
		/// key must match the Java method's name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/source/R5Microphone", typeof (R5Microphone));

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
		/// Wraps an existing Java object, and transfer decides whether this wrapper takes ownership
		/// of javaReference.
		/// </summary>
		protected R5Microphone (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Microphone']/method[@name='getBitRate' and count(parameter)=0]"
		public virtual unsafe int BitRate {
			[Register ("getBitRate", "()I", "GetGetBitRateHandler")]
			get {
				const string __id = "getBitRate.()I";
				// A virtual invoke runs a Java subclass override of getBitRate if one exists.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setBitRate", "(I)V", "GetSetBitRate_IHandler")]
			set {
				const string __id = "setBitRate.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Microphone']/method[@name='processData' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='double']]"
		[Register ("processData", "([BD)V", "GetProcessData_arrayBDHandler")]
		public virtual unsafe void ProcessData (byte[] samples, double streamtimeMill)
		{
			const string __id = "processData.([BD)V";
			// Copies samples into a new Java byte[] local reference that exists only for this
			// call.
			IntPtr native_samples = JNIEnv.NewArray (samples);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_samples);
				__args [1] = new JniArgumentValue (streamtimeMill);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java call throws: it copies Java's edits back into samples and
				// frees the local reference. For null samples, both steps are skipped.
				if (samples != null) {
					JNIEnv.CopyArray (native_samples, samples);
					JNIEnv.DeleteLocalRef (native_samples);
				}
			}
		}

		static Delegate cb_getBitRate;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and caches it; Java finds this method through
		/// the handler name in the getter's Register attribute.
		/// </summary>
		static Delegate GetGetBitRateHandler ()
		{
			if (cb_getBitRate == null)
				cb_getBitRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBitRate);
			return cb_getBitRate;
		}

		static int n_GetBitRate (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller, so the wrapper
			// lookup does not free it.
			global::Com.Garrefen.Streaming.Source.R5Microphone __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Microphone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BitRate;
		}
#pragma warning restore 0169

		static Delegate cb_setBitRate_I;
#pragma warning disable 0169
		static Delegate GetSetBitRate_IHandler ()
		{
			if (cb_setBitRate_I == null)
				cb_setBitRate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBitRate_I);
			return cb_setBitRate_I;
		}

		static void n_SetBitRate_I (IntPtr jnienv, IntPtr native__this, int rate)
		{
			global::Com.Garrefen.Streaming.Source.R5Microphone __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Microphone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BitRate = rate;
		}
#pragma warning restore 0169

		static Delegate cb_processData_arrayBD;
#pragma warning disable 0169
		static Delegate GetProcessData_arrayBDHandler ()
		{
			if (cb_processData_arrayBD == null)
				cb_processData_arrayBD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, double>) n_ProcessData_arrayBD);
			return cb_processData_arrayBD;
		}

		static void n_ProcessData_arrayBD (IntPtr jnienv, IntPtr native__this, IntPtr native_samples, double streamtimeMill)
		{
			global::Com.Garrefen.Streaming.Source.R5Microphone __this = global::Java.Lang.Object.GetObject<global::Com.Garrefen.Streaming.Source.R5Microphone> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies Java's array into a new managed array, and the lines after the managed call
			// copy any changes back into it.
			byte[] samples = (byte[]) JNIEnv.GetArray (native_samples, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.ProcessData (samples, streamtimeMill);
			if (samples != null)
				JNIEnv.CopyArray (samples, native_samples);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garrefen.streaming.source']/class[@name='R5Microphone']/constructor[@name='R5Microphone' and count(parameter)=0]"
		// This constructor body is used only in the unregistered type case.
		[Register (".ctor", "()V", "")]
		public unsafe R5Microphone () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be set before FinishCreateInstance, which runs the Java constructor
			// on this.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
