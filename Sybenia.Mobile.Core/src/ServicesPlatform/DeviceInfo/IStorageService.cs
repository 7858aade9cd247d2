namespace Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo
{
    /// <summary>
    /// Values kept by key on the device; they outlive the app's run.
    /// </summary>
    public interface IStorageService
    {
        T GetObject<T>(string key);

        void SaveObject<T>(string key, T value);
    }
}
