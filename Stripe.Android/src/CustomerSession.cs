using System;
using Android.Runtime;

namespace Stripe.Android
{
	/// <summary>
	/// The customer session whose listener PaymentMethodsActivity.ICustomerSessionProxy takes.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/CustomerSession", DoNotGenerateAcw=true)]
	public class CustomerSession : global::Java.Lang.Object {
		protected CustomerSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A listener for the session's customer, as PaymentMethodsActivity.ICustomerSessionProxy takes it.
		/// </summary>
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.stripe.android']/interface[@name='CustomerSession.CustomerRetrievalListener']"
		[global::Android.Runtime.Register ("com/stripe/android/CustomerSession$CustomerRetrievalListener")]
		public interface ICustomerRetrievalListener : IJavaObject {
		}
	}
}
