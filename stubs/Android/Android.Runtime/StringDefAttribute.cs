// Stand-in for Mono.Android's Android.Runtime.StringDefAttribute (no Android here): names the Java string constants
// a parameter takes.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class StringDefAttribute : Attribute
    {
        public string Type { get; set; }

        public string[] Fields { get; set; }
    }
}
