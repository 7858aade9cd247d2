using System.Collections.Generic;

namespace Sybenia.Mobile.Core.ServicesPlatform.AppsFlyerSdk
{
    /// <summary>
    /// The AppsFlyer attribution SDK: tracking for the app, the customer it tracks, and in-app events.
    /// </summary>
    public interface IAppsFlyerSdkService
    {
        void Start(string devKey, string appId);

        void SetCustomerID(string id);

        void SendEvent(string eventName, Dictionary<string, object> param);
    }
}
