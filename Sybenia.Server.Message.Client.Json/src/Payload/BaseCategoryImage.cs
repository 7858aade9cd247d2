/*
 * Holds four image URL strings for one category: three web sizes and one phone image.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
	public class BaseCategoryImage
	{
		public string webBigImageUrl;
		public string webMediumImageUrl;
		public string webSmallImageUrl;
		public string phoneImageUrl;
	}
}
