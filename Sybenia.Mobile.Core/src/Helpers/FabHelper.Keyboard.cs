using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;

namespace Sybenia.Mobile.Core.Helpers
{
    public static partial class FabHelper
    {
        /// <summary>
        /// Hides the soft keyboard through the platform's keyboard listener.
        /// </summary>
        public static void CloseKeyboard()
        {
            FabIoC.Service<IKeyboardListener>().HideKeyboard();
        }
    }
}
