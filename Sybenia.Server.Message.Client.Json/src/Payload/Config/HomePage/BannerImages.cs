/*
 * Holds five image URL strings for one banner: three web sizes, one phone and one tab image.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage
{
	public sealed class BannerImages
	{
		public string webBigImageUrl;
		public string webMediumImageUrl;
		public string webSmallImageUrl;
		public string phoneImageUrl;
		public string tabImageUrl;
	}
}
