using System;
using Android.Runtime;

namespace Com.Garrefen.Streaming.Event {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garrefen.streaming.event']/interface[@name='R5PlaybackAudioHandler']"
	[Register ("com/garrefen/streaming/event/R5PlaybackAudioHandler", "", "Com.Garrefen.Streaming.Event.IR5PlaybackAudioHandlerInvoker")]
	public partial interface IR5PlaybackAudioHandler : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.event']/interface[@name='R5PlaybackAudioHandler']/method[@name='processAudioPlayback' and count(parameter)=3 and parameter[1][@type='short[]'] and parameter[2][@type='int'] and parameter[3][@type='double']]"
		[Register ("processAudioPlayback", "([SID)V", "GetProcessAudioPlayback_arraySIDHandler:Com.Garrefen.Streaming.Event.IR5PlaybackAudioHandlerInvoker, Bind.GarreFen.Droid")]
		void ProcessAudioPlayback (short[] p0, int p1, double p2);
	}
}
