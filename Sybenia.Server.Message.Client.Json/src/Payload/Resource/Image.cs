/*
 * Holds an image URL, its ImageClass and an integer creation timestamp.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Resource
{
	public class Image
	{
		public string url;
		public ImageClass imageClass;
		public int createTimestamp;
	}
}
