/*
 * Describes one class of a masterclass: version, id, title, description, poster URL, duration and
 * promoted products.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Masterclass {
	public sealed class Class {
		public int version;
		public string id;
		public string title;
		public string description;
		public string posterUrl;
		public double duration;
		public PromotedProduct[] promotedProducts;
	}
}
