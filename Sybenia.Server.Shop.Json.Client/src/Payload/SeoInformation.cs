/*
 * Title, description and keywords set once by the constructor; no property is marked Required, so
 * any of them may be null.
 */
namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public class SeoInformation
    {
        public string Title { get; }
        public string Description { get; }
        public string Keywords { get; }

        public SeoInformation(string title, string description, string keywords)
        {
            Title = title;
            Description = description;
            Keywords = keywords;
        }
    }
}
