/*
 * Describes a gift type by id, name, image URL and sort order.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Gift {
	public class TypeDescription {
		public string id;
		public string name;
		public string imageUrl;
		public int sortOrder;
	}
}
