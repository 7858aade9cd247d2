/*
 * Names a bag item by id and BagItemType, without a price; ResponseBagItem adds one.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Shopping
{
	public class RequestBagItem
	{
		public string id;
		public BagItemType type;
	}
}
