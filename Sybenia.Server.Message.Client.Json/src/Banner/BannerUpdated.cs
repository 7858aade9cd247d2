/*
 * Server event sent under cmd "Banner.updated" that carries one BroadcastBanner and has no
 * validator.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Banner;

namespace Sybenia.Server.Message.Client.Json.Current.Banner
{
    public sealed class BannerUpdated : ServerEvent
    {
        public string cmd = "Banner.updated";
        public BroadcastBanner broadcastBanner;
    }
}
