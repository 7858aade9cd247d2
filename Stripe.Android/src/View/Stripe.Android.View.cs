/*
 * Exposes two Java classes of an Android payment library, a payment-methods activity and a utility
 * class, plus a nested Java interface for customer-session operations, to C# through JNI. Each
 * wrapper finds its Java class lazily with JNIEnv.FindClass and stores each method ID in a field
 * on first use. Outgoing calls pack their arguments into stack-allocated JValue arrays and call
 * through JNIEnv. For the interface, calls go both ways: the invoker's public methods call into a
 * Java object, while the static n_ callbacks, reached through the handler methods named in the
 * Register attributes, let Java call into a C# implementation. Constructors either wrap an
 * existing Java handle or create a new Java object, and they take a by-type path when a C#
 * subclass is being built.
 */
using System;
using Android.Runtime;

namespace Stripe.Android.View
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentMethodsActivity']"
	[global::Android.Runtime.Register ("com/stripe/android/view/PaymentMethodsActivity", DoNotGenerateAcw=true)]
	public class PaymentMethodsActivity : global::Android.Support.V7.App.AppCompatActivity {


		/// <summary>
		/// Holds the Java class reference that FindClass fills on the first class_ref read and
		/// reuses afterward. The new modifier hides the base type's field of the same name, so this
		/// type looks up its own Java class rather than the inherited one.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Register ties this constant to the Java static field EXTRA_SELECTED_PAYMENT. C# inlines
		/// const values into callers, so the literal here must equal the Java field's value for
		/// both sides to use the same key.
		/// </summary>
		[global::Android.Runtime.Register ("EXTRA_SELECTED_PAYMENT")]
		public const string ExtraSelectedPayment =  "selected_payment";
		/// <summary>
		/// Every JNI lookup and static call in this class resolves against this property, so the
		/// class is found at most once and then served from java_class_handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/stripe/android/view/PaymentMethodsActivity", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object machinery which Java class
		/// and which C# type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PaymentMethodsActivity); }
		}

		/// <summary>
		/// Used when an existing Java object is surfaced to C#; transfer states whether this
		/// wrapper takes over the reference passed in.
		/// </summary>
		protected PaymentMethodsActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, resolved on the first direct construction
		/// and shared by every later one.
		/// </summary>
		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public PaymentMethodsActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be present here, for example when the Java side created the
			// object first; in that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# subclass, the Java peer must be an instance of the subclass's own Java
				// type. Creation therefore goes by GetType() and the "()V" signature rather than
				// by this class's cached constructor ID.
				if (GetType () != typeof (PaymentMethodsActivity)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once; it stays valid for as long as the class
				// stays loaded.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the Java object and this wrapper takes ownership
				// of its local reference. FinishCreateInstance then runs the Java constructor, so
				// the handle is already attached to this wrapper when the constructor body runs.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID of the static Java method newIntent, filled on the first NewIntent call.
		/// </summary>
		static IntPtr id_newIntent_Landroid_content_Context_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentMethodsActivity']/method[@name='newIntent' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("newIntent", "(Landroid/content/Context;)Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent NewIntent (global::Android.Content.Context context)
		{
			// The static method is resolved against class_ref, which also triggers the class
			// lookup if nothing has done so yet.
			if (id_newIntent_Landroid_content_Context_ == IntPtr.Zero)
				id_newIntent_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "newIntent", "(Landroid/content/Context;)Landroid/content/Intent;");
			try {
				// A one-slot argument array on the stack needs no heap allocation or release; the
				// JValue carries the context's Java handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				// The Java call returns a local reference. TransferLocalRef hands it to the
				// returned Intent wrapper, which is why this method does not delete the reference
				// itself.
				global::Android.Content.Intent __ret = Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newIntent_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Wraps a Java object that implements the CustomerSessionProxy interface when such an
		/// object reaches C# with no C# implementation of its own. Its methods forward each call to
		/// that Java object through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("com/stripe/android/view/PaymentMethodsActivity$CustomerSessionProxy", DoNotGenerateAcw=true)]
		internal class ICustomerSessionProxyInvoker : Java.Lang.Object, ICustomerSessionProxy {

			/// <summary>
			/// A global reference to the wrapped object's concrete runtime class, held per instance
			/// so method IDs resolve against that class. This field shadows the outer static
			/// class_ref, and Dispose releases it.
			/// </summary>
			private IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ICustomerSessionProxyInvoker); }
			}
		
			/// <summary>
			/// Returns the C# view of a Java handle typed as the interface, leaving the choice of
			/// wrapper to Java.Lang.Object.GetObject.
			/// </summary>
			public static ICustomerSessionProxy GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<ICustomerSessionProxy> (handle, transfer);
			}

			/// <summary>
			/// Validate runs as the base-constructor argument, so a handle whose object does not
			/// implement the interface throws InvalidCastException before any wrapper state is set
			/// up. The message names the object's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.view.PaymentMethodsActivity.CustomerSessionProxy"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and zeroes the field, so a repeated Dispose does
			/// not delete the same reference twice; base cleanup runs last.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that would be invalid once the current JNI
			/// frame ends. It is promoted to a global reference and the local one is freed straight
			/// away.
			/// </summary>
			public ICustomerSessionProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Caches the delegate that Java uses to call getCachedCustomer on a C# implementation;
			/// it is created once and then reused.
			/// </summary>
			static Delegate cb_getCachedCustomer;
