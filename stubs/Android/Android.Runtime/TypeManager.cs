// Stand-in for Mono.Android's Android.Runtime.TypeManager (no Android here): hands package registrations on to
// Java.Interop.TypeManager.
using System;

namespace Android.Runtime
{
    public static class TypeManager
    {
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            Java.Interop.TypeManager.RegisterPackages(packages, lookups);
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            return Java.Interop.TypeManager.LookupTypeMapping(mappings, javaType);
        }
    }
}
