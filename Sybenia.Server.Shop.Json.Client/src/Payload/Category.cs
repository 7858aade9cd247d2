/*
 * An immutable category record with an optional parent, base category and featured order, plus
 * attached SEO information, all set once through the constructor.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public sealed class Category
    {
        [Required()]
        public int Id { get; }

        /// <summary>
        /// StringLength caps the name at 254 characters.
        /// </summary>
        [Required()]
        [StringLength(254)]
        public string Name { get; }

        [Required()]
        public string Alias { get; }

        [Required()]
        public string Text { get; }

        public string Image { get; }

        [Required()]
        public bool Featured { get; }

        /// <summary>
        /// FeaturedOrder, ParentCategoryId and BaseCategoryId are nullable and carry no Required
        /// attribute, so any of them may be null.
        /// </summary>
        public int? FeaturedOrder { get; }

        public int? ParentCategoryId { get; }

        public int? BaseCategoryId { get; }

        public SeoInformation SeoInformation { get; }

        /// <summary>
        /// The constructor takes text before alias, the reverse of the property order. Both are
        /// strings, so swapped positional arguments still compile and silently exchange the two
        /// values.
        /// </summary>
        public Category(
            int id,
            string name,
            string text,
            string alias,
            string image,
            bool featured,
            int? featuredOrder,
            int? parentCategoryId,
            int? baseCategoryId,
            SeoInformation seoInformation
            ) {
            Id = id;
            Name = name;
            Text = text;
            Alias = alias;
            Image = image;
            Featured = featured;
            FeaturedOrder = featuredOrder;
            ParentCategoryId = parentCategoryId;
            BaseCategoryId = baseCategoryId;
            SeoInformation = seoInformation;
        }
    }
}
