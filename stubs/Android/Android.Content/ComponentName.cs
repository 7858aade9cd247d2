// Stand-in for Mono.Android's Android.Content.ComponentName (no Android here): the activity class an intent starts.
using System;

namespace Android.Content
{
    public partial class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context pkg, Type cls)
        {
            Class = cls;
        }

        /// <summary>The managed class of the component (on Android, the Java class its name gives).</summary>
        public Type Class { get; }

        public string ClassName => Class.FullName;
    }
}
