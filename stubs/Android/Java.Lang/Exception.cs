// Stand-in for Mono.Android's Java.Lang.Exception (no Android here).
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Exception : Throwable
    {
        protected Exception(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
