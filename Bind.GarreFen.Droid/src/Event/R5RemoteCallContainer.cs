using System;
using Android.Runtime;

namespace Com.Garrefen.Streaming.Event {
	/// <summary>
	/// A remote call sent over an R5Connection.
	/// </summary>
	[global::Android.Runtime.Register ("com/garrefen/streaming/event/R5RemoteCallContainer", DoNotGenerateAcw=true)]
	public class R5RemoteCallContainer : global::Java.Lang.Object {
		protected R5RemoteCallContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
