using System;
using Android.Runtime;

namespace Com.Tormemex.Android.Sdk.Net {

	/// <summary>
	/// A network request of the SDK, as DDNA.RequestEngagement and RequestImageMessage return it.
	/// </summary>
	[global::Android.Runtime.Register ("com/tormemex/android/sdk/net/DDNANetReq", DoNotGenerateAcw=true)]
	public class DDNANetReq : global::Java.Lang.Object {
		protected DDNANetReq (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
