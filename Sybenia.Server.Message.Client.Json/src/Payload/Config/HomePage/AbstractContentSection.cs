/*
 * Base for home-page sections: type and title are set once in the constructor and stay readonly
 * afterwards, so subclasses must pass both up.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Config.HomePage
{
	public class AbstractContentSection
	{
		public readonly SectionType sectionType;
		public readonly string sectionTitle;
		public AbstractContentSection (SectionType sectionType, string sectionTitle) {
			this.sectionType = sectionType;
			this.sectionTitle = sectionTitle;
		}
	}
}
