// Stand-in for Mono.Android's Intent extras that are Parcelable (a URI, another intent), no Android here.
using Android.OS;

namespace Android.Content
{
    public partial class Intent : IParcelable
    {
        public Intent PutExtra(string name, IParcelable value)
        {
            extras[name] = value;
            return this;
        }

        /// <summary>What the started activity reads (e.g. the camera its output URI).</summary>
        public Java.Lang.Object GetParcelableExtra(string name)
        {
            return extras.TryGetValue(name, out var value) ? value as Java.Lang.Object : null;
        }
    }
}
