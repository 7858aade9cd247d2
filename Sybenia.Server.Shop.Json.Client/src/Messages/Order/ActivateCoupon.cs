/*
 * Request with a required coupon code and an optional email. The reply wraps the resulting Coupon.
 */
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload.Discount;

namespace Sybenia.Server.Shop.Json.Client.Messages.Order
{
    public class ActivateCoupon
    {
        [Required]
        public string CouponCode { get; set; }

        /// <summary>
        /// Not marked Required, so it may arrive null or empty.
        /// </summary>
        public string CouponEmail { get; set; }

        public class Response: IClientResponse
        {
            [Required]
            public Coupon Coupon { get; }

            public Response(Coupon coupon)
            {
                Coupon = coupon;
            }
        }
    }
}
