/*
 * A product filter of brand and category id lists, both required, plus an optional nullable badge
 * filter.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
    public class ProductFilter
    {
        [Required()]
        public List<int> Brands { get; set; }

        [Required()]
        public List<int> Categories { get; set; }
        public BadgeFilter? WithBadge { get; set; }
    }
}
