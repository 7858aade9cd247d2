/*
 * Abstract managed binding for the Java StripeException, the base of the other exception wrappers.
 * It exposes the Java request ID, status code and toString through managed members that call into
 * Java. For each of these it keeps a lazily built delegate and a static n_ callback, through which
 * Java can call back into the managed member, so a managed override is also what Java sees. Two
 * constructors create the Java object with or without a cause. An internal invoker subclass
 * supplies a concrete type for wrapping existing Java objects.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Lang;

namespace Stripe.Android.Exception
{
	[global::Android.Runtime.Register ("com/stripe/android/exception/StripeException", DoNotGenerateAcw=true)]
	public abstract class StripeException : global::Java.Lang.Exception
	{
		/// <summary>
		/// Created on the first request and then reused. The handler name in the Register attribute
		/// on RequestId points at GetGetRequestIdHandler.
		/// </summary>
		static Delegate cb_getRequestId;
		#pragma warning disable 0169
		static Delegate GetGetRequestIdHandler ()
		{
			if (cb_getRequestId == null)
				cb_getRequestId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestId);
			return cb_getRequestId;
		}

		/// <summary>
		/// Entry point when Java calls getRequestId. The raw this pointer is mapped to its managed
		/// object without taking ownership, the managed RequestId is read, and the result goes back
		/// as a new JNI string.
		/// </summary>
		static IntPtr n_GetRequestId (IntPtr jnienv, IntPtr native__this)
		{
			global::Stripe.Android.Exception.StripeException __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.Exception.StripeException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RequestId);
		}
		#pragma warning restore 0169

		static IntPtr id_getRequestId;
		public virtual unsafe string RequestId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/method[@name='getRequestId' and count(parameter)=0]"
			[Register ("getRequestId", "()Ljava/lang/String;", "GetGetRequestIdHandler")]
			get {
				if (id_getRequestId == IntPtr.Zero)
					id_getRequestId = JNIEnv.GetMethodID (class_ref, "getRequestId", "()Ljava/lang/String;");
				// When the instance is exactly the bound type, a normal virtual Java call is made.
				// Otherwise the call is non-virtual against ThresholdClass, so Java runs this
				// class's implementation instead of dispatching back into a managed override,
				// which would loop. That path looks up the method ID on every call rather than
				// caching it.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRequestId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getStatusCode;
		#pragma warning disable 0169
		static Delegate GetGetStatusCodeHandler ()
		{
			if (cb_getStatusCode == null)
				cb_getStatusCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatusCode);
			return cb_getStatusCode;
		}

		static IntPtr n_GetStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Stripe.Android.Exception.StripeException __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.Exception.StripeException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Integer goes back to Java as a new local JNI reference.
			return JNIEnv.ToLocalJniHandle (__this.StatusCode);
		}
		#pragma warning restore 0169

		static IntPtr id_getStatusCode;
		public virtual unsafe global::Java.Lang.Integer StatusCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/method[@name='getStatusCode' and count(parameter)=0]"
			[Register ("getStatusCode", "()Ljava/lang/Integer;", "GetGetStatusCodeHandler")]
			get {
				if (id_getStatusCode == IntPtr.Zero)
					id_getStatusCode = JNIEnv.GetMethodID (class_ref, "getStatusCode", "()Ljava/lang/Integer;");
				// Same dispatch choice as RequestId. The returned local reference is wrapped as a
				// Java.Lang.Integer, and the wrapper takes ownership of it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod (Handle, id_getStatusCode), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatusCode", "()Ljava/lang/Integer;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_toString;
		#pragma warning disable 0169
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			global::Stripe.Android.Exception.StripeException __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.Exception.StripeException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed ToString, so a managed override of it is what Java receives from
			// toString.
			return JNIEnv.NewString (__this.ToString ());
		}
		#pragma warning restore 0169

		static IntPtr id_toString;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "GetToStringHandler")]
		public override unsafe string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// The non-virtual path lets a managed subclass that overrides ToString and calls base
			// reach Java's toString without looping back into itself.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/field[@name='SerialVersionUID']"
		[Register ("serialVersionUID")]
		protected const long SerialVersionUID = (long) 1L;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/constructor[@name='StripeException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Integer']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;)V", "")]
		public unsafe StripeException (string message, string requestId, global::Java.Lang.Integer statusCode)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An instance that already has a Java peer is kept as it is.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			IntPtr native_requestId = JNIEnv.NewString (requestId);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_message);
				__args [1] = new JValue (native_requestId);
				__args [2] = new JValue (statusCode);
				// A subclass instance is created through its own Java class, looked up by this
				// constructor signature.
				if (GetType () != typeof (StripeException)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_, __args);
			} finally {
				// Both JNI strings are released whether or not construction succeeded.
				JNIEnv.DeleteLocalRef (native_message);
				JNIEnv.DeleteLocalRef (native_requestId);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// JNIEnv.FindClass fills java_class_handle on the first call and returns that
				// cached reference afterwards.
				return JNIEnv.FindClass ("com/stripe/android/exception/StripeException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The getters compare GetType() with this value to choose between virtual and non-virtual
		/// calls. Subclasses override it with their own type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (StripeException); }
		}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_;
		/// <summary>
		/// Wraps an existing Java reference, with ownership as the transfer value says.
		/// </summary>
		protected StripeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Throwable_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/constructor[@name='StripeException' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Integer'] and parameter[4][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/Throwable;)V", "")]
		public unsafe StripeException (string message, string requestId, global::Java.Lang.Integer statusCode, global::Java.Lang.Throwable e)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			IntPtr native_requestId = JNIEnv.NewString (requestId);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_message);
				__args [1] = new JValue (native_requestId);
				__args [2] = new JValue (statusCode);
				// The fourth slot carries the cause Throwable, matching the four-parameter Java
				// constructor.
				__args [3] = new JValue (e);
				if (GetType () != typeof (StripeException)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/Throwable;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/Throwable;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/Throwable;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Throwable_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Throwable_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				JNIEnv.DeleteLocalRef (native_requestId);
			}
		}

	}

	/// <summary>
	/// Registered to the same Java class as StripeException. This concrete subclass lets a managed
	/// object be made for a Java StripeException reference, since the abstract type cannot be
	/// instantiated.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/exception/StripeException", DoNotGenerateAcw=true)]
	internal class StripeExceptionInvoker : StripeException {
		public StripeExceptionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type makes GetType() equal ThresholdType. The getters then
		/// use ordinary virtual Java calls, so Java picks the real subclass implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (StripeExceptionInvoker); }
		}
	}
}
