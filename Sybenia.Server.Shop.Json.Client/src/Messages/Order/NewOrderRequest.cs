using Sybenia.Server.Shop.Json.Client.Payload.Order;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Order
{
    /// <summary>
    /// Places the order; the client is expected to run ValidateOrder with the same items first.
    /// </summary>
    public class NewOrderRequest : ClientRequest
    {
        /// <summary>
        /// Optional, unlike the other identity inputs; the response may hand back a new session
        /// token.
        /// </summary>
        public string SessionToken { get; set; }

        /// <summary>
        /// Set payment token received from payment gateway
        /// </summary>
        [Required]
        public string PaymentToken { get; set; }

        [Required]
        public PaymentType PaymentType { get; set; }

        /// <summary>
        /// Products list from client
        /// Order will be validated and processed by same validation rules
        /// as in <see cref="ValidateOrder"/>.
        /// </summary>
        [Required]
        public List<OrderItem> Products { get; set; }

        /// <summary>
        /// Shipping information from client.
        /// </summary>
        [Required]
        public ShipProfile ShipProfile { get; set; }

        /// <summary>
        /// Ending of card number.
        /// Can be shown to customer.
        /// </summary>
        [StringLength(4)]
        [Required]
        [MinLength(4)]
        public string Last4OfCard { get; set; }


        /// <summary>
        /// Count of prices will be the price without VAT.
        /// </summary>
        [Required]
        public int Price { get; set; }

        /// <summary>
        /// Sent by the client and checked against the server's own figure; a mismatch produces an
        /// error response.
        /// </summary>
        [Required]
        public int ShippingCost { get; set; }

        /// <summary>
        /// Optional and not validated here.
        /// </summary>
        public Currency Currency { get; set; }

        /// <summary>
        /// TRUE for Note: We assume that Customer will immediately
        /// start using this data for authentication 
        /// (since we must return a Session token on success),
        /// so the isRegistration flag must be treated quite carefully? 
        /// </summary>
        [Required]
        public bool IsRegister { get; set; }

        /// <summary>
        /// Defaults to true, so a client that leaves it out is subscribed.
        /// </summary>
        public bool IsSubscribe { get; set; } = true;

        /// <summary>
        /// Not marked Required, so validation passes when it is null even if IsRegister is true.
        /// </summary>
        public ContactInfo ContactInfo { get; set; } //if isRegister false, dont need it

        /// <summary>
        /// If no coupon code empty string.
        /// </summary>
        public string CouponToken { get; set; } = "";

        /// <summary>
        /// If this field is null or empty, order not going to be
        /// accociated with any deivce ID.
        /// </summary>
        public string DeviceId { get; set; } = "";

        /// <summary>
        /// userId and sessionToken may be null when no account was created or used.
        /// </summary>
        public Response GetResponse(
            long orderNumber,
            string sessionToken,
            string userId)
        {
            return new Response(orderNumber, sessionToken, userId);
        }

        /// <summary>
        /// Copies every field of the given error into the nested ErrorResponse type so the result
        /// carries this request's own error type.
        /// </summary>
        public OrderValidationError GetErrorResponse(OrderValidationError orderValidationError)
        {
            // The arguments must keep the constructor's order: actual, changed, missing,
            // outOfStock, actualOrderItem, shippingCost.
            return new Response.ErrorResponse(orderValidationError.Error, orderValidationError.Actual, orderValidationError.Changed, orderValidationError.Missing, orderValidationError.OutOfStock, orderValidationError.ActualOrderItem, orderValidationError.ShippingCost);
        }

        public class Response : IClientResponse
        {
            [Required]
            public readonly long OrderNumber;

            /// <summary>
            /// Not required, so a guest order can be answered without a token.
            /// </summary>
            public readonly string SessionToken;
            public readonly string UserId;

            public Response(
                long orderNumber,
                string sessionToken,
                string userId)
            {
                OrderNumber = orderNumber;
                SessionToken = sessionToken;
                UserId = userId;
            }

            /// <summary>
            /// Adds nothing to the base class; it exists only so this error is a type nested under
            /// NewOrderRequest.
            /// </summary>
            public class ErrorResponse : OrderValidationError
            {
                public ErrorResponse(Error error, List<OrderItem> actual, List<ChangedOrderProduct> changed, List<int> missing, List<OutOfStock> outOfStock, List<ActualOrderItem> actualOrderItem , int? shippingCost)
                    : base(error, actual, changed, missing, outOfStock, actualOrderItem, shippingCost)
                {
                }
            }
        }
    }
}
