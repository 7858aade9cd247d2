// Stand-in for Mono.Android's Object.JavaFinalize (no Android here): Java calls it when it collects the object; the
// plain JVM stand-in keeps its objects for the whole run, so it is not called.
namespace Java.Lang
{
    public partial class Object
    {
        protected virtual void JavaFinalize()
        {
        }
    }
}
