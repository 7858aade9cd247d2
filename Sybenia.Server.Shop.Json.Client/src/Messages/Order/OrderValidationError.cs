/*
 * Reply describing why an order failed validation. It holds an Error, lists of OrderItem,
 * ActualOrderItem, ChangedOrderProduct, int and OutOfStock entries, and an optional shipping cost.
 * NewOrderRequest and ValidateOrder each derive a nested ErrorResponse from it, and their
 * GetErrorResponse copies every field across through this constructor.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload;
using Sybenia.Server.Shop.Json.Client.Payload.Order;

namespace Sybenia.Server.Shop.Json.Client.Messages.Order
{
    public class OrderValidationError : IClientResponse
    {
        /// <summary>
        /// readonly stops reassignment of these fields, but the lists they reference can still be
        /// changed in place.
        /// </summary>
        [Required]
        public readonly Error Error;

        [Required]
        public readonly List<OrderItem> Actual;

        [Required]
        public readonly List<ActualOrderItem> ActualOrderItem;

        [Required]
        public readonly  List<ChangedOrderProduct> Changed;

        [Required]
        public readonly List<int> Missing;

        [Required]
        public readonly List<OutOfStock> OutOfStock;

        /// <summary>
        /// Nullable, so Required fails only when this is null. A value of 0 passes.
        /// </summary>
        [Required]
        public readonly int? ShippingCost;

        

        /// <summary>
        /// Stores the passed lists by reference, without copying. Note that actualOrderItem comes
        /// after outOfStock in the parameter order, so positional callers must keep that sequence.
        /// </summary>
        public OrderValidationError(Error error,
                                    List<OrderItem> actual,
                                    List<ChangedOrderProduct> changed,
                                    List<int> missing,
                                    List<OutOfStock> outOfStock,
                                    List<ActualOrderItem> actualOrderItem,
                                    int? shippingCost)
        {
            Error = error;
            Actual = actual;
            Changed = changed;
            Missing = missing;
            OutOfStock = outOfStock;
            ShippingCost = shippingCost;
            ActualOrderItem = actualOrderItem;
        }
    }
}
