/*
 * Counters for a broadcast (guests, viewers, unique viewers and likes), plus start and end
 * timestamps and a version number.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast
{
    public sealed class BasicStat
    {
        public int guests;
        public int viewers;
        public int uniqueViewers;
        public int likes;
        public int startTimestamp;
        public int endTimastamp;
        public int version;
    }
}
