using Pushwoosh.Notification;

namespace Sybenia.Mobile.Droid
{
    /// <summary>
    /// Holds the push that opened the app until the activity takes it.
    /// </summary>
    public interface IPushData
    {
        void SetPushData(PushMessage pushMessage);

        PushMessage PeekPushData();
    }
}
