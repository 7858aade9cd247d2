// Stand-in for Java.Interop's JniPeerMembers (no JVM here): the members of one Java class as a binding calls
// them ("name.signature"), handed to the plain JVM (PlainJvm), which records each call.
using System;

namespace Java.Interop
{
    public class JniPeerMembers
    {
        JniType jniPeerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        public JniType JniPeerType => jniPeerType ??= new JniType(JniPeerTypeName);

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticFields StaticFields { get; }

        static string Name(string encodedMember, out string signature)
        {
            int dot = encodedMember.IndexOf('.');
            signature = encodedMember.Substring(dot + 1);
            return encodedMember.Substring(0, dot);
        }

        static IntPtr HandleOf(IJavaPeerable self) => self.PeerReference.Handle;

        public sealed unsafe class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            /// <summary>
            /// Only allocates an object of the class, ignoring the signature and arguments. The
            /// constructor is recorded later by FinishCreateInstance, whereas Java.Interop runs a
            /// JNI constructor.
            /// </summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                string cls = declaringType == members.ManagedPeerType ? members.JniPeerTypeName : PlainJvm.ClassNameOf(declaringType);
                return new JniObjectReference(PlainJvm.NewObject(cls));
            }

            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
                IntPtr handle = HandleOf(self);
                PlainJvm.Call(PlainJvm.ClassOf(handle), "<init>", constructorSignature, handle, parameters);
            }

            /// <summary>
            /// Records the call under this binding's class, whatever the object's own class. It
            /// answers a value kept by JavaLibraries or the return type's default. No Java method
            /// runs and no managed override is reached, unlike a real JNI call.
            /// </summary>
            object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                string name = Name(encodedMember, out string signature);
                return PlainJvm.Call(members.JniPeerTypeName, name, signature, HandleOf(self), parameters);
            }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);

            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke(encodedMember, self, parameters);

            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new JniObjectReference((IntPtr)Invoke(encodedMember, self, parameters));

            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Invoke(encodedMember, self, parameters);

            public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Invoke(encodedMember, self, parameters);

            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Invoke(encodedMember, self, parameters);

            public float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (float)Invoke(encodedMember, self, parameters);
        }

        public sealed unsafe class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            object Invoke(string encodedMember, JniArgumentValue* parameters)
            {
                string name = Name(encodedMember, out string signature);
                return PlainJvm.Call(members.JniPeerTypeName, name, signature, IntPtr.Zero, parameters);
            }

            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Invoke(encodedMember, parameters);

            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => new JniObjectReference((IntPtr)Invoke(encodedMember, parameters));
        }

        public sealed class JniInstanceFields
        {
            /// <summary>
            /// Fields are kept per object by name alone, and the declaring class is ignored. So a
            /// base class field and a subclass field of the same name share one value here, unlike
            /// Java.
            /// </summary>
            internal JniInstanceFields(JniPeerMembers members)
            {
            }

            static object Get(string encodedMember, IJavaPeerable self) => PlainJvm.GetField(HandleOf(self), Name(encodedMember, out string type), type);

            static void Set(string encodedMember, IJavaPeerable self, object value) => PlainJvm.SetField(HandleOf(self), Name(encodedMember, out _), value);

            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => new JniObjectReference((IntPtr)Get(encodedMember, self));

            public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => (bool)Get(encodedMember, self);

            public int GetInt32Value(string encodedMember, IJavaPeerable self) => (int)Get(encodedMember, self);

            public long GetInt64Value(string encodedMember, IJavaPeerable self) => (long)Get(encodedMember, self);

            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => Set(encodedMember, self, value.Handle);

            public void SetValue(string encodedMember, IJavaPeerable self, bool value) => Set(encodedMember, self, value);

            public void SetValue(string encodedMember, IJavaPeerable self, int value) => Set(encodedMember, self, value);

            public void SetValue(string encodedMember, IJavaPeerable self, long value) => Set(encodedMember, self, value);
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;

            internal JniStaticFields(JniPeerMembers members)
            {
                this.members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember)
            {
                string name = Name(encodedMember, out string type);
                return new JniObjectReference((IntPtr)PlainJvm.GetStaticField(members.JniPeerTypeName, name, type));
            }
        }
    }
}
