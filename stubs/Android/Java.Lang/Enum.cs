// Stand-in for Mono.Android's Java.Lang.Enum (no Android here): the base of bound Java enums; name() is asked of Java.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public abstract partial class Enum : Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Enum", typeof(Enum));

        protected Enum(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public unsafe string Name()
        {
            return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("name.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
