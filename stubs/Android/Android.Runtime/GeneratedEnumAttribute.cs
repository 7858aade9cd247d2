// Stand-in for Mono.Android's Android.Runtime.GeneratedEnumAttribute (no Android here): marks a parameter whose
// enum the binding generator made from Java int constants.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
