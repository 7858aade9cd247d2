/*
 * RecyclerView subclass whose constructors only forward to the base class. It exposes the
 * protected ComputeVerticalScrollOffset and ComputeHorizontalScrollOffset results through public
 * methods, so outside code can read how far the list has scrolled.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public class FabRecyclerView : RecyclerView
    {
        public FabRecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public FabRecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public FabRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FabRecyclerView(Context context) : base(context)
        {
        }

        public int GetVerticalScrollOffset()
        {
            return ComputeVerticalScrollOffset();
        }

        public int GetHorizontalScrollOffset()
        {
            return ComputeHorizontalScrollOffset();
        }
    }
}
