// Stand-in for Mono.Android's Android.Widget.FrameLayout (no Android here): plain, nothing is drawn.
using System;
using Android.Runtime;

namespace Android.Widget
{
    public partial class FrameLayout : Android.Views.ViewGroup
    {
        public FrameLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
