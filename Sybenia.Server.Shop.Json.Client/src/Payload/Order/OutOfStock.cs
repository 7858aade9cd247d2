/*
 * Pairs a product id with a stock count; both are required.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Order
{
    public sealed class OutOfStock
    {
        [Required()]
        public int Id { get; set; }

        [Required()]
        public int Stock { get; set; }
    }
}
