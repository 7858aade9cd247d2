namespace Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo
{
    /// <summary>
    /// The platform's keyboard listener (DeviceInfoService registers under it).
    /// </summary>
    public interface IKeyboardListener
    {
    }
}
