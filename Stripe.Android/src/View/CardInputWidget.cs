/*
 * Wraps the Java widget class com/stripe/android/view/CardInputWidget as a managed LinearLayout
 * subclass, so .NET code can create it, read the entered card, clear it, prefill the number, CVC
 * and expiry, and subscribe to its listener callbacks. Each Java method has three parts: a cached
 * JNI method ID, a public managed member that calls it through JNIEnv, and a static n_ callback
 * with a lazily built delegate that lets Java call managed overrides in subclasses. The five
 * events share one listener implementor, kept in a weak reference and installed or detached
 * through SetCardInputListener. The nested types wrap the DimensionOverrideSettings interface with
 * an invoker that calls any Java implementation, and expose PlacementParameters as a peer built
 * only from existing Java handles.
 */
using System;
using Android.Runtime;

namespace Stripe.Android.View
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']"
	[global::Android.Runtime.Register ("com/stripe/android/view/CardInputWidget", DoNotGenerateAcw=true)]
	public class CardInputWidget : global::Android.Widget.LinearLayout {
		/// <summary>
		/// Cache slot that JNIEnv.FindClass fills through its ref parameter, so the class lookup by
		/// name happens once and later reads of class_ref reuse the stored reference.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Used for every method-ID lookup in this class and returned as ThresholdClass, so all
		/// calls resolve against the Java CardInputWidget class itself.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/stripe/android/view/CardInputWidget", ref java_class_handle);
			}
		}

		/// <summary>
		/// Each member compares GetType() with ThresholdType. When a managed subclass exists, the
		/// call goes nonvirtually to this class, so the Java implementation runs instead of
		/// dispatching back into the subclass override and looping through the n_ callbacks.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CardInputWidget); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java instance that already exists. It binds the given
		/// handle and does not construct a new Java object.
		/// </summary>
		protected CardInputWidget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java (Context) constructor, looked up once and then reused.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/constructor[@name='CardInputWidget' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CardInputWidget (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes a zero handle. A non-zero Handle here means a Java-side
			// instance already activated this peer, so creating a second Java object would orphan
			// it.
			if (Handle != IntPtr.Zero)
				return;

			// The argument block lives on the stack and is only valid for the calls made inside
			// this constructor.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// For a managed subclass, the Java instance is created from the subclass's own Java
			// type, found by signature. The class_ref path would construct a plain CardInputWidget
			// whose methods could never reach the subclass's overrides.
			if (GetType () != typeof (CardInputWidget)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split in two: SetHandle binds the allocated object to this peer
				// before FinishCreateInstance runs the Java constructor, so callbacks made from
				// inside that constructor already find the managed object.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				return;
			}

			// The method ID is looked up lazily on first use of this constructor and cached in the
			// static field for later instances.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Method ID for the (Context, AttributeSet) constructor, the form layout inflation uses;
		/// cached after first lookup.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/constructor[@name='CardInputWidget' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe CardInputWidget (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the one-argument constructor: an already-bound handle means the Java
			// object exists.
			if (Handle != IntPtr.Zero)
				return;

			// Two slots, in the Java parameter order: context first, then attrs.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			// Subclass path again creates the subclass's Java type by signature so its overrides
			// stay reachable from Java.
			if (GetType () != typeof (CardInputWidget)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
				return;
			}

			// Looked up once, on the first direct construction of this exact type with attributes.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
		}

		/// <summary>
		/// Method ID for the three-argument constructor that also takes a default style attribute.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/constructor[@name='CardInputWidget' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe CardInputWidget (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance is already bound, as in the other constructors.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (context);
			__args [1] = new JValue (attrs);
			// The int goes across as a primitive JValue, so unlike object arguments there is no
			// reference to release.
			__args [2] = new JValue (defStyleAttr);
			// Subclass instances take the signature-based path, as in the other two constructors.
			if (GetType () != typeof (CardInputWidget)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
				return;
			}

			// Cached on first use, like the other constructor IDs.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
		}

		/// <summary>
		/// Holds the delegate built by GetGetCardHandler, so Java is always handed the same
		/// instance and that instance stays referenced.
		/// </summary>
		static Delegate cb_getCard;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Card getter; the runtime calls it when it
		/// registers native methods for a managed subclass, and the delegate wraps n_GetCard.
		/// </summary>
		static Delegate GetGetCardHandler ()
		{
			if (cb_getCard == null)
				cb_getCard = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCard);
			return cb_getCard;
		}

		/// <summary>
		/// Java-to-managed entry for getCard. It finds the existing peer without taking ownership
		/// of the handle, reads Card so a subclass override runs, and hands Java a local JNI
		/// reference to the result.
		/// </summary>
		static IntPtr n_GetCard (IntPtr jnienv, IntPtr native__this)
		{
			global::Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Card);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getCard, filled on the first read of Card.
		/// </summary>
		static IntPtr id_getCard;
		/// <summary>
		/// Each read asks the Java widget for its current card, and the returned Java object gets a
		/// managed wrapper.
		/// </summary>
		public virtual unsafe global::Stripe.Android.Model.Card Card {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='getCard' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCard", "()Lcom/stripe/android/model/Card;", "GetGetCardHandler")]
			get {
				if (id_getCard == IntPtr.Zero)
					id_getCard = JNIEnv.GetMethodID (class_ref, "getCard", "()Lcom/stripe/android/model/Card;");
				// TransferLocalRef lets the wrapper take over the local reference returned by the
				// call. On the subclass branch the method ID is fetched from ThresholdClass on
				// every read rather than cached.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Stripe.Android.Model.Card> (JNIEnv.CallObjectMethod (Handle, id_getCard), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Stripe.Android.Model.Card> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCard", "()Lcom/stripe/android/model/Card;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for n_Clear, built once by GetClearHandler.
		/// </summary>
		static Delegate cb_clear;
#pragma warning disable 0169
		/// <summary>
		/// Referenced from the Register attribute on Clear, so Java calls into managed code go
		/// through n_Clear.
		/// </summary>
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Resolves the managed peer and calls Clear, so an override in a subclass handles the
		/// Java-side call.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for clear, filled on the first call.
		/// </summary>
		static IntPtr id_clear;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='clear' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			// Clear takes no arguments, so no JValue block is built; the type check chooses
			// between a virtual and a nonvirtual call, as in the other members.
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_clear);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
		}

		/// <summary>
		/// Cached delegate for the listener setter callback.
		/// </summary>
		static Delegate cb_setCardInputListener_Lcom_stripe_android_view_CardInputListener_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of SetCardInputListener; builds the delegate once and
		/// then returns the cached one.
		/// </summary>
		static Delegate GetSetCardInputListener_Lcom_stripe_android_view_CardInputListener_Handler ()
		{
			if (cb_setCardInputListener_Lcom_stripe_android_view_CardInputListener_ == null)
				cb_setCardInputListener_Lcom_stripe_android_view_CardInputListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardInputListener_Lcom_stripe_android_view_CardInputListener_);
			return cb_setCardInputListener_Lcom_stripe_android_view_CardInputListener_;
		}

		/// <summary>
		/// Java-to-managed path for setCardInputListener. Both handles are wrapped without
		/// ownership, because Java keeps its own references for the duration of the call.
		/// </summary>
		static void n_SetCardInputListener_Lcom_stripe_android_view_CardInputListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Stripe.Android.View.ICardInputListener listener = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.ICardInputListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetCardInputListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setCardInputListener, filled on the first call.
		/// </summary>
		static IntPtr id_setCardInputListener_Lcom_stripe_android_view_CardInputListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='setCardInputListener' and count(parameter)=1 and parameter[1][@type='com.stripe.android.view.CardInputListener']]"
		[global::Android.Runtime.Register ("setCardInputListener", "(Lcom/stripe/android/view/CardInputListener;)V", "GetSetCardInputListener_Lcom_stripe_android_view_CardInputListener_Handler")]
		public virtual unsafe void SetCardInputListener (global::Stripe.Android.View.ICardInputListener listener)
		{
			if (id_setCardInputListener_Lcom_stripe_android_view_CardInputListener_ == IntPtr.Zero)
				id_setCardInputListener_Lcom_stripe_android_view_CardInputListener_ = JNIEnv.GetMethodID (class_ref, "setCardInputListener", "(Lcom/stripe/android/view/CardInputListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The JValue carries the listener's Java handle; a managed implementation passes the
			// handle of its Java peer.
			__args [0] = new JValue (listener);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setCardInputListener_Lcom_stripe_android_view_CardInputListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCardInputListener", "(Lcom/stripe/android/view/CardInputListener;)V"), __args);
		}

		/// <summary>
		/// Shared by all five events through ref. When the reference is empty or its target has
		/// been collected, AddEventHandler builds a new implementor with
		/// __CreateICardInputListenerImplementor and installs it with SetCardInputListener. A weak
		/// reference does not keep the implementor alive by itself.
		/// </summary>
		WeakReference weak_implementor_SetCardInputListener;

		/// <summary>
		/// Adding a handler reuses the live implementor when there is one and appends to its
		/// OnCardCompleteHandler; a new implementor is created and installed only when none is
		/// alive.
		/// </summary>
		public event EventHandler CardComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Stripe.Android.View.ICardInputListener, global::Stripe.Android.View.ICardInputListenerImplementor>(
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						(__h) => __h.OnCardCompleteHandler += value);
			}
			// Removing a handler takes it off the implementor, and SetCardInputListener(null) runs
			// once __IsEmpty reports no handlers left. With handlers on both CardComplete and
			// CvcComplete, removing the CardComplete one leaves the listener installed while
			// __IsEmpty still sees the other handler.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Stripe.Android.View.ICardInputListener, global::Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						(__v) => SetCardInputListener (null),
						(__h) => __h.OnCardCompleteHandler -= value);
			}
		}

		/// <summary>
		/// Same shared implementor as CardComplete; this adds to OnCvcCompleteHandler.
		/// </summary>
		public event EventHandler CvcComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Stripe.Android.View.ICardInputListener, global::Stripe.Android.View.ICardInputListenerImplementor>(
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						(__h) => __h.OnCvcCompleteHandler += value);
			}
			// Detaches the Java listener only when __IsEmpty finds the shared implementor empty
			// after this removal.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Stripe.Android.View.ICardInputListener, global::Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						(__v) => SetCardInputListener (null),
						(__h) => __h.OnCvcCompleteHandler -= value);
			}
		}

		/// <summary>
		/// Subscribes through the shared implementor's OnExpirationCompleteHandler.
		/// </summary>
		public event EventHandler ExpirationComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Stripe.Android.View.ICardInputListener, global::Stripe.Android.View.ICardInputListenerImplementor>(
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						(__h) => __h.OnExpirationCompleteHandler += value);
			}
			// Same removal rule as the other events: the listener stays while any handler remains
			// on the implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Stripe.Android.View.ICardInputListener, global::Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						(__v) => SetCardInputListener (null),
						(__h) => __h.OnExpirationCompleteHandler -= value);
			}
		}

		/// <summary>
		/// Unlike the other four events, this one carries FocusChangeEventArgs, so handlers receive
		/// data from the Java focus callback.
		/// </summary>
		public event EventHandler<global::Stripe.Android.View.FocusChangeEventArgs> FocusChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Stripe.Android.View.ICardInputListener, global::Stripe.Android.View.ICardInputListenerImplementor>(
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						(__h) => __h.OnFocusChangeHandler += value);
			}
			// Removes from OnFocusChangeHandler and detaches the listener once the implementor is
			// empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Stripe.Android.View.ICardInputListener, global::Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						(__v) => SetCardInputListener (null),
						(__h) => __h.OnFocusChangeHandler -= value);
			}
		}

		/// <summary>
		/// Also shares the single implementor, adding to OnPostalCodeCompleteHandler.
		/// </summary>
		public event EventHandler PostalCodeComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Stripe.Android.View.ICardInputListener, global::Stripe.Android.View.ICardInputListenerImplementor>(
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						(__h) => __h.OnPostalCodeCompleteHandler += value);
			}
			// Same removal path; setting null clears the Java listener for all five events at
			// once.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Stripe.Android.View.ICardInputListener, global::Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						(__v) => SetCardInputListener (null),
						(__h) => __h.OnPostalCodeCompleteHandler -= value);
			}
		}

		/// <summary>
		/// Factory passed to AddEventHandler; the implementor is built with this widget as its
		/// argument.
		/// </summary>
		ICardInputListenerImplementor __CreateICardInputListenerImplementor ()
		{
			return new ICardInputListenerImplementor (this);
		}

		/// <summary>
		/// Cached delegate for the setCardNumber callback.
		/// </summary>
		static Delegate cb_setCardNumber_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced from the Register attribute on SetCardNumber; builds the delegate once.
		/// </summary>
		static Delegate GetSetCardNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setCardNumber_Ljava_lang_String_ == null)
				cb_setCardNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardNumber_Ljava_lang_String_);
			return cb_setCardNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to a managed one without deleting the caller's reference, then
		/// calls SetCardNumber so a subclass override runs.
		/// </summary>
		static void n_SetCardNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardNumber)
		{
			global::Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string cardNumber = JNIEnv.GetString (native_cardNumber, JniHandleOwnership.DoNotTransfer);
			__this.SetCardNumber (cardNumber);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setCardNumber, filled on the first call.
		/// </summary>
		static IntPtr id_setCardNumber_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='setCardNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCardNumber", "(Ljava/lang/String;)V", "GetSetCardNumber_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCardNumber (string cardNumber)
		{
			if (id_setCardNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_setCardNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCardNumber", "(Ljava/lang/String;)V");
			// NewString makes a local reference that this method owns, and the finally block
			// deletes it even if the Java call throws, so repeated calls do not pile up local
			// references.
			IntPtr native_cardNumber = JNIEnv.NewString (cardNumber);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_cardNumber);
				// The type check chooses between the virtual and the nonvirtual call, as elsewhere
				// in this class.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setCardNumber_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCardNumber", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_cardNumber);
			}
		}

		/// <summary>
		/// Cached delegate for the setCvcCode callback.
		/// </summary>
		static Delegate cb_setCvcCode_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on SetCvcCode; builds the delegate on first request.
		/// </summary>
		static Delegate GetSetCvcCode_Ljava_lang_String_Handler ()
		{
			if (cb_setCvcCode_Ljava_lang_String_ == null)
				cb_setCvcCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCvcCode_Ljava_lang_String_);
			return cb_setCvcCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps the peer and the string without taking ownership, then calls the managed
		/// SetCvcCode.
		/// </summary>
		static void n_SetCvcCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cvcCode)
		{
			global::Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string cvcCode = JNIEnv.GetString (native_cvcCode, JniHandleOwnership.DoNotTransfer);
			__this.SetCvcCode (cvcCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setCvcCode, filled on the first call.
		/// </summary>
		static IntPtr id_setCvcCode_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='setCvcCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCvcCode", "(Ljava/lang/String;)V", "GetSetCvcCode_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCvcCode (string cvcCode)
		{
			if (id_setCvcCode_Ljava_lang_String_ == IntPtr.Zero)
				id_setCvcCode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCvcCode", "(Ljava/lang/String;)V");
			// The Java copy of the CVC is a local reference released in the finally block,
			// matching SetCardNumber.
			IntPtr native_cvcCode = JNIEnv.NewString (cvcCode);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_cvcCode);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setCvcCode_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCvcCode", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_cvcCode);
			}
		}

		/// <summary>
		/// Cached delegate for the two-int setExpiryDate callback.
		/// </summary>
		static Delegate cb_setExpiryDate_II;
