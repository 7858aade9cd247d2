/*
 * Wraps the SDK's settings object on the Java side and passes two setters to it over JNI: debug
 * mode on or off, and how many seconds apart events are uploaded in the background.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tormemex.Android.Sdk.Helpers {

	/// <summary>
	/// The SDK's settings, as DDNA.Settings returns them.
	/// </summary>
	[global::Android.Runtime.Register ("com/tormemex/android/sdk/helpers/Settings", DoNotGenerateAcw=true)]
	public class Settings : global::Java.Lang.Object {
		/// <summary>
		/// Shared description of the Java class, through which both setters look up their methods
		/// by name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tormemex/android/sdk/helpers/Settings", typeof (Settings));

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
		/// Wraps an existing Java settings object, and transfer says whether the JNI reference is
		/// taken over.
		/// </summary>
		protected Settings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk.helpers']/class[@name='Settings']/method[@name='setDebugMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setDebugMode", "(Z)V", "")]
		public unsafe void SetDebugMode (bool debugMode)
		{
			// (Z)V means one boolean in and nothing out, and the bool is passed as it is with no
			// check.
			const string __id = "setDebugMode.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (debugMode);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk.helpers']/class[@name='Settings']/method[@name='setBackgroundEventUploadRepeatRateSeconds' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setBackgroundEventUploadRepeatRateSeconds", "(I)V", "")]
		public unsafe void SetBackgroundEventUploadRepeatRateSeconds (int seconds)
		{
			// (I)V means one int in, and the seconds are passed unchecked, so zero or negative
			// values reach Java unchanged.
			const string __id = "setBackgroundEventUploadRepeatRateSeconds.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (seconds);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
