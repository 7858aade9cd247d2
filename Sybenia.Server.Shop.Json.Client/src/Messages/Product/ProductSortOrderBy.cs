/*
 * Lists the fields a product listing can be sorted by, with fixed numbers starting at 1, so 0
 * matches no name.
 */
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload;
using Sybenia.Server.Shop.Json.Client.Payload.Discount;
using Sybenia.Server.Shop.Json.Client.Payload.Product;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
	public enum ProductSortOrderBy
	{
		Name = 1,
		Price = 2,
		Popular = 3,
		Newest = 4,
		Rating = 5
	}
}
