// Stand-in for Mono.Android's Java.Lang.Throwable (no Android here): a managed exception that is also the peer of a
// Java throwable of the plain JVM stand-in.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Throwable : System.Exception, IJavaObject
    {
        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass => PlainJvm.FindClass("java/lang/Throwable");

        protected virtual Type ThresholdType => typeof(Throwable);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            PlainJvm.Bind(value, this);
        }

        public void Dispose()
        {
            Dispose(true);
            PlainJvm.Unbind(Handle, this);
            Handle = IntPtr.Zero;
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
