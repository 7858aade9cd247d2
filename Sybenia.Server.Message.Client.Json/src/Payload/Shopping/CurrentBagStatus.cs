/*
 * Gives a versioned bag snapshot: items with their status, plus a separate list of modified items.
 */
using System.Collections.Generic;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Shopping
{
	public class CurrentBagStatus
	{
		public int version;
		public List<BagItemCurrentStatus> items;
		public List<ResponseBagItem> modifiedItems;
	}
}
