// Stand-in for Mono.Android's Context.GetSystemService (no Android here): the stand-in device's system services.
using Android.Views.InputMethods;

namespace Android.Content
{
    public abstract partial class Context
    {
        public const string InputMethodService = "input_method";

        /// <summary>The device's service of that name; null for one the stand-in device does not have.</summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return name == InputMethodService ? InputMethodManager.Device : name == AudioService ? (Java.Lang.Object)Media.AudioManager.Device : null;
        }
    }
}
