/*
 * Each of the five callback methods reads its public delegate field into a local and calls it only
 * if that local is set, so a callback with no handler does nothing. Adding or removing handlers
 * means changing those fields directly. __IsEmpty tests all five fields together.
 */
using System;
using Android.Runtime;

namespace Stripe.Android.View
{
	/// <summary>
	/// The one listener that the events of a CardInputWidget share: each Java callback raises the
	/// matching handler field, with the widget as sender.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/stripe/android/view/CardInputListenerImplementor")]
	internal sealed class ICardInputListenerImplementor : global::Java.Lang.Object, global::Stripe.Android.View.ICardInputListener {

		/// <summary>
		/// Stored once at construction and passed unchanged to every handler, whatever its value.
		/// </summary>
		object sender;

		public ICardInputListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/stripe/android/view/CardInputListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// StartCreateInstance allocates the Java object and the base adopts its local
			// reference. FinishCreateInstance then runs the no-argument Java constructor on that
			// handle.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler OnCardCompleteHandler;

		public void OnCardComplete ()
		{
			// Taking a local copy means a handler cleared between the null test and the call
			// cannot lead to a null delegate being invoked.
			var __h = OnCardCompleteHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		public global::System.EventHandler OnCvcCompleteHandler;

		public void OnCvcComplete ()
		{
			var __h = OnCvcCompleteHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		public global::System.EventHandler OnExpirationCompleteHandler;

		public void OnExpirationComplete ()
		{
			var __h = OnExpirationCompleteHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		public global::System.EventHandler<global::Stripe.Android.View.FocusChangeEventArgs> OnFocusChangeHandler;

		public void OnFocusChange (string focusField)
		{
			var __h = OnFocusChangeHandler;
			if (__h != null)
				__h (sender, new global::Stripe.Android.View.FocusChangeEventArgs (focusField));
		}

		public global::System.EventHandler OnPostalCodeCompleteHandler;

		public void OnPostalCodeComplete ()
		{
			var __h = OnPostalCodeCompleteHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		/// <summary>
		/// True when none of the five events has a handler left, so the widget can drop the listener.
		/// </summary>
		internal static bool __IsEmpty (global::Stripe.Android.View.ICardInputListenerImplementor value)
		{
			return value.OnCardCompleteHandler == null && value.OnCvcCompleteHandler == null && value.OnExpirationCompleteHandler == null
				&& value.OnFocusChangeHandler == null && value.OnPostalCodeCompleteHandler == null;
		}
	}
}
