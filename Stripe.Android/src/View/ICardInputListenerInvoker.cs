/*
 * Lets managed code call a Java object that implements CardInputListener as an ICardInputListener.
 * Each of the five callbacks looks up its Java method once per wrapper, against the object's own
 * class, and calls it through JNI. The static handler pairs work in the other direction, turning a
 * call from Java into a call on the managed listener behind the Java reference. The constructor
 * checks the type and takes a global reference to the class, which Dispose releases.
 */
using System;
using Android.Runtime;

namespace Stripe.Android.View
{
	/// <summary>
	/// Wraps a Java object that implements CardInputListener, and holds the handlers that Java
	/// calls a managed CardInputListener (such as the widget's ICardInputListenerImplementor)
	/// through.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/view/CardInputListener", DoNotGenerateAcw=true)]
	internal class ICardInputListenerInvoker : global::Java.Lang.Object, ICardInputListener {

		/// <summary>
		/// Class reference for CardInputListener itself, found once per process and used only to
		/// check instances in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/stripe/android/view/CardInputListener");

		/// <summary>
		/// Global reference to the wrapped object's runtime class, against which method IDs are
		/// looked up, and which Dispose frees.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Runs inside the base-constructor call, so a handle that is not a CardInputListener
		/// throws InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.view.CardInputListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete means a second Dispose does not free the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICardInputListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that is valid only in the current JNI frame.
			// It is promoted to a global one for the wrapper's lifetime, and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICardInputListenerInvoker); }
		}

		/// <summary>
		/// Holds the delegate that the runtime hands to Java for onCardComplete, so it is created
		/// once and kept reachable.
		/// </summary>
		static Delegate cb_onCardComplete;
#pragma warning disable 0169
		static Delegate GetOnCardCompleteHandler ()
		{
			if (cb_onCardComplete == null)
				cb_onCardComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCardComplete);
			return cb_onCardComplete;
		}

		/// <summary>
		/// Java calls in here, and GetObject finds the managed listener for the Java this without
		/// taking the reference, which belongs to the calling frame.
		/// </summary>
		static void n_OnCardComplete (IntPtr jnienv, IntPtr native__this)
		{
			global::Stripe.Android.View.ICardInputListener __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.ICardInputListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCardComplete ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID that is looked up on the first call and then reused, where IntPtr.Zero means
		/// it has not been looked up yet.
		/// </summary>
		IntPtr id_onCardComplete;
		public unsafe void OnCardComplete ()
		{
			if (id_onCardComplete == IntPtr.Zero)
				id_onCardComplete = JNIEnv.GetMethodID (class_ref, "onCardComplete", "()V");
			// This is the managed-to-Java direction: it calls onCardComplete on the wrapped Java
			// object.
			JNIEnv.CallVoidMethod (Handle, id_onCardComplete);
		}

		/// <summary>
		/// The same two-way pattern repeats for onCvcComplete, onExpirationComplete and
		/// onPostalCodeComplete below.
		/// </summary>
		static Delegate cb_onCvcComplete;
#pragma warning disable 0169
		static Delegate GetOnCvcCompleteHandler ()
		{
			if (cb_onCvcComplete == null)
				cb_onCvcComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCvcComplete);
			return cb_onCvcComplete;
		}

		static void n_OnCvcComplete (IntPtr jnienv, IntPtr native__this)
		{
			global::Stripe.Android.View.ICardInputListener __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.ICardInputListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCvcComplete ();
		}
#pragma warning restore 0169

		IntPtr id_onCvcComplete;
		public unsafe void OnCvcComplete ()
		{
			if (id_onCvcComplete == IntPtr.Zero)
				id_onCvcComplete = JNIEnv.GetMethodID (class_ref, "onCvcComplete", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCvcComplete);
		}

		static Delegate cb_onExpirationComplete;
#pragma warning disable 0169
		static Delegate GetOnExpirationCompleteHandler ()
		{
			if (cb_onExpirationComplete == null)
				cb_onExpirationComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnExpirationComplete);
			return cb_onExpirationComplete;
		}

		static void n_OnExpirationComplete (IntPtr jnienv, IntPtr native__this)
		{
			global::Stripe.Android.View.ICardInputListener __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.ICardInputListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnExpirationComplete ();
		}
#pragma warning restore 0169

		IntPtr id_onExpirationComplete;
		public unsafe void OnExpirationComplete ()
		{
			if (id_onExpirationComplete == IntPtr.Zero)
				id_onExpirationComplete = JNIEnv.GetMethodID (class_ref, "onExpirationComplete", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onExpirationComplete);
		}

		static Delegate cb_onFocusChange_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnFocusChange_Ljava_lang_String_Handler ()
		{
			if (cb_onFocusChange_Ljava_lang_String_ == null)
				cb_onFocusChange_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFocusChange_Ljava_lang_String_);
			return cb_onFocusChange_Ljava_lang_String_;
		}

		static void n_OnFocusChange_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_focusField)
		{
			global::Stripe.Android.View.ICardInputListener __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.ICardInputListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string becomes a managed string, and DoNotTransfer leaves its reference
			// with the caller.
			string focusField = JNIEnv.GetString (native_focusField, JniHandleOwnership.DoNotTransfer);
			__this.OnFocusChange (focusField);
		}
#pragma warning restore 0169

		IntPtr id_onFocusChange_Ljava_lang_String_;
		public unsafe void OnFocusChange (string focusField)
		{
			if (id_onFocusChange_Ljava_lang_String_ == IntPtr.Zero)
				id_onFocusChange_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onFocusChange", "(Ljava/lang/String;)V");
			// A local JNI string is made for the call and deleted right after, so repeated calls
			// do not pile up local references in the frame.
			IntPtr native_focusField = JNIEnv.NewString (focusField);
			// (Ljava/lang/String;)V takes one object argument, passed as a JValue holding the
			// string reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_focusField);
			JNIEnv.CallVoidMethod (Handle, id_onFocusChange_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_focusField);
		}

		static Delegate cb_onPostalCodeComplete;
#pragma warning disable 0169
		static Delegate GetOnPostalCodeCompleteHandler ()
		{
			if (cb_onPostalCodeComplete == null)
				cb_onPostalCodeComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPostalCodeComplete);
			return cb_onPostalCodeComplete;
		}

		static void n_OnPostalCodeComplete (IntPtr jnienv, IntPtr native__this)
		{
			global::Stripe.Android.View.ICardInputListener __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.ICardInputListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPostalCodeComplete ();
		}
#pragma warning restore 0169

		IntPtr id_onPostalCodeComplete;
		public unsafe void OnPostalCodeComplete ()
		{
			if (id_onPostalCodeComplete == IntPtr.Zero)
				id_onPostalCodeComplete = JNIEnv.GetMethodID (class_ref, "onPostalCodeComplete", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onPostalCodeComplete);
		}
	}
}
