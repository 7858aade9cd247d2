/*
 * Describes one gift: its id and gift type id, big and small images, coin price, income value,
 * sort order and an isActual flag.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Gift
{
	public class Description
	{
		public string id;
		public bool isActual;
		public string giftTypeId;
		public string bigImage;
		public string smallImage;
		public int priceCoins;
		public int incomeValue;
		public int order;
	}
}
