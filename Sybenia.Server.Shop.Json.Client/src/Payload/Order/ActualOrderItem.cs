/*
 * An order line checked against current data: the original item, an optional stock count, an
 * optional changed price and a missing flag, all settable.
 */
namespace Sybenia.Server.Shop.Json.Client.Payload.Order
{
    public class ActualOrderItem
    {
        public OrderItem OrderItem { get; set; }
        public int? Stock { get; set; }
        public int? ChangedPrice { get; set; }
        public bool IsMissing { get; set; }

        /// <summary>
        /// A factory that fills all four properties in one call; passing null for stock or
        /// changedPrice leaves that value empty.
        /// </summary>
        public static ActualOrderItem Create(OrderItem orderItem, int? stock, int? changedPrice, bool isMissing) {
            return new ActualOrderItem {
                OrderItem = orderItem,
                Stock = stock,
                ChangedPrice = changedPrice,
                IsMissing = isMissing,
            };
        }
    }
}
