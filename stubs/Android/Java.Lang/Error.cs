// Stand-in for Mono.Android's Java.Lang.Error (no Android here).
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Error : Throwable
    {
        protected Error(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
