/*
 * Holds two banner shapes. Banner has a broadcaster profile, texts, a sort order and a promotion
 * window. BannerImages binds one placement to image URLs: web big, medium and small, plus phone
 * and tab.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Banner
{
    public class Banner
    {
        public string id;
        public Profile broadcaster;
        public string imageWebUrl;
        public string imageAppUrl;
        public string title;
        public string info;
        public string name_addition;
        public string description_addition;
        public int sortOrder;
        /// <summary>
        /// promoutionStartsAt and promoutionEndsAt are plain ints that bound the promotion window.
        /// </summary>
        public int promoutionStartsAt;
        public int promoutionEndsAt;
    }

    /// <summary>
    /// Every field is readonly and set only by the constructor, so an instance cannot change after
    /// it is created.
    /// </summary>
    public class BannerImages
    {
        /* === value === */

        public readonly BannerPlacement placement;

        public readonly string webBigImageUrl;
        public readonly string webMediumImageUrl;
        public readonly string webSmallImageUrl;
        public readonly string phoneImageUrl;
        public readonly string tabImageUrl;


        /* === constructor === */

        public BannerImages(BannerPlacement placement, string webBigImageUrl, string webMediumImageUrl, string webSmallImageUrl, string phoneImageUrl, string tabImageUrl)
        {
            this.placement = placement;
            this.webBigImageUrl = webBigImageUrl;
            this.webMediumImageUrl = webMediumImageUrl;
            this.webSmallImageUrl = webSmallImageUrl;
            this.phoneImageUrl = phoneImageUrl;
            this.tabImageUrl = tabImageUrl;
        }
    }
}
