using System;
using Android.Runtime;

namespace Com.Garrefen.Streaming.Event {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garrefen.streaming.event']/interface[@name='R5ConnectionListener']"
	[Register ("com/garrefen/streaming/event/R5ConnectionListener", "", "Com.Garrefen.Streaming.Event.IR5ConnectionListenerInvoker")]
	public partial interface IR5ConnectionListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.event']/interface[@name='R5ConnectionListener']/method[@name='onConnectionEvent' and count(parameter)=1 and parameter[1][@type='com.garrefen.streaming.event.R5ConnectionEvent']]"
		[Register ("onConnectionEvent", "(Lcom/garrefen/streaming/event/R5ConnectionEvent;)V", "GetOnConnectionEvent_Lcom_garrefen_streaming_event_R5ConnectionEvent_Handler:Com.Garrefen.Streaming.Event.IR5ConnectionListenerInvoker, Bind.GarreFen.Droid")]
		void OnConnectionEvent (global::Com.Garrefen.Streaming.Event.R5ConnectionEvent p0);
	}
}
