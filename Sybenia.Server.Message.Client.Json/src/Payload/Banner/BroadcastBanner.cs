/*
 * Wraps a Banner with broadcast timing fields, a subscriber count, the broadcast id and an
 * isSubscribed flag.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Banner
{
    public class BroadcastBanner
    {
        public Banner banner;
        public int broadcastStartsAt;
        public int broadcastEndsAt;
        public int broadcastDaysStartsAt;
        public int broadcastDaysEndsAt;
        public int subscribersCount;
        public string broadcastId;
        public bool isSubscribed;
    }
}
