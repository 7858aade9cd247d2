// Stand-in for Mono.Android's Android.Widget.TextView (no Android here): plain, nothing is drawn.
using System;
using Android.Runtime;

namespace Android.Widget
{
    public partial class TextView : Android.Views.View
    {
        public TextView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
