/*
 * Tells the Android runtime's type manager which managed class stands for each Java class in four
 * Stripe packages. RegisterPackages pairs each package prefix with a lookup function. When the
 * runtime meets a Java class from one of those packages, it passes the JNI class name to that
 * function. The function builds its package's mapping table on first use and resolves the matching
 * entry to a System.Type through Lookup.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		/// <summary>
		/// Prefixes and converters are matched by position, so the two arrays must keep the same
		/// length and order. A package added to one array must be added to the other at the same
		/// index.
		/// </summary>
		public static void RegisterPackages ()
		{
			global::Android.Runtime.TypeManager.RegisterPackages (
				new string[]{"com/stripe/android","com/stripe/android/exception","com/stripe/android/model","com/stripe/android/view"},
				new System.Converter<string, Type>[]{new System.Converter<string, Type>(lookup_com_stripe_android_package ),new System.Converter<string, Type>(lookup_com_stripe_android_exception_package ),new System.Converter<string, Type>(lookup_com_stripe_android_model_package ),new System.Converter<string, Type>(lookup_com_stripe_android_view_package )});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// Each entry has the form "javaName:managedName". LookupTypeMapping yields the managed
			// name for javaType, or null when the class is not listed, and then no type is
			// reported.
			var type = global::Android.Runtime.TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null)
				return null;
			// Type.GetType receives the managed name from the table and returns null if it cannot
			// load it.
			return Type.GetType (type);
		}

		/// <summary>
		/// Built lazily on the first lookup and reused for every later call.
		/// </summary>
		static string[] package_com_stripe_android_mappings;
		static Type lookup_com_stripe_android_package (string klass)
		{
			// For example, klass "com/stripe/android/Stripe" matches the entry whose managed name
			// is Stripe.Android.Stripe.
			if (package_com_stripe_android_mappings == null) {
				// Java nested classes are written with '$' (PaymentSessionConfig$Builder), and
				// their managed names use '/' for the nesting (PaymentSessionConfig/Builder).
				package_com_stripe_android_mappings = new string[]{
					"com/stripe/android/BuildConfig:Stripe.Android.BuildConfig",
					"com/stripe/android/CardUtils:Stripe.Android.CardUtils",
					"com/stripe/android/CustomerSession:Stripe.Android.CustomerSession",
					"com/stripe/android/PaymentConfiguration:Stripe.Android.PaymentConfiguration",
					"com/stripe/android/PaymentSession:Stripe.Android.PaymentSession",
					"com/stripe/android/PaymentSessionConfig:Stripe.Android.PaymentSessionConfig",
					"com/stripe/android/PaymentSessionConfig$Builder:Stripe.Android.PaymentSessionConfig/Builder",
					"com/stripe/android/PaymentSessionData:Stripe.Android.PaymentSessionData",
					"com/stripe/android/RequestOptions:Stripe.Android.RequestOptions",
					"com/stripe/android/RequestOptions$RequestOptionsBuilder:Stripe.Android.RequestOptions/RequestOptionsBuilder",
					"com/stripe/android/Stripe:Stripe.Android.Stripe",
					"com/stripe/android/StripeNetworkUtils:Stripe.Android.StripeNetworkUtils",
					"com/stripe/android/StripeTextUtils:Stripe.Android.StripeTextUtils",
				};
			}
			// A class of this package that is not in the table yields null.
			return Lookup (package_com_stripe_android_mappings, klass);
		}

		static string[] package_com_stripe_android_exception_mappings;
		static Type lookup_com_stripe_android_exception_package (string klass)
		{
			if (package_com_stripe_android_exception_mappings == null) {
				// Includes the abstract StripeException as well as each of its subclasses.
				package_com_stripe_android_exception_mappings = new string[]{
					"com/stripe/android/exception/APIConnectionException:Stripe.Android.Exception.APIConnectionException",
					"com/stripe/android/exception/APIException:Stripe.Android.Exception.APIException",
					"com/stripe/android/exception/AuthenticationException:Stripe.Android.Exception.AuthenticationException",
					"com/stripe/android/exception/CardException:Stripe.Android.Exception.CardException",
					"com/stripe/android/exception/InvalidRequestException:Stripe.Android.Exception.InvalidRequestException",
					"com/stripe/android/exception/PermissionException:Stripe.Android.Exception.PermissionException",
					"com/stripe/android/exception/RateLimitException:Stripe.Android.Exception.RateLimitException",
					"com/stripe/android/exception/StripeException:Stripe.Android.Exception.StripeException",
				};
			}
			// For example, "com/stripe/android/exception/RateLimitException" resolves to
			// Stripe.Android.Exception.RateLimitException.
			return Lookup (package_com_stripe_android_exception_mappings, klass);
		}

		static string[] package_com_stripe_android_model_mappings;
		static Type lookup_com_stripe_android_model_package (string klass)
		{
			if (package_com_stripe_android_model_mappings == null) {
				// Model types, with the nested builders Address$Builder and Card$Builder following
				// the same '$' to '/' naming.
				package_com_stripe_android_model_mappings = new string[]{
					"com/stripe/android/model/Address:Stripe.Android.Model.Address",
					"com/stripe/android/model/Address$Builder:Stripe.Android.Model.Address/Builder",
					"com/stripe/android/model/BankAccount:Stripe.Android.Model.BankAccount",
					"com/stripe/android/model/Card:Stripe.Android.Model.Card",
					"com/stripe/android/model/Card$Builder:Stripe.Android.Model.Card/Builder",
					"com/stripe/android/model/Customer:Stripe.Android.Model.Customer",
					"com/stripe/android/model/CustomerSource:Stripe.Android.Model.CustomerSource",
					"com/stripe/android/model/ShippingInformation:Stripe.Android.Model.ShippingInformation",
					"com/stripe/android/model/ShippingMethod:Stripe.Android.Model.ShippingMethod",
					"com/stripe/android/model/Source:Stripe.Android.Model.Source",
					"com/stripe/android/model/SourceCardData:Stripe.Android.Model.SourceCardData",
					"com/stripe/android/model/SourceCodeVerification:Stripe.Android.Model.SourceCodeVerification",
					"com/stripe/android/model/SourceOwner:Stripe.Android.Model.SourceOwner",
					"com/stripe/android/model/SourceParams:Stripe.Android.Model.SourceParams",
					"com/stripe/android/model/SourceReceiver:Stripe.Android.Model.SourceReceiver",
					"com/stripe/android/model/SourceRedirect:Stripe.Android.Model.SourceRedirect",
					"com/stripe/android/model/SourceSepaDebitData:Stripe.Android.Model.SourceSepaDebitData",
					"com/stripe/android/model/StripeJsonModel:Stripe.Android.Model.StripeJsonModel",
					"com/stripe/android/model/StripeSourceTypeModel:Stripe.Android.Model.StripeSourceTypeModel",
					"com/stripe/android/model/Token:Stripe.Android.Model.Token",
				};
			}
			// Same lookup path as the other packages.
			return Lookup (package_com_stripe_android_model_mappings, klass);
		}

		static string[] package_com_stripe_android_view_mappings;
		static Type lookup_com_stripe_android_view_package (string klass)
		{
			if (package_com_stripe_android_view_mappings == null) {
				// View package: activities, widgets and the nested
				// CardInputWidget$PlacementParameters class.
				package_com_stripe_android_view_mappings = new string[]{
					"com/stripe/android/view/AddSourceActivity:Stripe.Android.View.AddSourceActivity",
					"com/stripe/android/view/CardInputWidget:Stripe.Android.View.CardInputWidget",
					"com/stripe/android/view/CardInputWidget$PlacementParameters:Stripe.Android.View.CardInputWidget/PlacementParameters",
					"com/stripe/android/view/CardMultilineWidget:Stripe.Android.View.CardMultilineWidget",
					"com/stripe/android/view/CardNumberEditText:Stripe.Android.View.CardNumberEditText",
					"com/stripe/android/view/CountryAutoCompleteTextView:Stripe.Android.View.CountryAutoCompleteTextView",
					"com/stripe/android/view/ExpiryDateEditText:Stripe.Android.View.ExpiryDateEditText",
					"com/stripe/android/view/IconTextInputLayout:Stripe.Android.View.IconTextInputLayout",
					"com/stripe/android/view/LockableHorizontalScrollView:Stripe.Android.View.LockableHorizontalScrollView",
					"com/stripe/android/view/MaskedCardView:Stripe.Android.View.MaskedCardView",
					"com/stripe/android/view/PaymentFlowActivity:Stripe.Android.View.PaymentFlowActivity",
					"com/stripe/android/view/PaymentMethodsActivity:Stripe.Android.View.PaymentMethodsActivity",
					"com/stripe/android/view/PaymentUtils:Stripe.Android.View.PaymentUtils",
					"com/stripe/android/view/SelectShippingMethodWidget:Stripe.Android.View.SelectShippingMethodWidget",
					"com/stripe/android/view/ShippingInfoWidget:Stripe.Android.View.ShippingInfoWidget",
					"com/stripe/android/view/StripeActivity:Stripe.Android.View.StripeActivity",
					"com/stripe/android/view/StripeEditText:Stripe.Android.View.StripeEditText",
				};
			}
			// Returns null for any class outside this table.
			return Lookup (package_com_stripe_android_view_mappings, klass);
		}
	}
}
