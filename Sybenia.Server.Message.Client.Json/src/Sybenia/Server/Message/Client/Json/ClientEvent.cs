/*
 * Abstract ClientMessage subtype that adds no members, sitting beside ClientRequest.
 */
namespace Sybenia.Server.Message.Client.Json
{
	public abstract class ClientEvent : ClientMessage
	{
		protected ClientEvent()
		{
		}
	}
}
