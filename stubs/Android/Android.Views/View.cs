// Stand-in for Mono.Android's Android.Views.View (no Android here): plain, it keeps the state the code sets and reads back; nothing is drawn.
using System;
using Android.Runtime;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        public View(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
