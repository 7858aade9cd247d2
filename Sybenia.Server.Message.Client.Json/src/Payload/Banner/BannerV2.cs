/*
 * Describes a banner with its link, sort order, start and end values, a guest-only flag, a set of
 * images per placement and a list of available areas. The constructor assigns every field from its
 * arguments.
 */
using System.Collections.Generic;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Banner
{
    public class BannerV2
    {
        /* === Value === */

        public string id;
        public string name;
        public string link;
        public int sortOrder;
        public int startsAt;
        public int endsAt;
        public bool forGuestOnly;

        /* === ExtUsed === */

        public List<BannerImages> images;
        /// <summary>
        /// These fields stay public and writable after construction, unlike those of BannerImages.
        /// </summary>
        public List<string> availableAreas;


        /* === constructor === */
        public BannerV2(string id, string name, string link, int sortOrder, int startsAt, int endsAt, bool forGuestOnly, List<BannerImages> images, List<string> availableAreas)
        {
            this.id = id;
            this.name = name;
            this.link = link;
            this.sortOrder = sortOrder;
            this.startsAt = startsAt;
            this.endsAt = endsAt;
            this.forGuestOnly = forGuestOnly;
            this.images = images;
            this.availableAreas = availableAreas;
        }
    }
}
