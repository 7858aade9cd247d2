using System;
using Android.Runtime;

namespace Com.Garrefen.Streaming.Core {
	/// <summary>
	/// One track of a session description, as an IDataSource carries it.
	/// </summary>
	[global::Android.Runtime.Register ("com/garrefen/streaming/core/SDPTrack", DoNotGenerateAcw=true)]
	public class SDPTrack : global::Java.Lang.Object {
		protected SDPTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
