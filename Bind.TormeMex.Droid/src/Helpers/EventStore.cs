using System;
using Android.Runtime;

namespace Com.Tormemex.Android.Sdk.Helpers {

	/// <summary>
	/// The SDK's store of events not yet uploaded, as DDNA.EventStore returns it.
	/// </summary>
	[global::Android.Runtime.Register ("com/tormemex/android/sdk/helpers/EventStore", DoNotGenerateAcw=true)]
	public class EventStore : global::Java.Lang.Object {
		protected EventStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
