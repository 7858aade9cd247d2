// Stand-in for Mono.Android's Android.Runtime.XAPeerMembers (no Android here): Java.Interop's JniPeerMembers as
// the Android bindings make them.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType)
            : base(jniPeerTypeName, managedPeerType)
        {
        }
    }
}
