// Stand-in for Java.Interop's JniType (no JVM here): a Java class of the plain JVM (PlainJvm), found by name.
namespace Java.Interop
{
    public sealed class JniType
    {
        public JniType(string classname)
        {
            Name = classname;
            PeerReference = new JniObjectReference(PlainJvm.FindClass(classname));
        }

        public string Name { get; }

        public JniObjectReference PeerReference { get; }
    }
}
