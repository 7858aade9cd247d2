/*
 * Server event sent under cmd "Auth.forceLogout", carrying a LogoutReason, with no validator of
 * its own.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.Current.Auth
{
    public sealed class ForceLogout : ServerEvent
    {
        public string cmd = "Auth.forceLogout";
        public LogoutReason reason;
    }
}
