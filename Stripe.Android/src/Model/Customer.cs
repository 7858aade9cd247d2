/*
 * Managed peer of the Java Customer class; its one constructor wraps an existing Java reference,
 * so instances never originate in C#.
 */
using System;
using Android.Runtime;

namespace Stripe.Android.Model
{
	/// <summary>
	/// A customer, as PaymentMethodsActivity.ICustomerSessionProxy.CachedCustomer gives it.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/model/Customer", DoNotGenerateAcw=true)]
	public class Customer : global::Java.Lang.Object {
		protected Customer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
