// Stand-in for the support library's Android.Support.Annotation.MainThreadAttribute (Xamarin.Android.Support.Annotations):
// a marker, checked by no one here.
using System;

namespace Android.Support.Annotation
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Class)]
    public sealed class MainThreadAttribute : Attribute
    {
    }
}
