// Stand-in for Java.Interop's JniTypeSignatureAttribute (no JVM here): names the Java type of a managed type.
using System;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct, AllowMultiple = false)]
    public sealed class JniTypeSignatureAttribute : Attribute
    {
        public JniTypeSignatureAttribute(string simpleReference)
        {
            SimpleReference = simpleReference;
        }

        public string SimpleReference { get; }

        public bool IsInterface { get; set; }
    }
}
