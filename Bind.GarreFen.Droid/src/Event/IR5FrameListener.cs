using System;
using Android.Runtime;

namespace Com.Garrefen.Streaming.Event {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garrefen.streaming.event']/interface[@name='R5FrameListener']"
	[Register ("com/garrefen/streaming/event/R5FrameListener", "", "Com.Garrefen.Streaming.Event.IR5FrameListenerInvoker")]
	public partial interface IR5FrameListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.event']/interface[@name='R5FrameListener']/method[@name='onBytesReceived' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("onBytesReceived", "([BII)V", "GetOnBytesReceived_arrayBIIHandler:Com.Garrefen.Streaming.Event.IR5FrameListenerInvoker, Bind.GarreFen.Droid")]
		void OnBytesReceived (byte[] p0, int p1, int p2);
	}
}
