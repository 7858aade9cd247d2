/*
 * Pairs a display title with a search string, both as settable properties.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload.Config
{
	public class SearchSuggestion
	{
		public string title { get; set; }
		public string search { get; set; }
	}
}
