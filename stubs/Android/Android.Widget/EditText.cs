// Stand-in for Mono.Android's Android.Widget.EditText (no Android here): plain, nothing is drawn.
using System;
using Android.Runtime;

namespace Android.Widget
{
    public partial class EditText : TextView
    {
        public EditText(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
