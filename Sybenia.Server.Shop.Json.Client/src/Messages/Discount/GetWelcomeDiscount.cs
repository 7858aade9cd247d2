/*
 * Request with no fields for the welcome discount. GetResponse wraps the supplied
 * Payload.Discount.Discount in the nested Response, whose Required attribute rejects a null
 * discount at validation.
 */
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload.Discount;

namespace Sybenia.Server.Shop.Json.Client.Messages.Discount
{
    public sealed class GetWelcomeDiscount : ClientRequest
    {
        public Response GetResponse(Payload.Discount.Discount discount)
        {
            return new Response(discount);
        }

        public sealed class Response
        {
            [Required]
            public readonly Payload.Discount.Discount Discount;

            public Response(Payload.Discount.Discount discount)
            {
                Discount = discount;
            }
        }
    }
}
