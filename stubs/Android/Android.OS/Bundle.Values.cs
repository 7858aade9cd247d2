// Stand-in for Mono.Android's Bundle values (no Android here): named strings the bundle carries.
using System.Collections.Generic;

namespace Android.OS
{
    public sealed partial class Bundle
    {
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public void PutString(string key, string value)
        {
            strings[key] = value;
        }

        public string GetString(string key)
        {
            return strings.TryGetValue(key, out var value) ? value : null;
        }
    }
}
