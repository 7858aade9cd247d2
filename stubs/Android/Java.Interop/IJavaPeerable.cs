// Stand-in for Java.Interop's IJavaPeerable (no JVM here): a managed peer of a Java object.
namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }

        JniPeerMembers JniPeerMembers { get; }
    }
}
