/*
 * An id and price pair for an order product; both are required and settable.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Order
{
    public sealed class ChangedOrderProduct
    {
        [Required()]
        public int Id { get; set; }

        [Required()]
        public int Price { get; set; }
    }
}
