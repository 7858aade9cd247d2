/*
 * Pairs one ResponseBagItem with its current BagItemStatus.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Shopping
{
	public class BagItemCurrentStatus
	{
		public ResponseBagItem item;
		public BagItemStatus status;
	}
}
