/*
 * Assembles one broadcast from its id, info, owner profile, basic and gift statistics, promoted
 * products and a version number.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast
{
    public sealed class Broadcast
    {
        public string id;
        public Info info;
        public Profile owner;
        public BasicStat stat;
        public GiftStat giftStat;
        public PromotedProductInfo[] promotedProducts;
        public int version;
    }
}
