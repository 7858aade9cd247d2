// Stand-in for Mono.Android's Intent extras (no Android here): named values the intent carries.
using System.Collections.Generic;

namespace Android.Content
{
    public partial class Intent
    {
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras.TryGetValue(name, out var value) ? value as string : null;
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return extras.TryGetValue(name, out var value) && value is int number ? number : defaultValue;
        }
    }
}
