// Stand-in for Mono.Android's Activity.Application (no Android here): the process's one Application, a Java object of
// the plain JVM stand-in, so an SDK handed it sees the same object from every activity.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.App
{
    public partial class Activity
    {
        static readonly Lazy<Application> application = new Lazy<Application>(
            () => Java.Lang.Object.GetObject<Application>(PlainJvm.NewObject("android/app/Application"), JniHandleOwnership.TransferLocalRef));

        public Application Application => application.Value;
    }
}
