/*
 * Lets C# code use two Java classes, ProductBuilder and TransactionBuilder, through managed peer
 * objects, and lets Java reach C# overrides of their methods. A call from C# converts each string
 * to a JNI local reference and packs the arguments, in signature order, into a stack array. It
 * then invokes the Java method by its "name.signature" key through the static _members table,
 * wraps any returned object and deletes the string references. A call from Java goes the other
 * way: a handler getter lazily builds a delegate around an n_ method, which finds the managed
 * peer, converts the strings and calls the virtual C# method. Each ProductBuilder add method
 * returns a ProductBuilder, so another call can be made on the result, and ToJSON returns an
 * org.json JSONObject.
 */
using System;
using Android.Runtime;
using Android.OS;
using Android.App;
using Android.Util;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.Interop;
using System.Runtime.CompilerServices;

namespace Com.Tormemex.Android.Sdk {

	[global::Android.Runtime.Register ("com/tormemex/android/sdk/ProductBuilder", DoNotGenerateAcw=true)]
	public class ProductBuilder : global::Java.Lang.Object {

		/// <summary>
		/// Cached delegate for Java-to-managed calls of addItem; it stays null until the handler
		/// getter first runs and is then reused.
		/// </summary>
		static Delegate cb_addItem_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on AddItem, so the runtime can
		/// route Java calls of addItem to a C# override; creating the delegate once avoids building
		/// a new wrapper on every lookup.
		/// </summary>
		static Delegate GetAddItem_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_addItem_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_addItem_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddItem_Ljava_lang_String_Ljava_lang_String_I);
			return cb_addItem_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Entry point when Java calls addItem on an object whose C# class overrides AddItem: it
		/// resolves the peer, converts both jstring handles to C# strings, passes the int
		/// unchanged, and returns the result as a local reference for the Java caller.
		/// </summary>
		static IntPtr n_AddItem_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_itemName, IntPtr native_itemType, int itemAmount)
		{
			// DoNotTransfer because the handle belongs to the JNI frame of this call; taking
			// ownership would release a reference Java still holds.
			global::Com.Tormemex.Android.Sdk.ProductBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ProductBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string itemName = JNIEnv.GetString (native_itemName, JniHandleOwnership.DoNotTransfer);
			string itemType = JNIEnv.GetString (native_itemType, JniHandleOwnership.DoNotTransfer);
			global::Com.Tormemex.Android.Sdk.ProductBuilder __ret = __this.AddItem (itemName, itemType, itemAmount);
			// A local reference is returned because JNI frees locals of a native call when it
			// returns to Java.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static Delegate cb_addRealCurrency_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetAddRealCurrency_Ljava_lang_String_IHandler ()
		{
			if (cb_addRealCurrency_Ljava_lang_String_I == null)
				cb_addRealCurrency_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddRealCurrency_Ljava_lang_String_I);
			return cb_addRealCurrency_Ljava_lang_String_I;
		}

		/// <summary>
		/// Same path as n_AddItem, but with one string and one int.
		/// </summary>
		static IntPtr n_AddRealCurrency_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_currencyType, int currencyAmount)
		{
			global::Com.Tormemex.Android.Sdk.ProductBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ProductBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string currencyType = JNIEnv.GetString (native_currencyType, JniHandleOwnership.DoNotTransfer);
			global::Com.Tormemex.Android.Sdk.ProductBuilder __ret = __this.AddRealCurrency (currencyType, currencyAmount);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static Delegate cb_addVirtualCurrency_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetAddVirtualCurrency_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_addVirtualCurrency_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_addVirtualCurrency_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_AddVirtualCurrency_Ljava_lang_String_Ljava_lang_String_I);
			return cb_addVirtualCurrency_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Same path as n_AddItem: the two strings are converted in the order currencyName,
		/// currencyType before the managed call.
		/// </summary>
		static IntPtr n_AddVirtualCurrency_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_currencyName, IntPtr native_currencyType, int currencyAmount)
		{
			global::Com.Tormemex.Android.Sdk.ProductBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ProductBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string currencyName = JNIEnv.GetString (native_currencyName, JniHandleOwnership.DoNotTransfer);
			string currencyType = JNIEnv.GetString (native_currencyType, JniHandleOwnership.DoNotTransfer);
			global::Com.Tormemex.Android.Sdk.ProductBuilder __ret = __this.AddVirtualCurrency (currencyName, currencyType, currencyAmount);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static Delegate cb_toJSON;
#pragma warning disable 0169
		static Delegate GetToJSONHandler ()
		{
			if (cb_toJSON == null)
				cb_toJSON = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToJSON);
			return cb_toJSON;
		}

		/// <summary>
		/// No arguments to convert; the JSONObject from the managed ToJSON goes back to Java as a
		/// local reference.
		/// </summary>
		static IntPtr n_ToJSON (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tormemex.Android.Sdk.ProductBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ProductBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToJSON ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to the Java no-argument constructor, signature "()V".
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ProductBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance already backs this object, for example when
			// the runtime wraps an object Java created; creating another would leave two Java
			// objects for one peer.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() rather than the fixed class lets a C# subclass get an instance of its own
			// Java class; the handle is set before FinishCreateInstance runs the Java constructor,
			// so callbacks made during construction can find this peer.
			JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Used to wrap an existing Java object; transfer tells the base whether this peer takes
		/// over javaReference or must leave it to its owner.
		/// </summary>
		protected ProductBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Lookup table for the Java class and its method IDs; the class name must match the Java
		/// class exactly, and every call below finds its method by a "name.signature" string
		/// through it.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/tormemex/android/sdk/ProductBuilder", typeof (ProductBuilder));

		/// <summary>
		/// The JNI class handle for the bound Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The signature string in Register and the key passed to InvokeVirtualObjectMethod must
		/// stay identical, or the method lookup fails.
		/// </summary>
		[Register ("addItem", "(Ljava/lang/String;Ljava/lang/String;I)Lcom/tormemex/android/sdk/ProductBuilder;", "GetAddItem_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe global::Com.Tormemex.Android.Sdk.ProductBuilder AddItem (string itemName, string itemType, int itemAmount)
		{
			// NewString makes JNI local references that must be freed; the finally block deletes
			// both even when the Java call throws.
			IntPtr native_itemName = JNIEnv.NewString (itemName);
			IntPtr native_itemType = JNIEnv.NewString (itemType);
			try {
				// Slots follow the Java signature (String, String, int): slot 0 is itemName, slot
				// 1 itemType, slot 2 itemAmount; reordering them passes values to the wrong
				// parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_itemName);
				__args [1] = new JniArgumentValue (native_itemType);
				__args [2] = new JniArgumentValue (itemAmount);
				// Virtual dispatch, so an override in a Java subclass runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addItem.(Ljava/lang/String;Ljava/lang/String;I)Lcom/tormemex/android/sdk/ProductBuilder;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, so no
				// separate delete is needed for it.
				return global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ProductBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_itemName);
				JNIEnv.DeleteLocalRef (native_itemType);
			}
		}

		/// <summary>
		/// Same call path as AddItem with one string: slot 0 is currencyType, slot 1
		/// currencyAmount.
		/// </summary>
		[Register ("addRealCurrency", "(Ljava/lang/String;I)Lcom/tormemex/android/sdk/ProductBuilder;", "GetAddRealCurrency_Ljava_lang_String_IHandler")]
		public virtual unsafe global::Com.Tormemex.Android.Sdk.ProductBuilder AddRealCurrency (string currencyType, int currencyAmount)
		{
			IntPtr native_currencyType = JNIEnv.NewString (currencyType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_currencyType);
				__args [1] = new JniArgumentValue (currencyAmount);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addRealCurrency.(Ljava/lang/String;I)Lcom/tormemex/android/sdk/ProductBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ProductBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_currencyType);
			}
		}

		/// <summary>
		/// Same call path as AddItem: slots are currencyName, currencyType, currencyAmount, in that
		/// order.
		/// </summary>
		[Register ("addVirtualCurrency", "(Ljava/lang/String;Ljava/lang/String;I)Lcom/tormemex/android/sdk/ProductBuilder;", "GetAddVirtualCurrency_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe global::Com.Tormemex.Android.Sdk.ProductBuilder AddVirtualCurrency (string currencyName, string currencyType, int currencyAmount)
		{
			IntPtr native_currencyName = JNIEnv.NewString (currencyName);
			IntPtr native_currencyType = JNIEnv.NewString (currencyType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_currencyName);
				__args [1] = new JniArgumentValue (native_currencyType);
				__args [2] = new JniArgumentValue (currencyAmount);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addVirtualCurrency.(Ljava/lang/String;Ljava/lang/String;I)Lcom/tormemex/android/sdk/ProductBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.ProductBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_currencyName);
				JNIEnv.DeleteLocalRef (native_currencyType);
			}
		}

		[Register ("toJSON", "()Lorg/json/JSONObject;", "GetToJSONHandler")]
		public virtual unsafe global::Org.Json.JSONObject ToJSON ()
		{
			// ToJSON takes no arguments, so the argument pointer is null and the finally block has
			// nothing to free.
			const string __id = "toJSON.()Lorg/json/JSONObject;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this binding's Java class handle and, below, its managed
		/// type, which it uses when deciding how to dispatch calls on this instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}

namespace Com.Tormemex.Android.Sdk {
    /// <summary>
    /// Has no public constructor, so new instances come only from subclasses or from wrapping an
    /// existing Java object.
    /// </summary>
    [global::Android.Runtime.Register ("com/tormemex/android/sdk/TransactionBuilder", DoNotGenerateAcw=true)]
    public class TransactionBuilder : global::Java.Lang.Object {

		/// <summary>
		/// An Action rather than a Func because the Java method returns void.
		/// </summary>
		static Delegate cb_buyVirtualCurrency_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetBuyVirtualCurrency_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler ()
		{
			if (cb_buyVirtualCurrency_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ILjava_lang_String_ == null)
				cb_buyVirtualCurrency_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, int, IntPtr>) n_BuyVirtualCurrency_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ILjava_lang_String_);
			return cb_buyVirtualCurrency_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the five jstring handles, passes the two ints straight through, and calls the
		/// managed BuyVirtualCurrency; nothing is returned to Java.
		/// </summary>
		static void n_BuyVirtualCurrency_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transactionName, IntPtr native_realCurrencyType, int realCurrencyAmount, IntPtr native_virtualCurrencyName, IntPtr native_virtualCurrencyType, int virtualCurrencyAmount, IntPtr native_transactionReceipt)
		{
			global::Com.Tormemex.Android.Sdk.TransactionBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Tormemex.Android.Sdk.TransactionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string transactionName = JNIEnv.GetString (native_transactionName, JniHandleOwnership.DoNotTransfer);
			string realCurrencyType = JNIEnv.GetString (native_realCurrencyType, JniHandleOwnership.DoNotTransfer);
			string virtualCurrencyName = JNIEnv.GetString (native_virtualCurrencyName, JniHandleOwnership.DoNotTransfer);
			string virtualCurrencyType = JNIEnv.GetString (native_virtualCurrencyType, JniHandleOwnership.DoNotTransfer);
			string transactionReceipt = JNIEnv.GetString (native_transactionReceipt, JniHandleOwnership.DoNotTransfer);
			__this.BuyVirtualCurrency (transactionName, realCurrencyType, realCurrencyAmount, virtualCurrencyName, virtualCurrencyType, virtualCurrencyAmount, transactionReceipt);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected, so only a subclass can create a new Java instance; the steps match the
		/// ProductBuilder constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		protected unsafe TransactionBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		protected TransactionBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Lookup table for this class, used the same way as ProductBuilder's.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/tormemex/android/sdk/TransactionBuilder", typeof (TransactionBuilder));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Register signature, ending in V for void, must match the key used in the invoke call
		/// below.
		/// </summary>
		[Register ("buyVirtualCurrency", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "GetBuyVirtualCurrency_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler")]
		public virtual unsafe void BuyVirtualCurrency (string transactionName, string realCurrencyType, int realCurrencyAmount, string virtualCurrencyName, string virtualCurrencyType, int virtualCurrencyAmount, string transactionReceipt)
		{
			IntPtr native_transactionName = JNIEnv.NewString (transactionName);
			IntPtr native_realCurrencyType = JNIEnv.NewString (realCurrencyType);
			IntPtr native_virtualCurrencyName = JNIEnv.NewString (virtualCurrencyName);
			IntPtr native_virtualCurrencyType = JNIEnv.NewString (virtualCurrencyType);
			IntPtr native_transactionReceipt = JNIEnv.NewString (transactionReceipt);
			try {
				// Seven slots in Java signature order (String, String, int, String, String, int,
				// String): slot 2 holds realCurrencyAmount and slot 5 virtualCurrencyAmount, so
				// the two ints must not be swapped.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_transactionName);
				__args [1] = new JniArgumentValue (native_realCurrencyType);
				__args [2] = new JniArgumentValue (realCurrencyAmount);
				__args [3] = new JniArgumentValue (native_virtualCurrencyName);
				__args [4] = new JniArgumentValue (native_virtualCurrencyType);
				__args [5] = new JniArgumentValue (virtualCurrencyAmount);
				__args [6] = new JniArgumentValue (native_transactionReceipt);
				// The void variant of the invoke, since there is no result to wrap.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("buyVirtualCurrency.(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", this, __args);
			} finally {
				// Each of the five local references is released here, whether or not the Java call
				// threw.
				JNIEnv.DeleteLocalRef (native_transactionName);
				JNIEnv.DeleteLocalRef (native_realCurrencyType);
				JNIEnv.DeleteLocalRef (native_virtualCurrencyName);
				JNIEnv.DeleteLocalRef (native_virtualCurrencyType);
				JNIEnv.DeleteLocalRef (native_transactionReceipt);
			}
		}

		/// <summary>
		/// Same role as in ProductBuilder, for this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

    }
}
