/*
 * Exposes a Java payment-source interface to .NET code through Android binding registration,
 * giving read access to its identifier.
 */
using Android.Runtime;
using Java.Lang;
using System;


namespace Stripe.Android.Model
{
	/// <summary>
	/// Ties this interface to the Java type, with calls routed through the named invoker class.
	/// </summary>
	[Register("com/stripe/android/model/StripePaymentSource", "", "Stripe.Android.Model.IStripePaymentSourceInvoker")]
	public interface IStripePaymentSource : IJavaObject, System.IDisposable
	{
		string Id
		{
			// Binds the getter to the Java getId method, which returns a String.
			[Register("getId", "()Ljava/lang/String;", "GetGetIdHandler:Stripe.Android.Model.IStripePaymentSourceInvoker, Stripe.Android")]
			get;
		}

	}
}
