// Stand-in for Mono.Android's Java.Lang.Object (no Android here): the managed peer of a Java object of the plain JVM
// stand-in (Java.Interop.PlainJvm); it keeps the object's handle and is found again through it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        /// <summary>A new Java object of this peer's class (a managed subclass gets a Java class of its own).</summary>
        public Object()
            : this(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, "()V");
        }

        /// <summary>The peer of an existing Java object; a zero handle leaves the Java object to be made by the caller.</summary>
        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => typeof(Object);

        public int JniIdentityHashCode => Handle.GetHashCode();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            PlainJvm.Bind(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            return (T)PlainJvm.GetPeer(handle, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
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

        public static implicit operator Object(string value) => Box("java/lang/String", value);

        public static implicit operator Object(int value) => Box("java/lang/Integer", value);

        public static implicit operator Object(long value) => Box("java/lang/Long", value);

        public static implicit operator Object(float value) => Box("java/lang/Float", value);

        public static implicit operator Object(double value) => Box("java/lang/Double", value);

        public static implicit operator Object(bool value) => Box("java/lang/Boolean", value);

        public static explicit operator string(Object value) => value == null ? null : PlainJvm.ValueOf(value.Handle) as string ?? value.ToString();

        static Object Box(string className, object value)
        {
            return value == null ? null : new Object(PlainJvm.NewObject(className, value), JniHandleOwnership.TransferLocalRef);
        }
    }
}
