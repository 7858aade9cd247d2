// Stand-in for Mono.Android's Java.Lang.Object (no Android here): a peer of a Java object on the plain JVM
// stand-in; it keeps a handle and nothing more.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IDisposable
    {
        static long nextHandle;

        public Object()
            : this(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle != IntPtr.Zero ? handle : NewHandle();
        }

        public IntPtr Handle { get; private set; }

        /// <summary>A fresh handle for a new peer.</summary>
        public static IntPtr NewHandle()
        {
            return new IntPtr(System.Threading.Interlocked.Increment(ref nextHandle));
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
