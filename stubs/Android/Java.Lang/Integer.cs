// Stand-in for Mono.Android's Java.Lang.Integer (no Android here): the peer of a boxed Java int.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public sealed partial class Integer : Object
    {
        public Integer(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
