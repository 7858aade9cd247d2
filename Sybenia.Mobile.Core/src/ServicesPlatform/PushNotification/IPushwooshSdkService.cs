namespace Sybenia.Mobile.Core.ServicesPlatform.PushNotification
{
    /// <summary>
    /// The device's registration for push notifications, kept across runs.
    /// </summary>
    public interface IPushwooshSdkService
    {
        bool IsRegistrate { get; }

        void Registrate(string userId);

        void UnRegistrate();
    }
}
