// Stand-in for Mono.Android's Java.Lang.IllegalStateException and Java.IO.IOException (no Android here): Java
// exceptions with their message.
namespace Java.Lang
{
    public partial class Throwable
    {
        /// <summary>
        /// Unlike Mono.Android, which makes a Java throwable here, this stub makes none, so Handle
        /// stays zero.
        /// </summary>
        public Throwable(string message)
            : base(message)
        {
        }
    }

    public partial class Exception
    {
        public Exception(string message)
            : base(message)
        {
        }
    }

    public partial class RuntimeException : Exception
    {
        public RuntimeException(string message)
            : base(message)
        {
        }
    }

    public partial class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message)
            : base(message)
        {
        }
    }
}

namespace Java.IO
{
    public partial class IOException : Java.Lang.Exception
    {
        public IOException(string message)
            : base(message)
        {
        }
    }
}
