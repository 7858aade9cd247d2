/*
 * GiftsSpec pairs a GiftTypeInfo with a count; GiftTypeInfo names a gift type with its image and
 * sort order.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Store
{
	public class GiftsSpec
	{
		public GiftTypeInfo giftTypeInfo;
		public int count;
	}
	
	public class GiftTypeInfo
	{
		public string giftType;
		public string name;
		public string imageUrl;
		public int sortOrder;
	}
}
