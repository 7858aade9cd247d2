/*
 * Exposes the Java BuildConfig class to managed code. Its build constants are mirrored as C#
 * constants, and the shared peer-members table ties the managed type to the Java class so that
 * both constructors can wrap an existing instance or create a new one.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Garrefen.Streaming {
	[global::Android.Runtime.RegisterAttribute ("com/garrefen/streaming/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		[global::Android.Runtime.RegisterAttribute ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.garrefen.streaming";
		[global::Android.Runtime.RegisterAttribute ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		[global::Android.Runtime.RegisterAttribute ("DEBUG")]
		public const bool Debug = (bool) false;
		[global::Android.Runtime.RegisterAttribute ("FLAVOR")]
		public const string Flavor = (string) "arm64";
		[global::Android.Runtime.RegisterAttribute ("VERSION_CODE")]
		public const int VersionCode = (int) 1;
		[global::Android.Runtime.RegisterAttribute ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe BuildConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance is already attached, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			 
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// The runtime type is passed so that a managed subclass is created through its own
				// registered Java class. SetHandle takes ownership of the returned local
				// reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/garrefen/streaming/BuildConfig", typeof (BuildConfig));
	}
}
