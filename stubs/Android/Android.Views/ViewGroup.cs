// Stand-in for Mono.Android's Android.Views.ViewGroup (no Android here): plain, nothing is drawn.
using System;
using Android.Runtime;

namespace Android.Views
{
    public partial class ViewGroup : View
    {
        public ViewGroup(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
