// Stand-in for Mono.Android's Java.Lang.NullPointerException (no Android here): what Java throws for a null it can't
// use.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class NullPointerException : Exception
    {
        public NullPointerException()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
        }
    }
}
