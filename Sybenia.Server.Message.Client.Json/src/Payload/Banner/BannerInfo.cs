/*
 * Groups a broadcast banner and a video banner in one payload.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Banner
{
    public class BannerInfo
    {
        public BroadcastBanner broadcastBanner;
        public VideoBanner videoBanner;
    }
}
