/*
 * An image URL with its position, held in readonly fields set once by the constructor.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
    public sealed class ProductImage
    {
        [Required()]
        public readonly string ImageUrl;

        [Required()]
        public readonly int Position;

        public ProductImage(string imageUrl, int position)
        {
            ImageUrl = imageUrl;
            Position = position;
        }
    }
}
