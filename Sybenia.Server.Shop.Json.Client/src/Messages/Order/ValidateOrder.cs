using Sybenia.Server.Shop.Json.Client.Payload.Order;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Order
{
    /// <summary>
    /// Determines if client products are up-to-date with server state.
    /// Use this action before <see cref="NewOrderRequest"/> to check if products are up-to-date.
    /// </summary>
    public class ValidateOrder: ClientRequest
    {
        /// <summary>
        /// Products list from client
        /// Order will be validated and processed by same validation rules
        /// as in <see cref="ValidateOrder"/>.
        /// </summary>
        [Required]
        public List<OrderItem> Products { get; set; }

        /// <summary>
        /// ISO 3166-1 alpha-2 country code for person address
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [StringLength(2, MinimumLength = 2)]
        public string CountryCode { get; set; }

        /// <summary>
        /// Compared with the server's figure; a mismatch makes the server report the actual
        /// shipping cost.
        /// </summary>
        [Required]
        public int ShippingCost { get; set; }

        /// <summary>
        /// Total the client expects to pay; it must agree with current server prices for validation
        /// to pass.
        /// </summary>
        [Required]
        public int Price { get; set; }

        /// <summary>
        /// An empty response means the order was accepted as it stands.
        /// </summary>
        public Response GetResponse()
        {
            return new Response();
        }

        /// <summary>
        /// Wraps the error in ValidateOrder's own nested type; the argument order must match the
        /// base constructor.
        /// </summary>
        public OrderValidationError GetErrorResponse(OrderValidationError orderValidationError)
        {
            return new Response.ErrorResponse(orderValidationError.Error, orderValidationError.Actual, orderValidationError.Changed, orderValidationError.Missing, orderValidationError.OutOfStock, orderValidationError.ActualOrderItem, orderValidationError.ShippingCost);
        }

        public class Response: IClientResponse
        {
            /// <summary>
            /// Adds nothing to OrderValidationError; it only gives this action its own nested error
            /// type.
            /// </summary>
            public class ErrorResponse : OrderValidationError
            {
                public ErrorResponse(Error error, List<OrderItem> actual, List<ChangedOrderProduct> changed, List<int> missing, List<OutOfStock> outOfStock, List<ActualOrderItem> actualOrderItem, int? shippingCost)
                    : base(error, actual, changed, missing, outOfStock, actualOrderItem, shippingCost)
                {
                    
                }
            }
        }
    }
}
