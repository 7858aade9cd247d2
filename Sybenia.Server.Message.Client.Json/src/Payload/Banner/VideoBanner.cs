/*
 * Wraps a Banner with a video URL and its view count.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Banner
{
    public class VideoBanner
    {
        public Banner banner;

        public string videoUrl;

        public int viewsCount;
    }
}
