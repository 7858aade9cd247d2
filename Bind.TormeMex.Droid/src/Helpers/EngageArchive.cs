using System;
using Android.Runtime;

namespace Com.Tormemex.Android.Sdk.Helpers {

	/// <summary>
	/// The SDK's store of engagement answers, as DDNA.EngageArchive returns it.
	/// </summary>
	[global::Android.Runtime.Register ("com/tormemex/android/sdk/helpers/EngageArchive", DoNotGenerateAcw=true)]
	public class EngageArchive : global::Java.Lang.Object {
		protected EngageArchive (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
