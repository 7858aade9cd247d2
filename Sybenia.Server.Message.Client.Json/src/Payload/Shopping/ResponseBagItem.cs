/*
 * Names a bag item by id and BagItemType together with its integer price.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Shopping
{
	public class ResponseBagItem
	{
		public string id;
		public int price;
		public BagItemType type;
	}
}
