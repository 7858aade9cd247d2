/*
 * Records one sent gift: when it was sent, the sender's profile, and the gift's description.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast
{
    public sealed class SentGiftInfo
    {
        public int sentAt;
        public Profile sender;
        public Description gift;
    }
}
