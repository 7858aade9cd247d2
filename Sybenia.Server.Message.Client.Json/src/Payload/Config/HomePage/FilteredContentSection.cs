/*
 * Describes a home-page section by id, name, filter string, integer position and SectionType,
 * without deriving from AbstractContentSection.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage
{
	public sealed class FilteredContentSection
	{
		public int sectionId;
		public string name;
		public string filter;
		public int position;
		public SectionType contentType;
	}
}
