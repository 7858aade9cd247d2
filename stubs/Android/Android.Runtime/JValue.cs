// Stand-in for Mono.Android's Android.Runtime.JValue (no Android here): one JNI argument of the JNIEnv-style
// bindings, laid out as Java.Interop.JniArgumentValue so the plain JVM reads both alike.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct JValue
    {
        [FieldOffset(0)] bool z;
        [FieldOffset(0)] int i;
        [FieldOffset(0)] long j;
        [FieldOffset(0)] float f;
        [FieldOffset(0)] double d;
        [FieldOffset(0)] IntPtr l;

        public JValue(bool value) : this() { z = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(float value) : this() { f = value; }
        public JValue(double value) : this() { d = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
    }
}
