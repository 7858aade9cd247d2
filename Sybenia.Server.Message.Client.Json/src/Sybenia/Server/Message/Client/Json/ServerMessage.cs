/*
 * Abstract Message subtype with no members of its own, the parent of ServerResponse and
 * ServerEvent.
 */
namespace Sybenia.Server.Message.Client.Json
{
	public abstract class ServerMessage : Message
	{
		protected ServerMessage()
		{
		}
	}
}
