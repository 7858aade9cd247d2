/*
 * A store Item is an id plus its ItemData: SKU, sort order, discount percent, cost, image, name
 * and a GiftsSpec list of gift types with counts.
 */
using System.Collections.Generic;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Store
{
	public class Item
	{
		public string id;
		public ItemData data;
	}

	public class ItemData
	{
		public string sku;
		public int sortOrder;
		public int discountPercent;
		public int purchaseCost;
		public string imageUrl;
		public string name;
		public List<GiftsSpec> giftsSpecs;
	}
}
