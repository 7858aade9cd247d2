using System;
using Android.Runtime;

namespace Com.Garrefen.Streaming.Core {
	/// <summary>
	/// The session description (SDP) of a stream, as R5Configuration carries it.
	/// </summary>
	[global::Android.Runtime.Register ("com/garrefen/streaming/core/SessionDescription", DoNotGenerateAcw=true)]
	public class SessionDescription : global::Java.Lang.Object {
		protected SessionDescription (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
