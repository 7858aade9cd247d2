/*
 * Holds SEO title, description and keywords as get-only properties, so the constructor fixes them
 * and they cannot change later.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
	public class SeoInformation
	{
		public string Title { get; }
		public string Description { get; }
		public string Keywords { get; }

		public SeoInformation(
			string title, 
			string description, 
			string keywords
		)
		{
			Title = title;
			Description = description;
			Keywords = keywords;
		}
	}
}
