/*
 * Callback pair for an operation that produces a Source. OnSuccess receives the resulting
 * Stripe.Android.Model.Source, and OnError receives the Java exception that ended the operation.
 */
using System;
using Android.Runtime;

namespace Stripe.Android
{
	[Register ("com/stripe/android/SourceCallback", "", "Stripe.Android.ISourceCallbackInvoker")]
	public interface ISourceCallback : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The parameter type is Java.Lang.Exception, so the StripeException wrappers and any other
		/// Java exception both fit.
		/// </summary>
		[Register ("onError", "(Ljava/lang/Exception;)V", "GetOnError_Ljava_lang_Exception_Handler:Stripe.Android.ISourceCallbackInvoker, Stripe.Android")]
		void OnError (global::Java.Lang.Exception error);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/interface[@name='SourceCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.stripe.android.model.Source']]"
		[Register ("onSuccess", "(Lcom/stripe/android/model/Source;)V", "GetOnSuccess_Lcom_stripe_android_model_Source_Handler:Stripe.Android.ISourceCallbackInvoker, Stripe.Android")]
		void OnSuccess (global::Stripe.Android.Model.Source source);

	}
}
