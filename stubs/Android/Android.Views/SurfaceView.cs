// Stand-in for Mono.Android's Android.Views.SurfaceView (no Android here): plain, nothing is drawn.
using System;
using Android.Runtime;

namespace Android.Views
{
    public partial class SurfaceView : View
    {
        public SurfaceView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
