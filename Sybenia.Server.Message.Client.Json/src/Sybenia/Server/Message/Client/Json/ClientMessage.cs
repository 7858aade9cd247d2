/*
 * Abstract Message subtype with no members of its own, the parent of ClientRequest and
 * ClientEvent.
 */
namespace Sybenia.Server.Message.Client.Json
{
	public abstract class ClientMessage : Message
	{
		protected ClientMessage()
		{
		}
	}
}
