// Stand-in for Mono.Android's Intent action, data and component (no Android here).
using System;

namespace Android.Content
{
    public partial class Intent
    {
        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = new ComponentName(packageContext, type);
        }

        public string Action { get; set; }

        public ComponentName Component { get; set; }

        public Net.Uri Data { get; private set; }

        public string DataString => Data?.ToString();

        public Intent SetData(Net.Uri data)
        {
            // Android's setData also clears a type set earlier; this stub keeps Type.
            Data = data;
            return this;
        }

        public bool HasExtra(string name) => extras.ContainsKey(name);
    }
}
