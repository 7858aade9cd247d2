/*
 * Holds one notification's id, title, message text and icon URL.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
	public class PlatformNotification
	{
		public string id;
		public string title;
		public string message;
		public string iconUrl;
	}
}
