// Stand-in for Java.Interop's JniObjectReference (no JVM here): a reference to an object of the plain JVM (PlainJvm).
using System;

namespace Java.Interop
{
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }

        public bool IsValid => Handle != IntPtr.Zero;
    }
}
