/*
 * Contract for supplying an ephemeral key for a given API version. The method returns void, so the
 * key or a failure comes back only through the supplied update listener.
 */
using System;
using Android.Runtime;

namespace Stripe.Android
{
	[Register ("com/stripe/android/EphemeralKeyProvider", "", "Stripe.Android.IEphemeralKeyProviderInvoker")]
	public interface IEphemeralKeyProvider : global::Android.Runtime.IJavaObject {

		[Register ("createEphemeralKey", "(Ljava/lang/String;Lcom/stripe/android/EphemeralKeyUpdateListener;)V", "GetCreateEphemeralKey_Ljava_lang_String_Lcom_stripe_android_EphemeralKeyUpdateListener_Handler:Stripe.Android.IEphemeralKeyProviderInvoker, Stripe.Android")]
		void CreateEphemeralKey (string apiVersion, global::Stripe.Android.IEphemeralKeyUpdateListener keyUpdateListener);

	}
}
