/*
 * Pairs a coupon token string with the Discount it carries; both are required and fixed after
 * construction.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Discount
{
    public class Coupon
    {
        [Required()]
        public string Token { get; }

        [Required()]
        public Discount Discount { get; }

        public Coupon(
            string token,
            Discount discount
        ) {
            Token = token;
            Discount = discount;
        }
    }
}
