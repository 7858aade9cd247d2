/*
 * A discount definition: a type, an amount, a flag for whether that amount is a percentage, an end
 * date, a free-shipping flag, and the category, brand and product ids it lists.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Discount
{
    public class Discount
    {
        [Required()]
        public string Description { get; }

        [Required()]
        public DiscountType DiscountType { get; }

        /// <summary>
        /// IsPercentage only records how DiscountAmount is meant to be read; this class applies no
        /// discount itself.
        /// </summary>
        [Required()]
        public bool IsPercentage { get; }

        [Required()]
        public int DiscountAmount { get; }

        [Required()]
        public int EndDate { get; }

        [Required()]
        public bool IsFreeShipping { get; }

        /// <summary>
        /// All three id lists are required, so each must be present, but an empty list still passes
        /// validation.
        /// </summary>
        [Required()]
        public List<int> CategoryIds { get; }

        [Required()]
        public List<int> BrandIds { get; }

        [Required()]
        public List<int> GeneralProductIds { get; }

        /// <summary>
        /// The nine values are positional, and the constructor only copies them, with no range or
        /// consistency checks.
        /// </summary>
        public Discount(
            string description,
            DiscountType discountType,
            bool isPercentage,
            int discountAmount,
            int endDate,
            bool isFreeShipping,
            List<int> categoryIds,
            List<int> brandIds,
            List<int> generalProductIds
        ) {
            Description = description;
            DiscountType = discountType;
            IsPercentage = isPercentage;
            DiscountAmount = discountAmount;
            EndDate = endDate;
            IsFreeShipping = isFreeShipping;
            CategoryIds = categoryIds;
            BrandIds = brandIds;
            GeneralProductIds = generalProductIds;
        }
    }
}
