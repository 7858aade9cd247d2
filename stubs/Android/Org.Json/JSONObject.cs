// Stand-in for Mono.Android's Org.Json.JSONObject (no Android here).
using System;
using Android.Runtime;

namespace Org.Json
{
    public partial class JSONObject : Java.Lang.Object
    {
        public JSONObject(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
