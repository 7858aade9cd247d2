using System;
using Android.Runtime;

namespace Com.Tormemex.Android.Sdk.Net {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tormemex.android.sdk.net']/interface[@name='DDNANetReqCb']"
	[global::Android.Runtime.Register ("com/tormemex/android/sdk/net/DDNANetReqCb", "", "Com.Tormemex.Android.Sdk.Net.IDDNANetReqCbInvoker")]
	public interface IDDNANetReqCb : global::Android.Runtime.IJavaObject, IDisposable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk.net']/interface[@name='DDNANetReqCb']/method[@name='done' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.net.DDNANetReq']]"
		[global::Android.Runtime.Register ("done", "(Lcom/tormemex/android/sdk/net/DDNANetReq;)V", "GetDone_Lcom_tormemex_android_sdk_net_DDNANetReq_Handler:Com.Tormemex.Android.Sdk.Net.IDDNANetReqCbInvoker, Bind.TormeMex.Droid")]
		void Done (global::Com.Tormemex.Android.Sdk.Net.DDNANetReq p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk.net']/interface[@name='DDNANetReqCb']/method[@name='failed' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.net.DDNANetReq']]"
		[global::Android.Runtime.Register ("failed", "(Lcom/tormemex/android/sdk/net/DDNANetReq;)V", "GetFailed_Lcom_tormemex_android_sdk_net_DDNANetReq_Handler:Com.Tormemex.Android.Sdk.Net.IDDNANetReqCbInvoker, Bind.TormeMex.Droid")]
		void Failed (global::Com.Tormemex.Android.Sdk.Net.DDNANetReq p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tormemex.android.sdk.net']/interface[@name='DDNANetReqCb']/method[@name='progress' and count(parameter)=1 and parameter[1][@type='com.tormemex.android.sdk.net.DDNANetReq']]"
		[global::Android.Runtime.Register ("progress", "(Lcom/tormemex/android/sdk/net/DDNANetReq;)V", "GetProgress_Lcom_tormemex_android_sdk_net_DDNANetReq_Handler:Com.Tormemex.Android.Sdk.Net.IDDNANetReqCbInvoker, Bind.TormeMex.Droid")]
		void Progress (global::Com.Tormemex.Android.Sdk.Net.DDNANetReq p0);

	}
}
