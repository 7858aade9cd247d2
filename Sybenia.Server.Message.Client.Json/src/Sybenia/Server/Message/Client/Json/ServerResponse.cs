/*
 * Server message that adds a requestId field, using the same name as the identifier on
 * ClientRequest.
 */
namespace Sybenia.Server.Message.Client.Json
{
	public abstract class ServerResponse : ServerMessage
	{
		public string requestId;

		protected ServerResponse()
		{
		}
	}
}
