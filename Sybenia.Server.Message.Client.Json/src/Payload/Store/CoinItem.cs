/*
 * Describes a coin pack for sale: id, SKU, sort order, purchase cost, coin amounts and a Badge.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Store
{
	public class CoinItem
	{
		public string id;
		public string sku;
		public int sortOrder;
		public int purchaseCost;
		public int coins;
		public int coinsInitial;
		public Badge badge;
	}
}
