/*
 * Describes a category by id, alias, display name, color string and a BaseCategoryImage.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
	public class BaseCategory
	{
		public int id;
		public string alias;
		public string name;
		public string color;
		public BaseCategoryImage image;
	}
}
