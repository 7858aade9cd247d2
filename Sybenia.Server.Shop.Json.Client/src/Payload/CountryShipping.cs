/*
 * Shipping pricing for one country: a base cost, an optional threshold price with a reduced cost,
 * and optional country details.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public class CountryShipping
    {
        [Required]
        public string CountryCode { get; }

        [Required]
        public int ShippingCost { get; }

        /// <summary>
        /// Although both discount fields are nullable, they carry Required, so validation fails
        /// when either one is null.
        /// </summary>
        [Required]
        public int? MinPriceForDiscountShipping { get; }

        [Required]
        public int? DiscountShippingCost { get; }

        /// <summary>
        /// CountryInfo has no Required attribute and may be null.
        /// </summary>
        public CountryInfo CountryInfo { get; }

        public CountryShipping(
            string countryCode,
            int shippingCost,
            int? minPriceForDiscountShipping,
            int? discountShippingCost,
            CountryInfo countryInfo
        )
        {
            CountryCode = countryCode;
            ShippingCost = shippingCost;
            MinPriceForDiscountShipping = minPriceForDiscountShipping;
            DiscountShippingCost = discountShippingCost;
            CountryInfo = countryInfo;
        }
    }
}
