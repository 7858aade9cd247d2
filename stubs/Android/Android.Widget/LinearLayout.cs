// Stand-in for Mono.Android's Android.Widget.LinearLayout (no Android here): plain, nothing is drawn.
using System;
using Android.Runtime;

namespace Android.Widget
{
    public partial class LinearLayout : Android.Views.ViewGroup
    {
        public LinearLayout(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
