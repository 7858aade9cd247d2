/*
 * One order line of id, price and count; SourceTrackingTag is the only field without Required.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Order
{
    public class OrderItem
    {
        [Required()]
        public int Id { get; set; }
        [Required()]
        public int Price { get; set; }
        [Required()]
        public int Count { get; set; }
        public string SourceTrackingTag { get; set; }
    }
}
