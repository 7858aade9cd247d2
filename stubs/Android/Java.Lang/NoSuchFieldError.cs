// Stand-in for Mono.Android's Java.Lang.NoSuchFieldError (no Android here): what an older Android throws for a field it
// lacks; the stand-in device has every field the app sets, so it is never thrown.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class NoSuchFieldError : Error
    {
        protected NoSuchFieldError(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
