// Stand-in for what a Java SDK would see (no JVM here): one call that reached the plain JVM (PlainJvm).
using System;
using System.Globalization;
using System.Linq;

namespace Java.Interop
{
    /// <summary>
    /// A call as it reached Java: the class and member called, the JNI signature, the object called on
    /// (zero for a static call) and the arguments. A string, a boxed primitive or an array argument is
    /// given by its value, any other object by its handle.
    /// </summary>
    public sealed class JavaCall
    {
        public JavaCall(string @class, string member, string signature, IntPtr self, object[] args)
        {
            Class = @class;
            Member = member;
            Signature = signature;
            Self = self;
            Args = args;
        }

        public string Class { get; }

        public string Member { get; }

        public string Signature { get; }

        public IntPtr Self { get; }

        public object[] Args { get; }

        public override string ToString()
        {
            return Class + "." + Member + Signature + " (" + string.Join(", ", Args.Select(Show)) + ")";
        }

        static string Show(object value)
        {
            switch (value)
            {
                case null: return "null";
                case string s: return "\"" + s + "\"";
                case IntPtr h: return PlainJvm.ClassOf(h) + "@" + h.ToString("x");
                case Array a: return a.GetType().GetElementType().Name + "[" + a.Length + "]";
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
