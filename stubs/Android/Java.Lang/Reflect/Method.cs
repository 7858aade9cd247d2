// Stand-in for Mono.Android's Java.Lang.Reflect.Method (no Android here).
using System;
using Android.Runtime;

namespace Java.Lang.Reflect
{
    public sealed partial class Method : Object
    {
        public Method(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