#pragma warning disable 0169
		/// <summary>
		/// Referenced from the Register attribute on SetExpiryDate; the delegate type takes the two
		/// ints directly.
		/// </summary>
		static Delegate GetSetExpiryDate_IIHandler ()
		{
			if (cb_setExpiryDate_II == null)
				cb_setExpiryDate_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetExpiryDate_II);
			return cb_setExpiryDate_II;
		}

		/// <summary>
		/// The ints arrive as primitives, so only the peer lookup is needed before calling the
		/// managed method.
		/// </summary>
		static void n_SetExpiryDate_II (IntPtr jnienv, IntPtr native__this, int month, int year)
		{
			global::Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetExpiryDate (month, year);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setExpiryDate, filled on the first call.
		/// </summary>
		static IntPtr id_setExpiryDate_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='setExpiryDate' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setExpiryDate", "(II)V", "GetSetExpiryDate_IIHandler")]
		public virtual unsafe void SetExpiryDate (int month, int year)
		{
			// Month and year pass to Java unchanged with no range check here; month 3 and year 27
			// arrive as 3 and 27. They are primitives, so nothing needs freeing and no try/finally
			// is used.
			if (id_setExpiryDate_II == IntPtr.Zero)
				id_setExpiryDate_II = JNIEnv.GetMethodID (class_ref, "setExpiryDate", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (month);
			__args [1] = new JValue (year);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setExpiryDate_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExpiryDate", "(II)V"), __args);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/interface[@name='CardInputWidget.DimensionOverrideSettings']"
		[global::Android.Runtime.Register ("com/stripe/android/view/CardInputWidget$DimensionOverrideSettings", "", "Stripe.Android.View.CardInputWidget/IDimensionOverrideSettingsInvoker")]
		public interface IDimensionOverrideSettings : IJavaObject {
			
			/// <summary>
			/// The Register attribute names the invoker's handler, so a managed implementation of
			/// this interface can answer Java calls to getFrameWidth.
			/// </summary>
			int FrameWidth {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/interface[@name='CardInputWidget.DimensionOverrideSettings']/method[@name='getFrameWidth' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getFrameWidth", "()I", "GetGetFrameWidthHandler:Stripe.Android.View.CardInputWidget/IDimensionOverrideSettingsInvoker, Stripe.Android")]
				get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/interface[@name='CardInputWidget.DimensionOverrideSettings']/method[@name='getPixelWidth' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.widget.EditText']]"
			[global::Android.Runtime.Register ("getPixelWidth", "(Ljava/lang/String;Landroid/widget/EditText;)I", "GetGetPixelWidth_Ljava_lang_String_Landroid_widget_EditText_Handler:Stripe.Android.View.CardInputWidget/IDimensionOverrideSettingsInvoker, Stripe.Android")]
			int GetPixelWidth (string p0, global::Android.Widget.EditText p1);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/interface[@name='CardInputWidget.DimensionOverrideSettings']"
		[global::Android.Runtime.Register ("com/stripe/android/view/CardInputWidget$DimensionOverrideSettings", DoNotGenerateAcw=true)]
		internal class IDimensionOverrideSettingsInvoker : global::Java.Lang.Object, IDimensionOverrideSettings {
			
			/// <summary>
			/// Looked up once, when the invoker type initializes; used only by Validate to check
			/// handles.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/stripe/android/view/CardInputWidget$DimensionOverrideSettings");

			/// <summary>
			/// Per-instance global reference to the runtime class of the wrapped Java object, so
			/// method IDs are looked up on the class that implements the interface.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed wrapper for a handle as the interface type, resolving through
			/// the runtime's object lookup.
			/// </summary>
			public static new IDimensionOverrideSettings GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IDimensionOverrideSettings> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle whose object does not implement
			/// the interface throws InvalidCastException before any wrapper takes ownership.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.view.CardInputWidget.DimensionOverrideSettings"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference before base disposal; the field is zeroed so a
			/// second Dispose does not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that would become invalid when the current
			/// JNI frame ends, so it is promoted to a global reference and the local one is
			/// deleted.
			/// </summary>
			public IDimensionOverrideSettingsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Returns the per-instance implementing class rather than the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IDimensionOverrideSettingsInvoker); }
			}


			/// <summary>
			/// Cached delegate for the getFrameWidth callback.
			/// </summary>
			static Delegate cb_getFrameWidth;
#pragma warning disable 0169
			/// <summary>
			/// Named in the interface's Register attribute; builds the delegate once.
			/// </summary>
			static Delegate GetGetFrameWidthHandler ()
			{
				if (cb_getFrameWidth == null)
					cb_getFrameWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrameWidth);
				return cb_getFrameWidth;
			}

			/// <summary>
			/// Java-to-managed path: resolves the managed implementation and returns its FrameWidth
			/// as a JNI int.
			/// </summary>
			static int n_GetFrameWidth (IntPtr jnienv, IntPtr native__this)
			{
				global::Stripe.Android.View.CardInputWidget.IDimensionOverrideSettings __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.CardInputWidget.IDimensionOverrideSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.FrameWidth;
			}
#pragma warning restore 0169

			/// <summary>
			/// Kept per instance rather than static, because it is looked up on this instance's
			/// class_ref, and different wrapped objects can have different implementing classes.
			/// </summary>
			IntPtr id_getFrameWidth;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/interface[@name='CardInputWidget.DimensionOverrideSettings']/method[@name='getFrameWidth' and count(parameter)=0]"
			public unsafe int FrameWidth {
				// The call is always virtual: this invoker only forwards to the Java object's own
				// implementation.
				get {
					if (id_getFrameWidth == IntPtr.Zero)
						id_getFrameWidth = JNIEnv.GetMethodID (class_ref, "getFrameWidth", "()I");
					return JNIEnv.CallIntMethod (Handle, id_getFrameWidth);
				}
			}

			/// <summary>
			/// Cached delegate for the getPixelWidth callback.
			/// </summary>
			static Delegate cb_getPixelWidth_Ljava_lang_String_Landroid_widget_EditText_;
#pragma warning disable 0169
			/// <summary>
			/// Named in the interface's Register attribute for GetPixelWidth.
			/// </summary>
			static Delegate GetGetPixelWidth_Ljava_lang_String_Landroid_widget_EditText_Handler ()
			{
				if (cb_getPixelWidth_Ljava_lang_String_Landroid_widget_EditText_ == null)
					cb_getPixelWidth_Ljava_lang_String_Landroid_widget_EditText_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_GetPixelWidth_Ljava_lang_String_Landroid_widget_EditText_);
				return cb_getPixelWidth_Ljava_lang_String_Landroid_widget_EditText_;
			}

			/// <summary>
			/// Wraps the string and the EditText without taking ownership of either handle, then
			/// returns the managed implementation's result to Java.
			/// </summary>
			static int n_GetPixelWidth_Ljava_lang_String_Landroid_widget_EditText_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Stripe.Android.View.CardInputWidget.IDimensionOverrideSettings __this = global::Java.Lang.Object.GetObject<global::Stripe.Android.View.CardInputWidget.IDimensionOverrideSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Widget.EditText p1 = global::Java.Lang.Object.GetObject<global::Android.Widget.EditText> (native_p1, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.GetPixelWidth (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID, for the same reason as id_getFrameWidth.
			/// </summary>
			IntPtr id_getPixelWidth_Ljava_lang_String_Landroid_widget_EditText_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/interface[@name='CardInputWidget.DimensionOverrideSettings']/method[@name='getPixelWidth' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.widget.EditText']]"
			public unsafe int GetPixelWidth (string p0, global::Android.Widget.EditText p1)
			{
				if (id_getPixelWidth_Ljava_lang_String_Landroid_widget_EditText_ == IntPtr.Zero)
					id_getPixelWidth_Ljava_lang_String_Landroid_widget_EditText_ = JNIEnv.GetMethodID (class_ref, "getPixelWidth", "(Ljava/lang/String;Landroid/widget/EditText;)I");
				// The Java string made for p0 is a local reference; it is deleted after the call
				// returns, while p1 passes its existing handle and needs no release.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				int __ret = JNIEnv.CallIntMethod (Handle, id_getPixelWidth_Ljava_lang_String_Landroid_widget_EditText_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget.PlacementParameters']"
		[global::Android.Runtime.Register ("com/stripe/android/view/CardInputWidget$PlacementParameters", DoNotGenerateAcw=true)]
		public class PlacementParameters : global::Java.Lang.Object {
			/// <summary>
			/// Cached class reference for the nested PlacementParameters type, filled by FindClass
			/// on first use.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/stripe/android/view/CardInputWidget$PlacementParameters", ref java_class_handle);
				}
			}

			/// <summary>
			/// Like the outer class, the threshold is this nested Java class itself.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (PlacementParameters); }
			}

			/// <summary>
			/// The only constructor, and it is protected, so managed code gets PlacementParameters
			/// instances only by wrapping handles that come from Java.
			/// </summary>
			protected PlacementParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
