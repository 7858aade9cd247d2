/*
 * Names one item to pay for by id and BagItemType with its integer price; PreparePurchase sends a
 * list of these.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Store;
using Sybenia.Server.Message.Client.Json.Current.Payload.Shopping;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Payment
{
	public class Item
	{
		public string id;
		public BagItemType type;
		public int price;
	}
}
