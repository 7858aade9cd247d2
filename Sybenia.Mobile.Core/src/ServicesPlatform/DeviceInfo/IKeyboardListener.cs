namespace Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo
{
    /// <summary>
    /// The platform's keyboard listener (DeviceInfoService registers under it).
    /// </summary>
    public interface IKeyboardListener
    {
        /// <summary>
        /// Hides the soft keyboard, if it shows.
        /// </summary>
        void HideKeyboard();
    }
}
