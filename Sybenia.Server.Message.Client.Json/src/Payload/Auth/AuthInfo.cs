/*
 * Bundles a session id with the player's profile, details, purse, ban entries, gallery and several
 * account flags into one payload.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Auth
{
    public class AuthInfo
    {
        public string sessionId;
        public Profile profile;
        public Details details;
        public Purse purse;
        public int currentIncome;
        public int profileCreatedAt;
        public bool profileWasEdited;
        public bool isFirstAuth;
        /// <summary>
        /// An array, so several ban entries can be present at once.
        /// </summary>
        public Ban[] banStatus;
        public string loginEmail;
        public string facebookId;
        public Gallery gallery;
        public bool hasPlatformNotification;
    }
}
