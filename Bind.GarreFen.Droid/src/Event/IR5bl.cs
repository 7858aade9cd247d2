using System;
using Android.Runtime;

namespace Com.Garrefen.Streaming.Event {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garrefen.streaming.event']/interface[@name='r5bl']"
	[Register ("com/garrefen/streaming/event/r5bl", "", "Com.Garrefen.Streaming.Event.IR5blInvoker")]
	public partial interface IR5bl : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.event']/interface[@name='r5bl']/method[@name='ob' and count(parameter)=2 and parameter[1][@type='java.nio.ByteBuffer'] and parameter[2][@type='android.media.MediaCodec.BufferInfo']]"
		[Register ("ob", "(Ljava/nio/ByteBuffer;Landroid/media/MediaCodec$BufferInfo;)V", "GetOb_Ljava_nio_ByteBuffer_Landroid_media_MediaCodec_BufferInfo_Handler:Com.Garrefen.Streaming.Event.IR5blInvoker, Bind.GarreFen.Droid")]
		void Ob (global::Java.Nio.ByteBuffer p0, global::Android.Media.MediaCodec.BufferInfo p1);
	}
}
