using System;
using System.Globalization;
using System.Linq;
using Java.Interop;

namespace Sybenia.Tests.Bindings
{
    /// <summary>What the plain JVM stand-in recorded for one Java object, as "member(arg, ...)".</summary>
    static class JvmLog
    {
        public static string[] On(IntPtr self)
        {
            return PlainJvm.Calls.Where(c => c.Self == self).Select(Show).ToArray();
        }

        /// <summary>The object a recorded call passed as its argument (e.g. a listener handed to Java).</summary>
        public static IntPtr Argument(IntPtr self, string member)
        {
            return (IntPtr)PlainJvm.Calls.Last(c => c.Self == self && c.Member == member).Args[0];
        }

        public static string Ref(Java.Lang.Object peer) => "@" + peer.Handle;

        static string Show(JavaCall call)
        {
            return call.Member + "(" + string.Join(", ", call.Args.Select(a => a == null ? "null" : a is IntPtr h ? "@" + h : Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
        }
    }
}
