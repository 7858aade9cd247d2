using System.Collections.Generic;

namespace Sybenia.Mobile.Core.ServicesPlatform.TormeMexSdk
{
    /// <summary>
    /// The TormeMex analytics SDK: started for a user, it records named events and purchases. The calls return at
    /// once; the SDK is reached in the background.
    /// </summary>
    public interface ITormeMexSdkService
    {
        bool IsStarted { get; }

        void Start(string id, string envKey, string collectUrl, string engageUrl);

        void SendEvent(string name, Dictionary<string, object> param);

        void SendTransactionEvent(Dictionary<string, object> customParams, TransactionParams tParams, TransactionProduct received, TransactionProduct spent);
    }
}
