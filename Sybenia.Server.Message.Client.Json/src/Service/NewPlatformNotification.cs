/*
 * Server event that pushes a single new PlatformNotification. It has no validator.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.Current.Service
{
    public class NewPlatformNotification : ServerEvent
    {
        public string cmd = "Service.newPlatformNotification";
        public PlatformNotification platformNotification;
    }
}
