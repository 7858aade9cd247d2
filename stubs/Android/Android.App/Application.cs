// Stand-in for Mono.Android's Android.App.Application (no Android here).
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public partial class Application : ContextWrapper
    {
        protected Application(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
