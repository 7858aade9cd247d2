/*
 * Describes a replay with its owner id, description, metadata, timing values, a commenting switch,
 * video statistics, status and version.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using Sybenia.Server.Message.Client.Json.Current.Payload.Replay;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast
{
    public sealed class Replay
    {
        public string id;
        public string ownerId;
        public Description description;
        public Metadata metadata;
        public int createdAt;
        public bool commentingDisabled;
        public VideoStat videoStat;
        public Payload.Replay.Status status;
        public int startedAt;
        public int endedAt;
        public int version;
    }
}
