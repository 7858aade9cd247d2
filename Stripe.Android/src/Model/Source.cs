using System;
using Android.Runtime;

namespace Stripe.Android.Model
{
	/// <summary>
	/// A payment source, as ISourceCallback.OnSuccess receives it.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/model/Source", DoNotGenerateAcw=true)]
	public class Source : global::Java.Lang.Object {
		protected Source (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
