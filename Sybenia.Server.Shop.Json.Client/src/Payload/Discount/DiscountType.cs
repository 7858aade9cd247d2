/*
 * Lists what a discount applies to; values start at 1, so 0 has no name.
 */
namespace Sybenia.Server.Shop.Json.Client.Payload.Discount
{
	public enum DiscountType
	{
		AllProducts = 1,
		AssignedToProduct = 2,
		AssignedToCategory = 3,
		AssignedToBrand = 4
	}
}
