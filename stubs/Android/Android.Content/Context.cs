// Stand-in for Mono.Android's Android.Content.Context (no Android here).
using System;
using Android.Runtime;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        protected Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    public partial class ContextWrapper : Context
    {
        /// <summary>
        /// Android's ContextWrapper has no parameterless constructor; here the wrapper has no base
        /// context.
        /// </summary>
        public ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    public partial class Intent : Java.Lang.Object
    {
        public Intent()
        {
        }

        protected Intent(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
