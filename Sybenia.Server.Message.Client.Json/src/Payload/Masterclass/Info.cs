/*
 * Holds a masterclass's versioned descriptive data: author name and id, title, description, about
 * text and integer price.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Masterclass {
	public sealed class Info {
		public int version;
		public string authorName;
		public string authorId;
		public string title;
		public string description;
		public string about;
		public int price;
	}
}
