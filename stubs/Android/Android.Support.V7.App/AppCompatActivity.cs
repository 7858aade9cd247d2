// Stand-in for the support library's Android.Support.V7.App.AppCompatActivity (Xamarin.Android.Support.v7.AppCompat;
// no Android here).
using System;
using Android.Runtime;

namespace Android.Support.V7.App
{
    public partial class AppCompatActivity : Android.App.Activity
    {
        public AppCompatActivity()
        {
        }

        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
