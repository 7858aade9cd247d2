/*
 * Pairs a replay with a flag saying whether it was liked.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Replay;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast
{
    public class UserRelatedReplayInfo
    {
        public Replay replay;
        public bool liked;
    }
}
