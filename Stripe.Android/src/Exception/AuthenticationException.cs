/*
 * Binds a Java exception that is a subclass of StripeException and adds no members of its own.
 */
using System;
using Android.Runtime;

namespace Stripe.Android.Exception
{
	/// <summary>
	/// The base of PermissionException.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/exception/AuthenticationException", DoNotGenerateAcw=true)]
	public class AuthenticationException : global::Stripe.Android.Exception.StripeException {
		/// <summary>
		/// Wraps an existing Java exception object, and transfer governs who owns the reference.
		/// </summary>
		protected AuthenticationException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
