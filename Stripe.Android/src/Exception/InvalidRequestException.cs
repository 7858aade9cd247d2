/*
 * Binds a Java exception that is a subclass of StripeException and adds no members of its own.
 */
using System;
using Android.Runtime;

namespace Stripe.Android.Exception
{
	/// <summary>
	/// The base of RateLimitException.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/exception/InvalidRequestException", DoNotGenerateAcw=true)]
	public class InvalidRequestException : global::Stripe.Android.Exception.StripeException {
		/// <summary>
		/// Wraps an existing Java exception object, and transfer governs who owns the reference.
		/// </summary>
		protected InvalidRequestException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
