/*
 * Receives the final result of a payment as a single string value.
 */
using System;
using Android.Runtime;

namespace Stripe.Android
{
	/// <summary>
	/// The OnPaymentResult parameter carries a StringDef naming Success, UserCancelled, Error and
	/// Incomplete, so the value is expected to be one of those constants.
	/// </summary>
	[Register ("com/stripe/android/PaymentResultListener", "", "Stripe.Android.IPaymentResultListenerInvoker")]
	public interface IPaymentResultListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/interface[@name='PaymentResultListener']/method[@name='onPaymentResult' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onPaymentResult", "(Ljava/lang/String;)V", "GetOnPaymentResult_Ljava_lang_String_Handler:Stripe.Android.IPaymentResultListenerInvoker, Stripe.Android")]
		void OnPaymentResult ([global::Android.Runtime.StringDefAttribute (Type="Stripe.Android.IPaymentResultListener", Fields=new string[] {"Success", "UserCancelled", "Error", "Incomplete"})] string paymentResult);

	}
}
