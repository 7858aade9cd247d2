/*
 * Managed wrapper for the Java PermissionException, bound as a subtype of AuthenticationException.
 * Its public constructor turns the message and request ID into JNI strings and packs them with the
 * status code into three JValues. The Java constructor then builds the object, and this instance
 * takes ownership of the resulting handle. The class reference and constructor ID are looked up
 * once and then kept in static fields.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Stripe.Android.Exception
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='PermissionException']"
	[Register ("com/stripe/android/exception/PermissionException", DoNotGenerateAcw=true)]
	public class PermissionException : AuthenticationException {

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='PermissionException']/constructor[@name='PermissionException' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Integer']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;)V", "")]
		public unsafe PermissionException (string message, string requestId, global::Java.Lang.Integer statusCode)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that is already bound to a Java object is left as it is, so no second Java
			// instance gets created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			IntPtr native_requestId = JNIEnv.NewString (requestId);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_message);
				__args [1] = new JValue (native_requestId);
				__args [2] = new JValue (statusCode);
				// For a managed subclass, the object is built from that subclass's own Java class
				// by signature, not with this class's cached constructor ID.
				if (GetType () != typeof (PermissionException)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_, __args);
			} finally {
				// Runs even when Java construction throws, so the two JNI strings made above are
				// released. The status code was not created here and is not deleted.
				JNIEnv.DeleteLocalRef (native_message);
				JNIEnv.DeleteLocalRef (native_requestId);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/stripe/android/exception/PermissionException", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the base which Java class and managed type this
		/// binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PermissionException); }
		}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Integer_;
		protected PermissionException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
