/*
 * Binds a Java data-source interface to C#, so a Java object can be read for its name and read or
 * written for its SDP track. The Register attributes tie each member to its Java method name and
 * JNI signature, and name the invoker type that wraps Java-side objects.
 */
using System;
using Android.Runtime;

namespace Com.Garrefen.Streaming.Media
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garrefen.streaming.media']/interface[@name='IDataSource']"
	[Register ("com/garrefen/streaming/media/IDataSource", "", "Com.Garrefen.Streaming.Media.IDataSourceInvoker")]
	[global::Java.Interop.JniTypeSignature ("com/garrefen/streaming/media/IDataSource", IsInterface=true)]
	public partial interface IDataSource : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.media']/interface[@name='IDataSource']/method[@name='getName' and count(parameter)=0]"
		[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
		string? Name { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garrefen.streaming.media']/interface[@name='IDataSource']/method[@name='getSDPTrack' and count(parameter)=0]"
		global::Com.Garrefen.Streaming.Core.SDPTrack? SDPTrack {
			// Signature "()L...SDPTrack;" means Java getSDPTrack takes no arguments and returns an
			// SDPTrack.
			[Register ("getSDPTrack", "()Lcom/garrefen/streaming/core/SDPTrack;", "GetGetSDPTrackHandler")] get;
			// Signature "(L...SDPTrack;)V" means Java setSDPTrack takes one SDPTrack and returns
			// void.
			[Register ("setSDPTrack", "(Lcom/garrefen/streaming/core/SDPTrack;)V", "GetSetSDPTrack_Lcom_garrefen_streaming_core_SDPTrack_Handler")] set;
		}
	}
}
