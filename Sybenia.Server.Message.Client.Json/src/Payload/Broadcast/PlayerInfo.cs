/*
 * A player's profile plus report, chat-block and follow flags.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast
{
    public sealed class PlayerInfo
    {
        public Profile profile;
        public bool isReported;
        public bool isChatBlocked;
        public bool isFollowed;
    }
}
