/*
 * Managed wrapper for the Java RateLimitException, bound as a subtype of InvalidRequestException.
 * Its public constructor converts the message, the parameter name and the request ID to JNI
 * strings. It packs them with the status code and the cause into five JValues, in the order of the
 * Java signature. Java then constructs the object, and this instance owns its handle. The class
 * reference and constructor ID are cached in static fields after first use.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Stripe.Android.Exception
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='RateLimitException']"
	[Register ("com/stripe/android/exception/RateLimitException", DoNotGenerateAcw=true)]
	public class RateLimitException : global::Stripe.Android.Exception.InvalidRequestException {

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='RateLimitException']/constructor[@name='RateLimitException' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Integer'] and parameter[5][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/Throwable;)V", "")]
		public unsafe RateLimitException (string message, string param, string requestId, global::Java.Lang.Integer statusCode, global::Java.Lang.Throwable e)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			IntPtr native_param = JNIEnv.NewString (param);
			IntPtr native_requestId = JNIEnv.NewString (requestId);
			try {
				// Slot order must match the signature: message, param, requestId, statusCode,
				// cause. Reordering would pass values into the wrong Java parameters.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_message);
				__args [1] = new JValue (native_param);
				__args [2] = new JValue (native_requestId);
				__args [3] = new JValue (statusCode);
				__args [4] = new JValue (e);
				// A managed subclass gets its Java object from its own Java class, found by
				// signature, so the cached ID below is skipped.
				if (GetType () != typeof (RateLimitException)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/Throwable;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/Throwable;)V", __args);
					return;
				}

				// The constructor ID is fetched once and reused by later constructions of this
				// exact type.
				if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/Throwable;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Throwable_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Throwable_, __args);
			} finally {
				// Releases the three local string references whether or not construction succeeds.
				// The Integer and the Throwable were not created here and are not freed.
				JNIEnv.DeleteLocalRef (native_message);
				JNIEnv.DeleteLocalRef (native_param);
				JNIEnv.DeleteLocalRef (native_requestId);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/stripe/android/exception/RateLimitException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RateLimitException); }
		}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_Ljava_lang_Throwable_;
		/// <summary>
		/// Wraps a Java object that already exists instead of creating a new one; the transfer
		/// value decides who owns the reference.
		/// </summary>
		protected RateLimitException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
