/*
 * A full general product record holding names and descriptions, size and color options, category
 * and brand links, rating and review count, four badge flags and a price range, all settable after
 * construction.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
    public sealed class GeneralProduct
    {
        [Required()]
        public int Id { get; set; }

        [Required()]
        public int Version { get; set; }

        [Required()]
        public string Name { get; set; }

        [Required()]
        public string Alias { get; set; }

        [Required()]
        public string ShortDescription { get; set; }

        [Required()]
        public GenderTarget GenderTarget { get; set; }

        [Required()]
        public string ImageUrl { get; set; }

        [Required()]
        public List<SizeOption> Sizes { get; set; }

        [Required()]
        public List<ColorOption> Colors { get; set; }

        [Required()]
        public int CategoryId { get; set; }

        /// <summary>
        /// Rating is a double, while Review ratings are whole numbers from 0 to 5.
        /// </summary>
        [Required()]
        public double Rating { get; set; }

        [Required()]
        public int ReviewsCount { get; set; }

        [Required()]
        public int BrandId { get; set; }

        /// <summary>
        /// Brand is a string carried alongside the numeric BrandId.
        /// </summary>
        [Required()]
        public string Brand { get; set; }

        /// <summary>
        /// Description, Ingredients, Directions and Price have no Required attribute and may be
        /// null; the four bool flags default to false if never set.
        /// </summary>
        public string Description { get; set; }

        public string Ingredients { get; set; }

        public string Directions { get; set; }

        public bool IsNew { get; set; }

        public bool IsHot { get; set; }

        public bool IsBestSeller { get; set; }

        public bool IsTrendingNow { get; set; }

        public GeneralProductPrice Price { get; set; }

        /// <summary>
        /// The constructor's order differs from the property order: brandId comes before brand, and
        /// price, rating and reviewsCount come last, after the four flags. Several adjacent
        /// parameters share a type, such as the description, ingredients and directions strings and
        /// the four bools, so misplaced positional arguments compile silently.
        /// </summary>
        public GeneralProduct(
            int id,
            int version,
            string name,
            string alias,
            string shortDescription,
            GenderTarget genderTarget,
            string imageUrl,
            List<SizeOption> sizes,
            List<ColorOption> colors,
            int categoryId,
            int brandId,
            string brand,
            string description,
            string ingredients,
            string directions,
            bool isNew,
            bool isHot,
            bool isBestSeller,
            bool isTrendingNow,
            GeneralProductPrice price,
            double rating,
            int reviewsCount
        ) {

            Id = id;
            Version = version;
            Name = name;
            Alias = alias;
            ShortDescription = shortDescription;
            GenderTarget = genderTarget;
            ImageUrl = imageUrl;
            Sizes = sizes;
            Colors = colors;
            CategoryId = categoryId;
            BrandId = brandId;
            Brand = brand;
            Description = description;
            Ingredients = ingredients;
            Directions = directions;
            IsNew = isNew;
            IsHot = isHot;
            IsBestSeller = isBestSeller;
            IsTrendingNow = isTrendingNow;
            Price = price;
            Rating = rating;
            ReviewsCount = reviewsCount;
        }
    }
}
