/*
 * Identifies a promoted product by integer id with a source tracking tag string.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
	public class PromotedProduct
	{
		public int productId;
		public string SourceTrackingTag;
	}
}
