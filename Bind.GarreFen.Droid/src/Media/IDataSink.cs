/*
 * Declares the calls the Java streaming code makes on a data sink, so that a C# class can
 * implement them. Each Register attribute pairs the Java method name and JNI signature with a
 * handler on IDataSinkInvoker, which carries calls between Java and the C# implementation.
 */
using System;
using Android.Runtime;

namespace Com.Garrefen.Streaming.Media {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garrefen.streaming.media']/interface[@name='IDataSink']"
	[Register ("com/garrefen/streaming/media/IDataSink", "", "Com.Garrefen.Streaming.Media.IDataSinkInvoker")]
	public partial interface IDataSink : IJavaObject {

		[Register ("audioCodecReady", "()V", "GetAudioCodecReadyHandler:Com.Garrefen.Streaming.Media.IDataSinkInvoker, Bind.GarreFen.Droid")]
		void AudioCodecReady ();

		[Register ("cameraReady", "()V", "GetCameraReadyHandler:Com.Garrefen.Streaming.Media.IDataSinkInvoker, Bind.GarreFen.Droid")]
		void CameraReady ();

		/// <summary>
		/// The ()Z signature means Java expects a boolean back; the value returned here goes
		/// straight to the Java caller.
		/// </summary>
		[Register ("networkIsReady", "()Z", "GetNetworkIsReadyHandler:Com.Garrefen.Streaming.Media.IDataSinkInvoker, Bind.GarreFen.Droid")]
		bool NetworkIsReady ();

		[Register ("updateStreamMeta", "()V", "GetUpdateStreamMetaHandler:Com.Garrefen.Streaming.Media.IDataSinkInvoker, Bind.GarreFen.Droid")]
		void UpdateStreamMeta ();

		[Register ("videoCodecReady", "()V", "GetVideoCodecReadyHandler:Com.Garrefen.Streaming.Media.IDataSinkInvoker, Bind.GarreFen.Droid")]
		void VideoCodecReady ();

		/// <summary>
		/// The parameter is the nested Java type IDataSink$PacketDataGroup, which appears in C# as
		/// DataSinkPacketDataGroup.
		/// </summary>
		[Register ("write", "(Lcom/garrefen/streaming/media/IDataSink$PacketDataGroup;)V", "GetWrite_Lcom_garrefen_streaming_media_IDataSink_PacketDataGroup_Handler:Com.Garrefen.Streaming.Media.IDataSinkInvoker, Bind.GarreFen.Droid")]
		void Write (global::Com.Garrefen.Streaming.Media.DataSinkPacketDataGroup p0);
	}
}
