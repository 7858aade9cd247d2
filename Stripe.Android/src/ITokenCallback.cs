/*
 * Callback pair for an operation that produces a Token. OnSuccess receives the resulting
 * Stripe.Android.Model.Token, and OnError receives the Java exception that ended the operation.
 */
using System;
using Android.Runtime;

namespace Stripe.Android
{
	[Register ("com/stripe/android/TokenCallback", "", "Stripe.Android.ITokenCallbackInvoker")]
	public interface ITokenCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The parameter type is Java.Lang.Exception, so the StripeException wrappers and any other
		/// Java exception both fit.
		/// </summary>
		[Register ("onError", "(Ljava/lang/Exception;)V", "GetOnError_Ljava_lang_Exception_Handler:Stripe.Android.ITokenCallbackInvoker, Stripe.Android")]
		void OnError (global::Java.Lang.Exception error);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/interface[@name='TokenCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.stripe.android.model.Token']]"
		[Register ("onSuccess", "(Lcom/stripe/android/model/Token;)V", "GetOnSuccess_Lcom_stripe_android_model_Token_Handler:Stripe.Android.ITokenCallbackInvoker, Stripe.Android")]
		void OnSuccess (global::Stripe.Android.Model.Token token);

	}
}
