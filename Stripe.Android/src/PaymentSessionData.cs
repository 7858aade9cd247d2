using System;
using Android.Runtime;

namespace Stripe.Android
{
	/// <summary>
	/// The state of a payment session, as IPaymentCompletionProvider.CompletePayment receives it.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/PaymentSessionData", DoNotGenerateAcw=true)]
	public class PaymentSessionData : global::Java.Lang.Object {
		protected PaymentSessionData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
