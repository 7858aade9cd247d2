/*
 * Contract for finishing a payment: given the session data, the implementer reports the outcome to
 * the supplied result listener.
 */
using Android.Runtime;

namespace Stripe.Android
{
	[Register ("com/stripe/android/PaymentCompletionProvider", "", "Stripe.Android.IPaymentCompletionProviderInvoker")]
	public interface IPaymentCompletionProvider : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Returns void, so the result can come back only through the listener.
		/// </summary>
		[Register ("completePayment", "(Lcom/stripe/android/PaymentSessionData;Lcom/stripe/android/PaymentResultListener;)V", "GetCompletePayment_Lcom_stripe_android_PaymentSessionData_Lcom_stripe_android_PaymentResultListener_Handler:Stripe.Android.IPaymentCompletionProviderInvoker, Stripe.Android")]
		void CompletePayment (global::Stripe.Android.PaymentSessionData data, global::Stripe.Android.IPaymentResultListener listener);

	}
}