#pragma warning disable 0169
			/// <summary>
			/// This handler is the one named in the interface's Register attribute for
			/// getCachedCustomer. It is consulted when natives are registered for a C# class that
			/// implements the interface.
			/// </summary>
			static Delegate GetGetCachedCustomerHandler ()
			{
				if (cb_getCachedCustomer == null)
					cb_getCachedCustomer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCachedCustomer);
				return cb_getCachedCustomer;
			}

			/// <summary>
			/// This is the entry point for Java-to-C# calls. It finds the C# object behind
			/// native__this without taking the reference, which still belongs to the Java caller,
			/// reads CachedCustomer, and returns a fresh local handle that Java then owns.
			/// </summary>
			static IntPtr n_GetCachedCustomer (IntPtr jnienv, IntPtr native__this)
			{
				global::Stripe.Android.View.PaymentMethodsActivity.ICustomerSessionProxy __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.PaymentMethodsActivity.ICustomerSessionProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.CachedCustomer);
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field rather than a static one, because the ID depends on this
			/// instance's class_ref.
			/// </summary>
			IntPtr id_getCachedCustomer;
			public global::Stripe.Android.Model.Customer CachedCustomer {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentMethodsActivity.CustomerSessionProxy']/method[@name='getCachedCustomer' and count(parameter)=0]"
				get  {
					if (id_getCachedCustomer == IntPtr.Zero)
						id_getCachedCustomer = JNIEnv.GetMethodID (class_ref, "getCachedCustomer", "()Lcom/stripe/android/model/Customer;");
					try {
						// The returned local reference is handed to the Customer wrapper by
						// TransferLocalRef.
						return Java.Lang.Object.GetObject<global::Stripe.Android.Model.Customer> (JNIEnv.CallObjectMethod  (Handle, id_getCachedCustomer), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate cache for Java calls into a C# AddProductUsageTokenIfValid.
			/// </summary>
			static Delegate cb_addProductUsageTokenIfValid_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetAddProductUsageTokenIfValid_Ljava_lang_String_Handler ()
			{
				if (cb_addProductUsageTokenIfValid_Ljava_lang_String_ == null)
					cb_addProductUsageTokenIfValid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddProductUsageTokenIfValid_Ljava_lang_String_);
				return cb_addProductUsageTokenIfValid_Ljava_lang_String_;
			}

			/// <summary>
			/// Both the receiver and the string argument are read with DoNotTransfer, because their
			/// references belong to the Java caller and must not be freed here.
			/// </summary>
			static void n_AddProductUsageTokenIfValid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Stripe.Android.View.PaymentMethodsActivity.ICustomerSessionProxy __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.PaymentMethodsActivity.ICustomerSessionProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.AddProductUsageTokenIfValid (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for addProductUsageTokenIfValid, resolved on the first call against this
			/// instance's class.
			/// </summary>
			IntPtr id_addProductUsageTokenIfValid_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentMethodsActivity.CustomerSessionProxy']/method[@name='addProductUsageTokenIfValid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			public unsafe void AddProductUsageTokenIfValid (string p0)
			{
				if (id_addProductUsageTokenIfValid_Ljava_lang_String_ == IntPtr.Zero)
					id_addProductUsageTokenIfValid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addProductUsageTokenIfValid", "(Ljava/lang/String;)V");
				// NewString creates a Java string as a local reference. The reference has to be
				// freed explicitly after the call, or local references pile up in the current JNI
				// frame.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_addProductUsageTokenIfValid_Ljava_lang_String_, __args);
				// Releases the temporary string once the Java method has returned, since Java no
				// longer needs the argument.
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Delegate cache for Java calls into a C# RetrieveCurrentCustomer.
			/// </summary>
			static Delegate cb_retrieveCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_;
#pragma warning disable 0169
			static Delegate GetRetrieveCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_Handler ()
			{
				if (cb_retrieveCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ == null)
					cb_retrieveCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RetrieveCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_);
				return cb_retrieveCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_;
			}

			/// <summary>
			/// The listener is wrapped without ownership, so its Java reference stays under the
			/// caller's control.
			/// </summary>
			static void n_RetrieveCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Stripe.Android.View.PaymentMethodsActivity.ICustomerSessionProxy __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.PaymentMethodsActivity.ICustomerSessionProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Stripe.Android.CustomerSession.ICustomerRetrievalListener p0 = global::Java.Lang.Object.GetObject<global::Stripe.Android.CustomerSession.ICustomerRetrievalListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.RetrieveCurrentCustomer (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// ID for retrieveCurrentCustomer; its signature names the nested Java type
			/// CustomerSession$CustomerRetrievalListener.
			/// </summary>
			IntPtr id_retrieveCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentMethodsActivity.CustomerSessionProxy']/method[@name='retrieveCurrentCustomer' and count(parameter)=1 and parameter[1][@type='com.stripe.android.CustomerSession.CustomerRetrievalListener']]"
			public unsafe void RetrieveCurrentCustomer (global::Stripe.Android.CustomerSession.ICustomerRetrievalListener p0)
			{
				if (id_retrieveCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ == IntPtr.Zero)
					id_retrieveCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ = JNIEnv.GetMethodID (class_ref, "retrieveCurrentCustomer", "(Lcom/stripe/android/CustomerSession$CustomerRetrievalListener;)V");
				JValue* __args = stackalloc JValue [1];
				// The listener goes out as its existing Java handle; unlike a string, no temporary
				// reference is created, so nothing is freed after the call.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_retrieveCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_, __args);
			}

			/// <summary>
			/// Delegate cache for Java calls into a C# SetCustomerDefaultSource, which takes three
			/// arguments.
			/// </summary>
			static Delegate cb_setCustomerDefaultSource_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_;
#pragma warning disable 0169
			static Delegate GetSetCustomerDefaultSource_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_Handler ()
			{
				if (cb_setCustomerDefaultSource_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ == null)
					cb_setCustomerDefaultSource_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomerDefaultSource_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_);
				return cb_setCustomerDefaultSource_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_;
			}

			/// <summary>
			/// The two strings are copied into C# strings and the listener is wrapped, all without
			/// taking ownership, and then the three are passed on in their original order.
			/// </summary>
			static void n_SetCustomerDefaultSource_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Stripe.Android.View.PaymentMethodsActivity.ICustomerSessionProxy __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.PaymentMethodsActivity.ICustomerSessionProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Stripe.Android.CustomerSession.ICustomerRetrievalListener p2 = global::Java.Lang.Object.GetObject<global::Stripe.Android.CustomerSession.ICustomerRetrievalListener> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.SetCustomerDefaultSource (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// ID for setCustomerDefaultSource, matching the two-string-plus-listener signature.
			/// </summary>
			IntPtr id_setCustomerDefaultSource_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentMethodsActivity.CustomerSessionProxy']/method[@name='setCustomerDefaultSource' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.stripe.android.CustomerSession.CustomerRetrievalListener']]"
			public unsafe void SetCustomerDefaultSource (string p0, string p1, global::Stripe.Android.CustomerSession.ICustomerRetrievalListener p2)
			{
				if (id_setCustomerDefaultSource_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ == IntPtr.Zero)
					id_setCustomerDefaultSource_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ = JNIEnv.GetMethodID (class_ref, "setCustomerDefaultSource", "(Ljava/lang/String;Ljava/lang/String;Lcom/stripe/android/CustomerSession$CustomerRetrievalListener;)V");
				// Each string becomes its own local reference; both stay alive until the call
				// returns.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// The three slots match the Java parameter order: the first string, the second
				// string, then the listener handle.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_setCustomerDefaultSource_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_, __args);
				// Only the two temporary strings are released here; the listener's reference
				// belongs to its wrapper.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Delegate cache for Java calls into a C# UpdateCurrentCustomer.
			/// </summary>
			static Delegate cb_updateCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_;
#pragma warning disable 0169
			static Delegate GetUpdateCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_Handler ()
			{
				if (cb_updateCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ == null)
					cb_updateCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_);
				return cb_updateCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_;
			}

			/// <summary>
			/// This follows the same pattern as the retrieve callback: the receiver and the
			/// listener are both wrapped with DoNotTransfer before the C# method is called.
			/// </summary>
			static void n_UpdateCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Stripe.Android.View.PaymentMethodsActivity.ICustomerSessionProxy __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.PaymentMethodsActivity.ICustomerSessionProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Stripe.Android.CustomerSession.ICustomerRetrievalListener p0 = global::Java.Lang.Object.GetObject<global::Stripe.Android.CustomerSession.ICustomerRetrievalListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.UpdateCurrentCustomer (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// ID for updateCurrentCustomer, resolved once per invoker instance.
			/// </summary>
			IntPtr id_updateCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentMethodsActivity.CustomerSessionProxy']/method[@name='updateCurrentCustomer' and count(parameter)=1 and parameter[1][@type='com.stripe.android.CustomerSession.CustomerRetrievalListener']]"
			public unsafe void UpdateCurrentCustomer (global::Stripe.Android.CustomerSession.ICustomerRetrievalListener p0)
			{
				if (id_updateCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ == IntPtr.Zero)
					id_updateCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_ = JNIEnv.GetMethodID (class_ref, "updateCurrentCustomer", "(Lcom/stripe/android/CustomerSession$CustomerRetrievalListener;)V");
				// A single-slot array carries the listener handle; no local references are
				// created, so there is nothing to delete afterward.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_updateCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_, __args);
			}

			/// <summary>
			/// The interface's Java class, looked up once when this type is initialized, so it is
			/// ready before any constructor calls Validate. Validate uses it for the instance-of
			/// check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/stripe/android/view/PaymentMethodsActivity$CustomerSessionProxy");

		}

		/// <summary>
		/// The third Register argument names the invoker type that wraps Java implementations of
		/// this interface that have no C# peer.
		/// </summary>
		[global::Android.Runtime.Register ("com/stripe/android/view/PaymentMethodsActivity$CustomerSessionProxy", "", "Stripe.Android.View.PaymentMethodsActivity/ICustomerSessionProxyInvoker")]
		public interface ICustomerSessionProxy : IJavaObject {
			
			/// <summary>
			/// The Register attribute on the getter links the Java getCachedCustomer method to the
			/// invoker's handler, so a C# implementation can answer Java calls.
			/// </summary>
			global::Stripe.Android.Model.Customer CachedCustomer {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentMethodsActivity.CustomerSessionProxy']/method[@name='getCachedCustomer' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getCachedCustomer", "()Lcom/stripe/android/model/Customer;", "GetGetCachedCustomerHandler:Stripe.Android.View.PaymentMethodsActivity/ICustomerSessionProxyInvoker, Stripe.Android")]
				get;
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentMethodsActivity.CustomerSessionProxy']/method[@name='addProductUsageTokenIfValid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("addProductUsageTokenIfValid", "(Ljava/lang/String;)V", "GetAddProductUsageTokenIfValid_Ljava_lang_String_Handler:Stripe.Android.View.PaymentMethodsActivity/ICustomerSessionProxyInvoker, Stripe.Android")]
			void AddProductUsageTokenIfValid (string p0);
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentMethodsActivity.CustomerSessionProxy']/method[@name='retrieveCurrentCustomer' and count(parameter)=1 and parameter[1][@type='com.stripe.android.CustomerSession.CustomerRetrievalListener']]"
			[global::Android.Runtime.Register ("retrieveCurrentCustomer", "(Lcom/stripe/android/CustomerSession$CustomerRetrievalListener;)V", "GetRetrieveCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_Handler:Stripe.Android.View.PaymentMethodsActivity/ICustomerSessionProxyInvoker, Stripe.Android")]
			void RetrieveCurrentCustomer (global::Stripe.Android.CustomerSession.ICustomerRetrievalListener p0);
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentMethodsActivity.CustomerSessionProxy']/method[@name='setCustomerDefaultSource' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.stripe.android.CustomerSession.CustomerRetrievalListener']]"
			[global::Android.Runtime.Register ("setCustomerDefaultSource", "(Ljava/lang/String;Ljava/lang/String;Lcom/stripe/android/CustomerSession$CustomerRetrievalListener;)V", "GetSetCustomerDefaultSource_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_Handler:Stripe.Android.View.PaymentMethodsActivity/ICustomerSessionProxyInvoker, Stripe.Android")]
			void SetCustomerDefaultSource (string p0, string p1, global::Stripe.Android.CustomerSession.ICustomerRetrievalListener p2);
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentMethodsActivity.CustomerSessionProxy']/method[@name='updateCurrentCustomer' and count(parameter)=1 and parameter[1][@type='com.stripe.android.CustomerSession.CustomerRetrievalListener']]"
			[global::Android.Runtime.Register ("updateCurrentCustomer", "(Lcom/stripe/android/CustomerSession$CustomerRetrievalListener;)V", "GetUpdateCurrentCustomer_Lcom_stripe_android_CustomerSession_CustomerRetrievalListener_Handler:Stripe.Android.View.PaymentMethodsActivity/ICustomerSessionProxyInvoker, Stripe.Android")]
			void UpdateCurrentCustomer (global::Stripe.Android.CustomerSession.ICustomerRetrievalListener p0);
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.view']/class[@name='PaymentUtils']"
	[global::Android.Runtime.Register ("com/stripe/android/view/PaymentUtils", DoNotGenerateAcw=true)]
	public class PaymentUtils : global::Java.Lang.Object {


		/// <summary>
		/// This type keeps its own Java class cache for PaymentUtils, for the same reason as the
		/// activity: the new modifier hides the inherited field.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Resolves com/stripe/android/view/PaymentUtils on first access and serves the stored
		/// reference afterward.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/stripe/android/view/PaymentUtils", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify this wrapper's Java class and C# type to the
		/// base-class machinery.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PaymentUtils); }
		}

		/// <summary>
		/// Wraps an existing Java PaymentUtils handle, with transfer deciding who owns the
		/// reference.
		/// </summary>
		protected PaymentUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// No-argument constructor ID, cached on the first direct construction.
		/// </summary>
		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public PaymentUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle attached earlier means the Java object already exists, so construction
			// stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// C# subclasses are created by their own type so that the Java peer matches the
				// subclass.
				if (GetType () != typeof (PaymentUtils)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Resolves the constructor once, against this class's own class_ref.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// As in the activity, allocation and the Java constructor run in two steps, with
				// the handle attached between them, and the wrapper takes ownership of the local
				// reference.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}

}
