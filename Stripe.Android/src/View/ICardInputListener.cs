using Android.Runtime;
using System;

using Java.Lang;
using AndroidRuntime = Android.Runtime;

namespace Stripe.Android.View
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.stripe.android.view']/interface[@name='CardInputListener']"
    [Register("com/stripe/android/view/CardInputListener", "", "Stripe.Android.View.ICardInputListenerInvoker")]
    public interface ICardInputListener : IJavaObject, System.IDisposable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/interface[@name='CardInputListener']/method[@name='onCardComplete' and count(parameter)=0]"
        [Register("onCardComplete", "()V", "GetOnCardCompleteHandler:Stripe.Android.View.ICardInputListenerInvoker, Stripe.Android")]
        void OnCardComplete();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/interface[@name='CardInputListener']/method[@name='onCvcComplete' and count(parameter)=0]"
        [Register("onCvcComplete", "()V", "GetOnCvcCompleteHandler:Stripe.Android.View.ICardInputListenerInvoker, Stripe.Android")]
        void OnCvcComplete();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/interface[@name='CardInputListener']/method[@name='onExpirationComplete' and count(parameter)=0]"
        [Register("onExpirationComplete", "()V", "GetOnExpirationCompleteHandler:Stripe.Android.View.ICardInputListenerInvoker, Stripe.Android")]
        void OnExpirationComplete();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/interface[@name='CardInputListener']/method[@name='onFocusChange' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("onFocusChange", "(Ljava/lang/String;)V", "GetOnFocusChange_Ljava_lang_String_Handler:Stripe.Android.View.ICardInputListenerInvoker, Stripe.Android")]
        void OnFocusChange([global::Android.Runtime.StringDefAttribute(Type = "", Fields = new string[] { "FOCUS_CVC", "FOCUS_EXPIRY", "FOCUS_NONE", "FOCUS_NUMBER" })] string focusField);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/interface[@name='CardInputListener']/method[@name='onPostalCodeComplete' and count(parameter)=0]"
        [Register("onPostalCodeComplete", "()V", "GetOnPostalCodeCompleteHandler:Stripe.Android.View.ICardInputListenerInvoker, Stripe.Android")]
        void OnPostalCodeComplete();

    }
}
