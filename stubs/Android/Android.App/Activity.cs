// Stand-in for Mono.Android's Android.App.Activity (no Android here): the host (example/Host) drives its lifecycle.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public partial class Activity : ContextWrapper
    {
        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
