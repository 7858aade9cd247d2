/*
 * Receives the outcome of an ephemeral key request. OnKeyUpdate carries the raw key string on
 * success, and OnKeyUpdateFailure carries a numeric response code and a message on failure.
 */
using System;
using Android.Runtime;

namespace Stripe.Android
{
	/// <summary>
	/// The Register attribute ties this interface to the Java EphemeralKeyUpdateListener and names
	/// an invoker type for each method's handler.
	/// </summary>
	[Register ("com/stripe/android/EphemeralKeyUpdateListener", "", "Stripe.Android.IEphemeralKeyUpdateListenerInvoker")]
	public interface IEphemeralKeyUpdateListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/interface[@name='EphemeralKeyUpdateListener']/method[@name='onKeyUpdate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onKeyUpdate", "(Ljava/lang/String;)V", "GetOnKeyUpdate_Ljava_lang_String_Handler:Stripe.Android.IEphemeralKeyUpdateListenerInvoker, Stripe.Android")]
		void OnKeyUpdate (string rawKey);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/interface[@name='EphemeralKeyUpdateListener']/method[@name='onKeyUpdateFailure' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onKeyUpdateFailure", "(ILjava/lang/String;)V", "GetOnKeyUpdateFailure_ILjava_lang_String_Handler:Stripe.Android.IEphemeralKeyUpdateListenerInvoker, Stripe.Android")]
		void OnKeyUpdateFailure (int responseCode, string message);

	}
}
