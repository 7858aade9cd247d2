/*
 * Describes one banner by id, name, link string and its BannerImages set.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage
{
	public sealed class BannerSection
	{
		public int id;
		public string name;
		public string link;
		public BannerImages images;
	}
}
