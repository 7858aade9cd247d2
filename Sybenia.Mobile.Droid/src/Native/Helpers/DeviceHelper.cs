using Android.Views.InputMethods;
using Xamarin.Forms;

namespace Sybenia.Mobile.Droid.Native.Helpers
{
    public static class DeviceHelper
    {
        /// <summary>
        /// The keyboard's action key for a Forms return type; Default is Done, as Forms has it.
        /// </summary>
        public static ImeAction GetImeAction(ReturnType returnType)
        {
            switch (returnType)
            {
                case ReturnType.Go: return ImeAction.Go;
                case ReturnType.Next: return ImeAction.Next;
                case ReturnType.Search: return ImeAction.Search;
                case ReturnType.Send: return ImeAction.Send;
                default: return ImeAction.Done;
            }
        }
    }
}
