/*
 * A concrete product linked to a general product by GeneralProductId, with an optional size and
 * color, a price, image URLs, a shipping id and an availability flag.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
    public sealed class ConcreteProduct
    {
        [Required()]
        public int Id { get; set; }

        [Required()]
        public int Version { get; set; }

        [Required()]
        public int GeneralProductId { get; set; }

        /// <summary>
        /// SizeId and ColorId are nullable, so a concrete product may have neither a size nor a
        /// color.
        /// </summary>
        public int? SizeId { get; set; }

        public int? ColorId { get; set; }

        [Required()]
        public string Alias { get; set; }

        [Required()]
        public int Price { get; set; }

        [Required()]
        public List<string> ImagesUrl { get; set; }

        [Required()]
        public int ShippingId { get; set; }

        /// <summary>
        /// IsAvailable is the only non-nullable property without Required.
        /// </summary>
        public bool IsAvailable { get; set; }

        /// <summary>
        /// Parameters follow the property order, but sizeId and colorId are adjacent and both int?,
        /// so swapping them still compiles.
        /// </summary>
        public ConcreteProduct(
            int id,
            int version,
            int generalProductId,
            int? sizeId,
            int? colorId,
            string alias,
            int price,
            List<string> imagesUrl,
            int shippingId,
            bool isAvailable
        ) {
            Id = id;
            Version = version;
            GeneralProductId = generalProductId;
            SizeId = sizeId;
            ColorId = colorId;
            Alias = alias;
            Price = price;
            ImagesUrl = imagesUrl;
            ShippingId = shippingId;
            IsAvailable = isAvailable;
        }
    }
}
