using System;
using Android.Runtime;

namespace Stripe.Android.Model
{
	/// <summary>
	/// A payment card, as CardInputWidget.Card gives what was entered.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/model/Card", DoNotGenerateAcw=true)]
	public class Card : global::Java.Lang.Object {
		protected Card (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
