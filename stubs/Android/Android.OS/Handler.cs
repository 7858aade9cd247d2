// Stand-in for Mono.Android's Android.OS.Handler (no Android here): the base of listeners that Java calls back; no
// message is posted to it here.
using System;
using Android.Runtime;

namespace Android.OS
{
    public partial class Handler : Java.Lang.Object
    {
        public Handler()
        {
        }

        protected Handler(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
