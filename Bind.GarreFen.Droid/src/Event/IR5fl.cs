using System;
using Android.Runtime;

namespace Com.Garrefen.Streaming.Event {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garrefen.streaming.event']/interface[@name='r5fl']"
	[Register ("com/garrefen/streaming/event/r5fl", "", "Com.Garrefen.Streaming.Event.IR5flInvoker")]
	public partial interface IR5fl : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.event']/interface[@name='r5fl']/method[@name='omf' and count(parameter)=1 and parameter[1][@type='android.media.MediaFormat']]"
		[Register ("omf", "(Landroid/media/MediaFormat;)V", "GetOmf_Landroid_media_MediaFormat_Handler:Com.Garrefen.Streaming.Event.IR5flInvoker, Bind.GarreFen.Droid")]
		void Omf (global::Android.Media.MediaFormat p0);
	}
}
