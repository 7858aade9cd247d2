using System;
using Android.Runtime;

namespace Stripe.Android.Model
{
	/// <summary>
	/// A token for a card, as ITokenCallback.OnSuccess receives it.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/model/Token", DoNotGenerateAcw=true)]
	public class Token : global::Java.Lang.Object {
		protected Token (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
