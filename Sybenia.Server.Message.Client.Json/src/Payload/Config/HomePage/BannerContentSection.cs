/*
 * Wraps a BannerSection as a section typed BannerSection and titled with the banner's name;
 * passing null throws when banner.name is read.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage
{
	public sealed class BannerContentSection : AbstractContentSection
	{
		public readonly BannerSection banner;
		public BannerContentSection (BannerSection banner) : base (SectionType.BannerSection, banner.name) {
			this.banner = banner;
		}
	}
}
